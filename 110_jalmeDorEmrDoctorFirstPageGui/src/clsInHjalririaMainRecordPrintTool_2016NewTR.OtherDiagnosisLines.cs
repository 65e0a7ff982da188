/*
 * Nested print-line classes that draw sections of a record's first page onto a Graphics surface in
 * millimetre units. The sections are a two-column table of diagnosis rows, an admission-condition
 * legend row, and single rows for external injury cause, pathology diagnosis, drug allergy and
 * autopsy, blood type, and two rows of signatures. Each m_mthPrintNextLine draws at the Y passed
 * by reference and advances it by its row height. When Y reaches a page limit, it moves Y to 1000
 * and adds one to the outer class's static page count m_intPages. The rows share static state of
 * the outer class (m_intPages, s_blnPrintTitle, m_intCurrentIndex, m_intPosY, m_intRows), so what
 * one row prints depends on what earlier rows left there. Data arrives as an object array through
 * the m_ObjPrintLineInfo setter, and m_mthReset rewinds the per-row flags and the shared counters
 * it owns.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2016NewTR : infPrintRecord
    {

        private partial class clsPrintLine12 : clsPrintLineBase
        {
            /// <summary>
            /// Lays the entries of m_objDataArr into a two-column grid of 7 mm rows. The left
            /// column fills first, from intLeftStartY down. Later entries go to the right column,
            /// starting again at intLeftStartY, so both columns share the left column's ruling
            /// lines. After 40 slots it closes the page and breaks out of the loop. The position in
            /// the array lives in the shared static m_intCurrentIndex, so the next call resumes
            /// where the page ended.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's page unit is saved so it can be restored before returning on the
                // finished path.
                GraphicsUnit tempGRP=p_objGrp.PageUnit;

                // All coordinates below are millimetres on the page, such as x 13 to 197 for the
                // table width.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Counts left-column rows only; right-column rows never add to it, and a page
                // break resets it to 0.
                int intPrintedRows = 0;
                int intRowNo = 1;
                // Y of the first left row, used to send the right column back to the top of the
                // grid.
                int intLeftStartY = 0;
                // Stays 0 until the right column starts, so a value above 0 means both columns are
                // in use.
                int intLeftEndY = 0;
             

                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    // Left-column capacity is computed here only when printing starts at index 0;
                    // after a page break the break block sets it. With 25 entries, 25 - 40 = -15 <
                    // 0 gives 19 left rows. With 50 entries, 50 - 40 = 10 gives 20 left rows.
                    if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intCurrentIndex == 0 )
                    {
                        m_intobjdatamus = m_objDataArr.Length - 40;
                        if (m_intobjdatamus < 0)
                        {
                            m_intobjdatamus = 19;
                        }
                        else
                        { 
                        if(m_intobjdatamus >= 0)
                            m_intobjdatamus = 20;
                        }
                   }

                    // The loop runs until the array is exhausted or a full page forces a break;
                    // the shared index is what carries progress across calls.
                    while (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intCurrentIndex < m_objDataArr.Length)
                    {
                        // Each element must itself be an object array with at least three items.
                        // Their ToString results go to the three sub-columns.
                        object[] objs = (object[])m_objDataArr[clsInHjalririaMainRecordPrintTool_2016NewTR.m_intCurrentIndex];
                        if (intRowNo <= m_intobjdatamus)
                        {
                            // The first left row on a page records where the grid starts, so the
                            // right column can return there.
                            if (intRowNo == 1)
                            {
                                intLeftStartY = p_intPosY;
                            }
                            p_objGrp.DrawString(objs[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 14f, (p_intPosY + 1));

                            // A second text longer than 11 characters switches to the smaller font
                            // so it fits between the dividers at 75 and 97.
                            if (objs[1].ToString().Length > 11)
                            { p_objGrp.DrawString(objs[1].ToString(), m_fotPrintFontSmall, System.Drawing.Brushes.Black, 75f, (p_intPosY + 1)); }
                            else
                            { p_objGrp.DrawString(objs[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 75f, (p_intPosY + 1)); }

                            p_objGrp.DrawString(objs[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 100f, (p_intPosY + 1));
                            intPrintedRows = intPrintedRows + 1;
                            intRowNo = intRowNo + 1;
                            // Only left-column rows draw the horizontal lines above and below;
                            // right-column rows sit on the same Y values and draw none.
                            p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                            p_intPosY = p_intPosY + 7;
                            p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                        }
                        else if (intRowNo > m_intobjdatamus)
                        {
                            // The first right-column row is row capacity + 1, for example row 20
                            // when capacity is 19. The left column's bottom Y is kept before Y
                            // jumps back up to intLeftStartY.
                            if (intRowNo == m_intobjdatamus + 1)
                            {
                                intLeftEndY = p_intPosY;
                                p_intPosY = intLeftStartY;
                            }
                            // Right-column texts use x 106, 166 and 190, mirroring the left
                            // column's 14, 75 and 100.
                            p_objGrp.DrawString(objs[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 106f, (p_intPosY + 1));

                            if (objs[1].ToString().Length > 11)
                            { p_objGrp.DrawString(objs[1].ToString(), m_fotPrintFontSmall, System.Drawing.Brushes.Black, 166f, (p_intPosY + 1)); }
                            else
                            { p_objGrp.DrawString(objs[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 166f, (p_intPosY + 1)); }

                            p_objGrp.DrawString(objs[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 190f, (p_intPosY + 1));
                            p_intPosY = p_intPosY + 7;

                            // With an odd entry count, the last entry landing in the right column
                            // adds one more 7 mm step to Y. The last-entry block below may then
                            // overwrite Y with intLeftEndY.
                            if (m_objDataArr.Length % 2 != 0)
                            {
                                if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intCurrentIndex == m_objDataArr.Length-1)
                                {
                                    p_intPosY = p_intPosY + 7;
                                }  
                            }
                            
                            intRowNo++;
                        }
                        // Row numbers reach 41 after 40 slots across both columns. At that point
                        // the page is full whatever the capacity split.
                        if (intRowNo >= 41)
                        {

                            // Vertical dividers run from the shared table top m_intPosY down to
                            // the current Y. The lines at 75 and 97 split the left sub-columns,
                            // 106 separates the two halves, and 166 and 188 split the right
                            // sub-columns.
                            p_objGrp.DrawLine(m_pen, 75, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 75, p_intPosY);
                            p_objGrp.DrawLine(m_pen, 97, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 97, p_intPosY);
                            p_objGrp.DrawLine(m_pen, 106, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 106, p_intPosY);
                            p_objGrp.DrawLine(m_pen, 166, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 166, p_intPosY);
                            p_objGrp.DrawLine(m_pen, 188, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 188, p_intPosY);
                            // A fixed horizontal line at 283 mm closes the table at the page
                            // bottom.
                            p_objGrp.DrawLine(m_pen, 13, 283, 197, 283);
                            // Capacity for the next page is set from the entries left beyond 41.
                            // With 60 entries, 60 - 41 = 19 >= 0 gives 20; with 30 entries, -11
                            // gives 19.
                            m_intobjdatamus = m_objDataArr.Length - intRowNo;
                            if (m_intobjdatamus >= 0)
                                m_intobjdatamus = 20;
                            else
                                m_intobjdatamus = 19;
                            // Y is pushed to 1000, far past any page limit in this document, and
                            // the shared page count grows by one.
                            p_intPosY = 1000;
                            clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages += 1; 
                            intPrintedRows = 0;
                            // On the following page the table and its dividers start at 13 mm
                            // instead of the first page's start.
                            clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY = 13;
                            intRowNo = 1;
                            // The index is advanced here because the break skips the increment at
                            // the end of the loop body.
                            clsInHjalririaMainRecordPrintTool_2016NewTR.m_intCurrentIndex++;
                            break;

                        }
                        // At the last entry the dividers are closed. If the right column was started
                        // and the left column holds more than 13 rows on page 1, or more than 19 on
                        // later pages, Y is first set back to intLeftEndY.
                        if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intCurrentIndex == m_objDataArr.Length - 1)
                        {
                            if (intPrintedRows > 13 && intLeftEndY > 0 && clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages == 1)
                            {
                                p_intPosY = intLeftEndY;
                            }
                            if (intPrintedRows > 19 && intLeftEndY > 0 && clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages > 1)
                            {
                                p_intPosY = intLeftEndY;
                            }
                                // Dividers are drawn once, after the last entry, spanning the
                                // whole grid height from m_intPosY to the final Y.
                                p_objGrp.DrawLine(m_pen, 75, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 75, p_intPosY);
                                p_objGrp.DrawLine(m_pen, 97, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 97, p_intPosY);
                                p_objGrp.DrawLine(m_pen, 106, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 106, p_intPosY);
                                p_objGrp.DrawLine(m_pen, 166, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 166, p_intPosY);
                                p_objGrp.DrawLine(m_pen, 188, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 188, p_intPosY);
                                intRowNo = 1;
                        }
                        clsInHjalririaMainRecordPrintTool_2016NewTR.m_intCurrentIndex++;
                    }
                    // On the first page a short table is padded with empty ruled rows up to 13
                    // left rows. For 5 entries, 13 - 5 = 8 blank rows are added, each redrawing
                    // the dividers down to the new Y.
                    if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages == 1)
                    {
                        int num = 0;
                        if (intPrintedRows < 13)
                        {
                            num = 13 - intPrintedRows;
                            for (int IntCont = 0; IntCont < num; IntCont++)
                            {
                                p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                                p_intPosY = p_intPosY + 7;
                                p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                                p_objGrp.DrawLine(m_pen, 75, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 75, p_intPosY);
                                p_objGrp.DrawLine(m_pen, 97, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 97, p_intPosY);
                                p_objGrp.DrawLine(m_pen, 106, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 106, p_intPosY);
                                p_objGrp.DrawLine(m_pen, 166, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 166, p_intPosY);
                                p_objGrp.DrawLine(m_pen, 188, clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPosY, 188, p_intPosY);
                            }
                        }
                    }
                  
                }
                // m_blnHaveMoreLine stays true while the shared index is below the array length,
                // for example after a page break.
                if (m_objDataArr != null && clsInHjalririaMainRecordPrintTool_2016NewTR.m_intCurrentIndex < m_objDataArr.Length)
                {
                    // More entries remain, so the next call continues from the shared index on the
                    // new page. This path returns before the page unit is restored.
                    m_blnHaveMoreLine = true;
                    return;
                }
                else
                {
                    // The flag is also false when the data array is null or empty, since the index
                    // is then not below the length.
                    m_blnHaveMoreLine = false;
                }
                // The caller's page unit is restored so later drawing on the same Graphics keeps
                // its own units.
                p_objGrp.PageUnit = tempGRP;
               
            }

           

            /// <summary>
            /// The shared index is rewound to 0 so the next print recomputes the left capacity and
            /// starts from the first entry. Any other table row using m_intCurrentIndex is rewound
            /// too.
            /// </summary>
            public override void m_mthReset()
            {
                clsInHjalririaMainRecordPrintTool_2016NewTR.m_intCurrentIndex = 0;

                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// The getter returns the base-class m_objPrintLineInfo, not the array kept by the
            /// setter.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and the previous array stays. A value that is not an
                    // object array makes the cast throw.
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Prints one fixed legend row for admission-condition codes 1 to 4, as a ruled 7 mm row
        /// split at x 106.
        /// </summary>
        private class clsPrintLine13:clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
           

            
            /// <summary>
            /// The rich-text context is created with the same 10.5 pt font and black colour used
            /// for drawing, and m_mthReset restarts it.
            /// </summary>
            public clsPrintLine13()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("宋体", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempGRP = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // On pages after the first, a full-width line just above the row marks where the
                // continued content begins.
                if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages > 1)
                {
                    p_objGrp.DrawLine(m_pen, 10, (p_intPosY - 1), 200, (p_intPosY - 1));
                }
                // Adds one to the shared row counter that m_mthReset sets back to 0.
                clsInHjalririaMainRecordPrintTool_2016NewTR.m_intRows = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intRows + 1;
                p_objGrp.DrawString("入院病情：1.有， 2.临床未确定， 3.情况不明， 4.无  ", m_fotPrintFont, System.Drawing.Brushes.Black, 14, (p_intPosY + 1));
               
                p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                p_intPosY = p_intPosY + 7;
                p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                // The vertical line at x 106 spans only this row, from its top (Y - 7 after the
                // step) to its bottom.
                p_objGrp.DrawLine(m_pen, 106, (p_intPosY - 7), 106, p_intPosY);
               
                // The row is complete after one call, so the flag is cleared at once.
                m_blnHaveMoreLine = false;
                // Once Y reaches 270 mm the next row goes to a new page: Y jumps to 1000 and the
                // shared page count grows.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                p_objGrp.PageUnit = tempGRP;
            }

            public override void m_mthReset()
            {
                
                clsInHjalririaMainRecordPrintTool_2016NewTR.m_intRows = 0;
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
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
        /// Prints the external-cause-of-injury row: a cause text at x 55 and its code at x 170, on
        /// one 7 mm row.
        /// </summary>
        private class clsPrintLine15 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine15()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("宋体", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempGRP = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // Labels and underlines are drawn only while the shared s_blnPrintTitle flag is
                // set; the data texts below are drawn either way.
                if (clsInHjalririaMainRecordPrintTool_2016NewTR.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("损伤、中毒的外部原因                                                      疾病编码", m_fotPrintFont, System.Drawing.Brushes.Black, 15, (p_intPosY + 1));
                    // The underlines at 55–152 and 169–190 sit 5 mm below the row top, under the
                    // cause and code values.
                    p_objGrp.DrawLine(m_pen, 55, p_intPosY + 5, 152, p_intPosY + 5);
                    p_objGrp.DrawLine(m_pen, 169, (p_intPosY + 5), 190, (p_intPosY + 5));
                    if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // The array needs at least two elements; element 0 is the cause text and element 1
                // the code.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 55, (p_intPosY + 1));
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 170, (p_intPosY + 1));
                m_blnHaveMoreLine = false;

                p_intPosY = p_intPosY + 7;
                       
                // Same page rule as the other single rows: reaching 270 mm moves Y to 1000 and
                // counts a page.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                p_objGrp.PageUnit = tempGRP;
               
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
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
        /// Prints the pathology-diagnosis block as two 6 mm text lines taking 14 mm in all. The
        /// diagnosis and code go on the first line, and an overflow of the diagnosis and the
        /// pathology number go on the second.
        /// </summary>
        private class clsPrintLine14 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine14()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("宋体", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempGRP = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_2016NewTR.s_blnPrintTitle)
                {
                    // The second label line is padded with spaces so its label lines up near x
                    // 145, over the value column at 147.
                    p_objGrp.DrawString("病理诊断：                                                    疾病编码", m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawString("                                                             病理号 ", m_fotPrintFont, System.Drawing.Brushes.Black, 15, (p_intPosY + 6));
                    p_objGrp.DrawLine(m_pen, 34, p_intPosY + 4, 129, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 145, (p_intPosY + 4), 190, (p_intPosY + 4));
                    // The second underline starts at x 16, so wrapped diagnosis text printed at x
                    // 15 sits on it.
                    p_objGrp.DrawLine(m_pen, 16, p_intPosY + 10, 129, p_intPosY + 10);
                    p_objGrp.DrawLine(m_pen, 145, (p_intPosY + 10), 190, (p_intPosY + 10));
                    if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // Up to 25 characters fit on the first line after the label. A 30-character
                // diagnosis prints its first 25 characters at x 34 and the remaining 5 at x 15, 6
                // mm lower.
                if (m_objDataArr[0].ToString().Length <= 25)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 34, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString().Substring(0, 25), m_fotPrintFont, System.Drawing.Brushes.Black, 34, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[0].ToString().Substring(25), m_fotPrintFont, System.Drawing.Brushes.Black, 15, (p_intPosY + 6));
                }
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 147, p_intPosY);
                // A pathology number that is empty or only whitespace prints the outer class's
                // m_strBlank in its place.
                if (m_objDataArr[2].ToString().Trim() == "")
                {
                    p_objGrp.DrawString(clsInHjalririaMainRecordPrintTool_2016NewTR.m_strBlank, m_fotPrintFont, System.Drawing.Brushes.Black, 147, (p_intPosY + 6));
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 147, (p_intPosY + 6));
                }
                m_blnHaveMoreLine = false;

                // The block is two lines high, so Y steps by 14. This row uses a 280 mm page limit
                // instead of 270.
                p_intPosY = p_intPosY + 14;
                if (p_intPosY >= 280)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                p_objGrp.PageUnit = tempGRP;
               
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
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
        /// Prints the drug-allergy and autopsy row: a choice digit in the allergy box, the allergy
        /// text in red, and the autopsy value or a dash in the second box.
        /// </summary>
        private class clsPrintLine16 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine16()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black, new Font("宋体", 10.5f));
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempGRP = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (clsInHjalririaMainRecordPrintTool_2016NewTR.s_blnPrintTitle)
                {
                    // The two 3 mm squares at x 32 and x 167 are the answer boxes for the two
                    // questions on this line.
                    p_objGrp.DrawString("药物过敏   1.无 2.有，过敏药物：                                     死亡患者尸检   1.是  2.否", m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 73, (p_intPosY + 4), 142, (p_intPosY + 4));
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 167, p_intPosY, 3, 3);
                    if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // An empty text or the literal 无 selects choice 1 in the allergy box; any other
                // text selects choice 2.
                if (m_objDataArr[0].ToString() == "" || string.IsNullOrEmpty(m_objDataArr[0].ToString()) || m_objDataArr[0].ToString() == "无")
                {
                    p_objGrp.DrawString("1", m_fotPrintFont, System.Drawing.Brushes.Black, 32, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawString("2", m_fotPrintFont, System.Drawing.Brushes.Black, 32, p_intPosY);
                }
                // The allergy text is always drawn at x 75 in red, even when choice 1 was picked.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Red, 75, p_intPosY);
                // An autopsy value of "-1" becomes a short horizontal dash through the middle of
                // the box at 167 instead of a digit.
                if (m_objDataArr[1].ToString() == "-1")
                {
                    p_objGrp.DrawLine(m_pen, 170, p_intPosY + 1.5f, 167, p_intPosY + 1.5f);
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 167, p_intPosY);
                }
                m_blnHaveMoreLine = false;

                // Single 7 mm row with the 270 mm page limit.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                p_objGrp.PageUnit = tempGRP;
               
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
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
        /// Prints the blood-type and Rh row, with answer boxes at x 25 and x 110.
        /// </summary>
        private class clsPrintLine124 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine124()
            {

            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempGRP = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // The label line and both 3 mm boxes are drawn only when the title flag is set.
                if (clsInHjalririaMainRecordPrintTool_2016NewTR.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("血型    1.A  2.B  3.O  4.AB  5.不详  6.未查  Rh       1.阴 2.阳 3.不详 4.未查", m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawRectangle(m_pen, 25, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 110, p_intPosY, 3, 3);
                }

                // A null or empty blood type is shown as a dash across the 25–28 box at
                // mid-height.
                if (m_objDataArr[0] == null)
                {
                    p_objGrp.DrawLine(m_pen, 28, p_intPosY + 1.5f, 25, p_intPosY + 1.5f);
                }
                else if (m_objDataArr[0].ToString() == "")
                {
                    p_objGrp.DrawLine(m_pen, 28, p_intPosY + 1.5f, 25, p_intPosY + 1.5f);
                }
                else if (m_objDataArr[0].ToString().Trim() == "1" || m_objDataArr[0].ToString().Trim() == "2" || m_objDataArr[0].ToString().Trim() == "3" || m_objDataArr[0].ToString().Trim() == "4" || m_objDataArr[0].ToString().Trim() == "5" || m_objDataArr[0].ToString().Trim() == "6")
                {
                    // Trimmed values 1 to 6 match the listed choices and are printed inside the
                    // box at x 25.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 25, p_intPosY);
                }
                else
                {
                    // Any other blood-type text is drawn 1 mm further left, at x 24.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 24, p_intPosY);
                }
                // A non-empty Rh value prints inside the box at x 110.
                if (m_objDataArr[1].ToString() != "")
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 110, p_intPosY);
                }
                else
                {
                    p_objGrp.DrawLine(m_pen, 110, p_intPosY + 1.5f, 110, p_intPosY + 1.5f);
                }
                // This row is 6 mm high, one less than the other single rows, with the 270 mm page
                // limit.
                p_intPosY = p_intPosY + 6;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = tempGRP;
               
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
        /// Prints the first signature row: four fixed underlines with up to four trimmed names, one
        /// per role in the label line.
        /// </summary>
        private class clsPrintLine19 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine19()
            {

            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempGRP = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;


                if (clsInHjalririaMainRecordPrintTool_2016NewTR.s_blnPrintTitle)
                {
                    // The spacing in the label text places each role before its underline: 27–53,
                    // 87–109, 125–155 and 170–190.
                    p_objGrp.DrawString("科主任               主任（副主任）医师            主治医师                住院医师               ", m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // Underlines are drawn whether or not the title flag is set, so the blanks appear
                // even without labels.
                p_objGrp.DrawLine(m_pen, 27, p_intPosY + 4, 53, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 109, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 155, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 170, p_intPosY + 4, 190, p_intPosY + 4);
                // Each of the four names is optional; a null element leaves its underline empty.
                // The array must still have four elements.
                if (m_objDataArr[0] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString().Trim(), m_fotPrintFont, System.Drawing.Brushes.Black, 30, p_intPosY);
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString().Trim(), m_fotPrintFont, System.Drawing.Brushes.Black, 92, p_intPosY);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString().Trim(), m_fotPrintFont, System.Drawing.Brushes.Black, 128, p_intPosY);
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString().Trim(), m_fotPrintFont, System.Drawing.Brushes.Black, 171, p_intPosY);
                }
                // Single 7 mm row with the 270 mm page limit.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = tempGRP;
               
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
        /// Prints the second signature row: four more roles with underlines and up to four names,
        /// drawn as given without trimming.
        /// </summary>
        private class clsPrintLine20 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine20()
            {

            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit tempGRP = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;


                if (clsInHjalririaMainRecordPrintTool_2016NewTR.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("责任护士             进修医师                   实习医师                编码员                ", m_fotPrintFont, System.Drawing.Brushes.Black, 15, p_intPosY);
                    // With the title, a full-width rule 5 mm below the row top closes the
                    // signature area.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 5, 197, p_intPosY + 5);
                    if (clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }

                // The underline positions differ from the row above: 31–53, 70–95, 120–147 and
                // 162–190.
                p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 53, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 70, p_intPosY + 4, 95, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 120, p_intPosY + 4, 147, p_intPosY + 4);
                p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);

                // Null names are skipped; non-null values are printed with their ToString text,
                // untrimmed.
                if (m_objDataArr[0] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 35, p_intPosY);
                }
                if (m_objDataArr[1] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 80, p_intPosY);
                }
                if (m_objDataArr[2] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 127, p_intPosY);
                }
                if (m_objDataArr[3] != null)
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, 165, p_intPosY);
                }

                p_intPosY = p_intPosY + 7;
                // This row breaks the page at 280 mm, as the pathology block does, not at 270.
                if (p_intPosY >= 280)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages = clsInHjalririaMainRecordPrintTool_2016NewTR.m_intPages + 1;
                }
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = tempGRP;
               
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
        private partial class clsPrintLine21 : clsPrintLineBase
        {
            /// <summary>
            /// Holds the array given through m_ObjPrintLineInfo, following the pattern of the other
            /// row classes.
            /// </summary>
            private object[] m_objDataArr;

            /// <summary>
            /// Same 10.5 pt font that the other row classes use for their text.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            /// <summary>
            /// A 0.1-unit black pen, in millimetres once the page unit is switched, for thin ruling
            /// lines.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// The constructor does no setup; fonts and pens come from field initializers.
            /// </summary>
            public clsPrintLine21()
            {

            }
        }


    }
}
