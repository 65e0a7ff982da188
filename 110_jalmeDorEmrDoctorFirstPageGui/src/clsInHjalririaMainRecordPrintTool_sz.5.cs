/*
 * Lays out, in millimeters, the diagnosis block of a record page: an other-diagnoses list in two
 * columns, a one-row admission-condition legend, a two-row pathology block and an external-cause
 * row. Each nested line class saves the Graphics PageUnit, switches to millimeters, draws only
 * while the outer static m_blnQO is true, and moves the ref Y down 7 mm per row. A Y of 270 or
 * more becomes the sentinel 1000 and raises the static m_intPages. The classes share static
 * counters such as m_intRows, which clsPrintLine12 uses to pick a column and clsPrintLine13 uses
 * to place the legend and zeroes on reset.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;

using DictionaryItemType = System.String;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_sz : infPrintRecord
    {
        #region  ==================缩小1：1记录的自定义打印行

        #region  ================病历科改写“其他诊断”

        /// <summary>
        /// 其他诊断 
        /// </summary>
        private partial class clsPrintLine12 : clsPrintLineBase
        {
            /// <summary>
            /// 打印一行
            /// </summary>
            /// <param name="p_intPosY">打印的垂直位置</param>
            /// <param name="p_objGrp">显示对象</param>
            /// <param name="p_fntNormalText">标准字体</param>
            public override void m_mthPrintNextLine(ref Int32 p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                #region ==========单位统一，全局->毫米，方便使用

                // The caller's page unit is kept so it can be put back when the line finishes;
                // every x and y below, and the 7 mm row step, is in millimeters.
                GraphicsUnit gpsCureentUnit = p_objGrp.PageUnit;

                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                #endregion

                //=====================首次打印
                if (m_blnFirstPrint)
                {
                    // On the first call the heading goes at x 15 on the current row, and a second
                    // copy goes at x 108, lifted by m_intRows rows of 7 mm. With Y at 150 and
                    // m_intRows at 3, that copy is drawn at 150 - 21 = 129.
                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                        p_objGrp.DrawString("其他诊断：", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                        p_objGrp.DrawString("其他诊断：", m_fotPrintFont, Brushes.Black, 108, p_intPosY - 7 * clsInHjalririaMainRecordPrintTool_sz.m_intRows);  
                }
                else if (strOtherDiagnose != "")
                {
                    // Continuation after a break inside an entry. The carried text is printed in
                    // 16-character pieces at x 33. Each piece takes a 7 mm row and is counted in m_intRows,
                    // which the break set to 0.
                    while (strOtherDiagnose.Length > 16)
                    {
                        // Each full 16-character piece gets a full-width rule (x 10 to 200) 1 mm
                        // above its row.
                        if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                        {
                            p_objGrp.DrawString(strOtherDiagnose.Substring(0, 16), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                            p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);     
                        }                   
                        clsInHjalririaMainRecordPrintTool_sz.m_intRows++;
                        p_intPosY += 7;
                        strOtherDiagnose = strOtherDiagnose.Substring(16);
                    }
                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                    {
                        // The remainder left by the loop, 16 characters or fewer, takes one more 7
                        // mm row at the same x.
                        p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                        p_objGrp.DrawLine(m_pen,10, p_intPosY-1,200, p_intPosY-1);
                    }
                    p_intPosY += 7;
                }
                //===================

                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    // m_intCurrentIndex is static on the outer class, so it survives between
                    // calls: after a page break the next call resumes at the entry it points to,
                    // and m_mthReset puts it back to 0.
                    while (clsInHjalririaMainRecordPrintTool_sz.m_intCurrentIndex < m_objDataArr.Length)
                    {
                        m_objSubDataArr = (Object[])m_objDataArr[clsInHjalririaMainRecordPrintTool_sz.m_intCurrentIndex];
                        // The text is held in the field strOtherDiagnose, so whatever is left when
                        // a page break interrupts the wrapping is what the continuation branch
                        // prints on the next call.
                        strOtherDiagnose = m_objSubDataArr[0].ToString();
                        // m_intOthers counts the extra rows of the current entry only, so it starts
                        // at 0 for each entry.
                        clsInHjalririaMainRecordPrintTool_sz.m_intOthers = 0;

                        // An empty entry prints the 无 marker at x 33 and counts one row in
                        // m_intRows; p_intPosY is left unchanged in this branch.
                        if (strOtherDiagnose == "")
                        {
                            if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);                      
                             
                          
                            // Row rules across the full width are drawn only on pages after the
                            // first.
                            if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1 && clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                                                     

                            clsInHjalririaMainRecordPrintTool_sz.m_intRows++;                          

                          
                        }
                        else if (p_intPosY != 1000 && clsInHjalririaMainRecordPrintTool_sz.m_intCurrentIndex == 0)
                        {
                           
                            // The first non-empty entry (index 0) shares its row with the heading
                            // at x 15, so it wraps every 11 characters starting at x 33. Each full
                            // piece counts toward m_intOthers (extra rows of this entry),
                            // m_intOtherRow and m_intRows, and moves Y down 7 mm.
                            while (strOtherDiagnose.Length > 11)
                            {
                                if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                    p_objGrp.DrawString(strOtherDiagnose.Substring(0, 11), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                                clsInHjalririaMainRecordPrintTool_sz.m_intOthers++;
                                clsInHjalririaMainRecordPrintTool_sz.m_intOtherRow++;
                                if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1 && clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                               
                                clsInHjalririaMainRecordPrintTool_sz.m_intRows++;
                                p_intPosY += 7;
                                // Page full in the middle of an entry: the codes are printed now,
                                // m_intOthers rows up so they sit on the entry's first row, and
                                // the piece just drawn is cut off so only the unprinted tail is
                                // carried to the next call.
                                if(p_intPosY >= 270)
                                {
                                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                        m_mthPrintOtherCodes(p_objGrp, 78, 101, p_intPosY - clsInHjalririaMainRecordPrintTool_sz.m_intOthers * 7);
                                    // 1000 is the page-full sentinel; the test after this loop and
                                    // the guards of the later branches look for it.
                                    p_intPosY = 1000;
                                    clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                                    clsInHjalririaMainRecordPrintTool_sz.m_intRows = 0;
                                    strOtherDiagnose = strOtherDiagnose.Substring(11);
                                    break;
                                }
                                strOtherDiagnose = strOtherDiagnose.Substring(11);
                            }

                            // The inner break only leaves the wrapping loop; this one leaves the
                            // entry loop too, which skips the index increment at its end, so the
                            // code after the loop adds it instead.
                            if (p_intPosY == 1000)
                            {
                                break;
                            }

                            if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                            {
                                // A wrapped entry puts its last piece at x 15, the left margin
                                // under the heading; an entry that fits in one row stays at x 33.
                                if (clsInHjalririaMainRecordPrintTool_sz.m_intOthers != 0)
                                {
                                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                                }
                                else
                                {
                                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                                }
                            }
                            // m_intOtherRow counts every row drawn for other diagnoses across
                            // entries, including this final piece; it is set back to 0 after the
                            // last entry.
                            clsInHjalririaMainRecordPrintTool_sz.m_intOtherRow ++;
                            if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                            {
                                // Codes go at x 78 and the condition number at x 101, on the
                                // entry's first row: a 25-character entry gives two 11-character
                                // pieces, so m_intOthers is 2 and Y has moved 14 mm, and Y - 2 * 7
                                // is the row where the entry began.
                                m_mthPrintOtherCodes(p_objGrp, 78, 101, p_intPosY - clsInHjalririaMainRecordPrintTool_sz.m_intOthers * 7);
                                if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1)
                                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);   
                            }                           
                            clsInHjalririaMainRecordPrintTool_sz.m_intRows++;
                            p_intPosY += 7;

                            // Page break: a Y of 270 mm or more becomes 1000, which the branch
                            // guards and the check after the loop test. The page count rises, the
                            // row count restarts at 0, and no text is carried over.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                                clsInHjalririaMainRecordPrintTool_sz.m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                        }
                        else if (p_intPosY != 1000 && clsInHjalririaMainRecordPrintTool_sz.m_intRows < 11)
                        {
                            
                            // Later entries, while fewer than 11 rows are counted, form the left
                            // column: full width from x 15, wrapping every 16 characters. In this
                            // loop the row rule is drawn 4 mm below the text instead of 1 mm above
                            // it.
                            while (strOtherDiagnose.Length > 16)
                            {
                                if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                    p_objGrp.DrawString(strOtherDiagnose.Substring(0, 16), m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                                clsInHjalririaMainRecordPrintTool_sz.m_intOthers++;
                                clsInHjalririaMainRecordPrintTool_sz.m_intOtherRow ++;
                                if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                {
                                    if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1)
                                        p_objGrp.DrawLine(m_pen, 10, p_intPosY + 4, 200, p_intPosY + 4);
                                }                              
                                clsInHjalririaMainRecordPrintTool_sz.m_intRows++;
                                p_intPosY += 7;

                                // Same mid-entry page break as in the first-entry branch: codes on
                                // the entry's first row, remaining text carried to the next call.
                                if (p_intPosY >= 270)
                                {
                                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                        m_mthPrintOtherCodes(p_objGrp, 78, 101, p_intPosY - clsInHjalririaMainRecordPrintTool_sz.m_intOthers * 7);
                                    p_intPosY = 1000;
                                    clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                                    clsInHjalririaMainRecordPrintTool_sz.m_intRows = 0;
                                    strOtherDiagnose = strOtherDiagnose.Substring(16);
                                    break;
                                }
                                strOtherDiagnose = strOtherDiagnose.Substring(16);
                            }

                            if (p_intPosY == 1000)
                            {
                                break;
                            }
                            if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                            {
                                // Wrapping can raise m_intRows to 11 before the last piece is
                                // drawn; that piece then moves to the right column at x 124.
                                // Lowering Y by 63 and drawing at Y - 14 places it 77 mm, or 11
                                // rows, higher, and Y is restored straight after.
                                if (clsInHjalririaMainRecordPrintTool_sz.m_intRows == 11)
                                {
                                    p_intPosY -= 1 * 9 * 7;                                   
                                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 124, p_intPosY-14);
                                    p_intPosY += 1 * 9 * 7;
                                }
                                else
                                {
                                     p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 15, p_intPosY); 
                                }
                            }

                            // The codes for this entry use the left-column positions x 78 and x
                            // 101, lifted by m_intOthers rows to the entry's first row.
                            if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                m_mthPrintOtherCodes(p_objGrp, 78, 101, p_intPosY - clsInHjalririaMainRecordPrintTool_sz.m_intOthers * 7);
                            clsInHjalririaMainRecordPrintTool_sz.m_intOtherRow ++;
                            if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                            {
                                if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1)
                                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                                                   
                            clsInHjalririaMainRecordPrintTool_sz.m_intRows++;
                            p_intPosY += 7;

                            // End-of-entry page test: the entry is complete, so nothing is carried
                            // and the next call starts with the following entry.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                                clsInHjalririaMainRecordPrintTool_sz.m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                        }
                        else if (p_intPosY != 1000 && clsInHjalririaMainRecordPrintTool_sz.m_intRows < 23)
                        {
                            // Rows 11 to 22 form the right column. Y is lowered by 63 here and
                            // text is drawn at Y - 14, so each row sits 77 mm (11 rows) above the
                            // left-column Y: with m_intRows at 11 and Y at 157, text lands at 80,
                            // level with a left column that started at 80. Y is raised by 63 again
                            // at the end of the branch.
                            p_intPosY -= 1 * 9 * 7;

                            if (clsInHjalririaMainRecordPrintTool_sz.m_intRows == 11)  //最后12行
                            {
                                // The first right-column row sits beside the heading copy at x
                                // 108, so it wraps every 11 characters starting at x 124; later
                                // rows use x 108 and 16 characters.
                                while (strOtherDiagnose.Length > 11)
                                {
                                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, 11), m_fotPrintFont, Brushes.Black, 124, p_intPosY - 14);
                                    clsInHjalririaMainRecordPrintTool_sz.m_intOthers++;
                                    clsInHjalririaMainRecordPrintTool_sz.m_intOtherRow ++;
                                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                    {
                                        if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1)
                                            p_objGrp.DrawLine(m_pen, 10, p_intPosY + 4, 200, p_intPosY + 4);
                                    }
                                    clsInHjalririaMainRecordPrintTool_sz.m_intRows++;
                                    p_intPosY += 7;

                                    // The 270 mm test here is made on the lowered Y, not on the
                                    // left-column scale.
                                    if (p_intPosY >= 270)
                                    {
                                        if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                            m_mthPrintOtherCodes(p_objGrp, 169, 191, p_intPosY - 14 - clsInHjalririaMainRecordPrintTool_sz.m_intOthers * 7);
                                        p_intPosY = 1000;
                                        clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                                        clsInHjalririaMainRecordPrintTool_sz.m_intRows = 0;
                                        strOtherDiagnose = strOtherDiagnose.Substring(11);
                                        break;
                                    }
                                    strOtherDiagnose = strOtherDiagnose.Substring(11);
                                }
                                if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                {
                                    // Only an entry that did not wrap still has m_intRows at 11
                                    // here and keeps x 124; once pieces were drawn the count has
                                    // moved on, and the remainder goes to x 108.
                                    if (clsInHjalririaMainRecordPrintTool_sz.m_intRows == 11 && strOtherDiagnose.Length < 12)
                                    {
                                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, strOtherDiagnose.Length), m_fotPrintFont, Brushes.Black, 124, p_intPosY - 14); 
                                    }
                                    else
                                    {
                                        p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 108, p_intPosY - 14); 
                                    }                               
                                }                               
                            }
                            else
                            {
                                // Right-column rows after the first wrap every 16 characters from
                                // x 108.
                                while (strOtherDiagnose.Length > 16)
                                {
                                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                    {
                                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, 16), m_fotPrintFont, Brushes.Black, 108, p_intPosY-14); 
                                    }                                   
                                    clsInHjalririaMainRecordPrintTool_sz.m_intOthers++;
                                    clsInHjalririaMainRecordPrintTool_sz.m_intOtherRow ++;
                                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                    {
                                        if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1)
                                            p_objGrp.DrawLine(m_pen, 10, p_intPosY + 4, 200, p_intPosY + 4);
                                    }
                                    clsInHjalririaMainRecordPrintTool_sz.m_intRows++;
                                    p_intPosY += 7;

                                    if (p_intPosY >= 270)
                                    {
                                        if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                            m_mthPrintOtherCodes(p_objGrp, 169, 191, p_intPosY - 14 - clsInHjalririaMainRecordPrintTool_sz.m_intOthers * 7);
                                        p_intPosY = 1000;
                                        clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                                        clsInHjalririaMainRecordPrintTool_sz.m_intRows = 0;
                                        strOtherDiagnose = strOtherDiagnose.Substring(16);
                                        break;
                                    }
                                    strOtherDiagnose = strOtherDiagnose.Substring(16);
                                }
                                if(clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                                     p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 108, p_intPosY - 14); 
                            }

                            // A page break inside either right-column loop ends the entry loop
                            // here; Y is already 1000, so the 63 mm restore at the end of the
                            // branch is not applied.
                            if (p_intPosY == 1000)
                            {
                                break;
                            }

                            if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                            {
                                // Codes for a right-column entry, placed on its first row by the
                                // m_intOthers lift and the 14 mm offset.
                                m_mthPrintOtherCodes(p_objGrp, 169, 191, p_intPosY - 14 - clsInHjalririaMainRecordPrintTool_sz.m_intOthers * 7);

                                if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1)
                                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);                                
                            }
                            clsInHjalririaMainRecordPrintTool_sz.m_intRows++;
                            p_intPosY += 7;

                            // This end-of-entry page test also runs on the lowered Y.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                                clsInHjalririaMainRecordPrintTool_sz.m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }

                            // Puts back the 63 mm taken off at the start of the branch, returning
                            // Y to the left-column scale the other branches use.
                            p_intPosY += 1 * 9 * 7;
                        }
                        // An entry that matched none of the branches, with m_intRows at 23 or
                        // more, draws nothing and is still passed over by the increment below.
                        if (clsInHjalririaMainRecordPrintTool_sz.m_intCurrentIndex == m_objDataArr.Length - 1)
                        {
                            clsInHjalririaMainRecordPrintTool_sz.m_intOtherRow = 0;
                        }
                        clsInHjalririaMainRecordPrintTool_sz.m_intCurrentIndex++;
                    }

                    // Leaving the loop with Y not at the sentinel means every entry was handled:
                    // the line reports no more output and the page unit is put back.
                    if (p_intPosY != 1000)
                    {
                        this.m_blnHaveMoreLine = false;
                        #region ==========恢复现场
                        p_objGrp.PageUnit = gpsCureentUnit;

                        #endregion

                    }
                    else
                    {
                        // After a break the next call skips the heading and starts with the
                        // carried text. The index is raised here because the break bypassed the
                        // increment in the loop body, so the next call resumes after the
                        // interrupted entry while its tail goes through the continuation branch.
                        m_blnFirstPrint = false;
                        clsInHjalririaMainRecordPrintTool_sz.m_intCurrentIndex++;
                    }

                }
                else
                {
                    // No data at all: one 无 row at x 33, and the line finishes in this call.
                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                    {
                        p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                        if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1)
                            p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    #region ==========恢复现场
                    p_objGrp.PageUnit = gpsCureentUnit;

                    #endregion
                    this.m_blnHaveMoreLine = false;

                    clsInHjalririaMainRecordPrintTool_sz.m_intRows++;
                    p_intPosY += 7;
                }
            }

            /// <summary>
            /// 重置若干相关字段的值
            /// </summary>
            public override void m_mthReset()
            {
                // Starts a new pass at the first entry with the heading; strOtherDiagnose,
                // m_intRows and m_intOtherRow are not changed here.
                clsInHjalririaMainRecordPrintTool_sz.m_intCurrentIndex = 0;
                this.m_blnHaveMoreLine = true;

                this.m_blnFirstPrint = true;
                this.m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 打印当前诊断的疾病编码和入院病情。Stored condition codes 0 to 3 print as 1 to 4,
            /// matching the legend printed by clsPrintLine13; any other value prints no number.
            /// </summary>
            private void m_mthPrintOtherCodes(Graphics p_objGrp, Int32 p_intCodeX, Int32 p_intNumX, Int32 p_intY)
            {
                // Slot 2 of the current entry is drawn as text at p_intCodeX, and slot 1 selects
                // the number drawn at p_intNumX, both at p_intY. It reads m_objSubDataArr, so it
                // must run after the entry loop has loaded the entry.
                p_objGrp.DrawString(this.m_objSubDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, p_intCodeX, p_intY);
                switch (this.m_objSubDataArr[1].ToString())
                {
                    case "0":
                        p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, p_intNumX, p_intY);
                        break;
                    case "1":
                        p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, p_intNumX, p_intY);
                        break;
                    case "2":
                        p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, p_intNumX, p_intY);
                        break;
                    case "3":
                        p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, p_intNumX, p_intY);
                        break;
                }
            }

            /// <summary>
            /// 设置打印该行需要的特定值赋到具体变量中
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // A null value is ignored and the previous array stays; a non-null value that
                    // is not an object array makes the cast throw InvalidCastException.
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        } 

        #endregion

        #region  =================放在一级档次最后的五个疾控信息 共3行

        /// <summary>
        /// 疾控信息
        /// </summary>
        private class clsPrintLine13 : clsPrintLineBase
        {
            /// <summary>
            /// 标题文本内容
            /// </summary>
            private clsPrintRichTextContext m_objText1;

            /// <summary>
            /// 传入的诊断数据集合
            /// </summary>
            private Object[] m_objDataArr;

            /// <summary>
            /// 字体设置
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            /// <summary>
            /// 画笔设置
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// The rich-text context is created so m_mthReset can restart it; m_mthPrintNextLine
            /// draws with m_fotPrintFont directly.
            /// </summary>
            public clsPrintLine13()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

            /// <summary>
            /// 打印一行
            /// </summary>
            /// <param name="p_intPosY">打印的垂直位置</param>
            /// <param name="p_objGrp">显示对象</param>
            /// <param name="p_fntNormalText">标准字体</param>
            public override void m_mthPrintNextLine(ref Int32 p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                #region ==========单位统一，全局->毫米，方便使用

                // Page unit kept for restoring at the end; all positions below are in millimeters.
                GraphicsUnit gpsCureentUnit = p_objGrp.PageUnit;

                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                #endregion

                #region ==========画疾控信息

                // On pages after the first the legend gets a full-width rule above it like other
                // rows; on the first page it is moved below the other-diagnoses columns instead.
                if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1)
                {
                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                else        
                {
                    // With fewer than 9 counted rows, Y drops by the rows still missing up to 11,
                    // so the legend sits below an 11-row column: m_intRows 4 adds (11 - 4) * 7 =
                    // 49 mm. With more than 9 rows and Y past 199, Y is pinned at 207; exactly 9
                    // rows, or Y at 199 or less, leaves Y as it is.
                    if (clsInHjalririaMainRecordPrintTool_sz.m_intRows < 9)
                    {
                        p_intPosY += (11 - clsInHjalririaMainRecordPrintTool_sz.m_intRows) * 7;
                    }
                    else if (clsInHjalririaMainRecordPrintTool_sz.m_intRows > 9 && p_intPosY > 199)
                    {
                        p_intPosY = 207;
                    }
                    
                }
                   
                
                if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                    p_objGrp.DrawString("入院病情：1.有，2.临床未确定，3.情况不明，4.无", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
            
                // The legend counts as one row in the shared m_intRows and always fits in one
                // call, so m_blnHaveMoreLine drops to false at once.
                clsInHjalririaMainRecordPrintTool_sz.m_intRows++;

                this.m_blnHaveMoreLine = false;

                p_intPosY += 7 ;
               

                // A Y of 270 or more becomes the 1000 sentinel and counts a new page; m_intRows is
                // not zeroed here.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                }
                #endregion

                #region ==========恢复现场
                p_objGrp.PageUnit = gpsCureentUnit;

                #endregion
            }

            /// <summary>
            /// 重置若干相关字段的值
            /// </summary>
            public override void m_mthReset()
            {
                // Zeroes the row count shared with clsPrintLine12, so the next pass lays out its
                // two columns from row 0.
                clsInHjalririaMainRecordPrintTool_sz.m_intRows = 0;
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 设置打印该行需要的特定值赋到具体变量中
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        } 

        #endregion

        #region  ================病历科改写“疾控-病理诊断”

        private class clsPrintLine14 : clsPrintLineBase
        {
            /// <summary>
            /// 标题文本内容
            /// </summary>
            private clsPrintRichTextContext m_objText1;

            /// <summary>
            /// 传入的诊断数据集合
            /// </summary>
            private Object[] m_objDataArr;

            /// <summary>
            /// 字体设置
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            /// <summary>
            /// 画笔设置
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// As in clsPrintLine13, the rich-text context is only restarted in m_mthReset; drawing
            /// uses m_fotPrintFont.
            /// </summary>
            public clsPrintLine14()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

            /// <summary>
            /// 打印一行
            /// </summary>
            /// <param name="p_intPosY">打印的垂直位置</param>
            /// <param name="p_objGrp">显示对象</param>
            /// <param name="p_fntNormalText">标准字体</param>
            public override void m_mthPrintNextLine(ref Int32 p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                #region ==========单位统一，全局->毫米，方便使用

                GraphicsUnit gpsCureentUnit = p_objGrp.PageUnit;

                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                #endregion

                // The heading row and the 病理号 label on the row below are drawn only while the
                // outer static s_blnPrintTitle is set. The underline rules run 4 mm below each
                // row: x 34 to 142 and 159 to 190 on the first row, x 15 to 142 and 155 to 190 on
                // the second.
                if (clsInHjalririaMainRecordPrintTool_sz.s_blnPrintTitle == true && clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                {
                    p_objGrp.DrawString("病理诊断：                                                           疾病编码                  ", m_fotPrintFont, Brushes.Black, 15, p_intPosY); 
                    p_objGrp.DrawString("病理号", m_fotPrintFont, Brushes.Black, 143, p_intPosY + 1 * 7);
                    p_objGrp.DrawLine(m_pen, 34, p_intPosY + 4, 142, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 159, p_intPosY + 4, 190, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY + 1 * 7 + 4, 142, p_intPosY + 1 * 7 + 4);
                    p_objGrp.DrawLine(m_pen, 155, p_intPosY + 1 * 7 + 4, 190, p_intPosY + 1 * 7 + 4);

                    if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1)
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }

                if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                {
                    // Slot 0 is split at 27 characters: the first 27 follow the heading at x 36
                    // and the rest start the second row at x 15; a text of 27 or fewer stays on
                    // the first row.
                    if (this.m_objDataArr[0].ToString().Length>27)
                    {
                        p_objGrp.DrawString(this.m_objDataArr[0].ToString().Substring(0,27), m_fotPrintFont, Brushes.Black, 36, p_intPosY);
                        p_objGrp.DrawString(this.m_objDataArr[0].ToString().Substring(27), m_fotPrintFont, Brushes.Black, 15, p_intPosY + 1 * 7);
                    }
                    else
                    {
                        p_objGrp.DrawString(this.m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 36, p_intPosY);
                    }

                    // Slot 1 goes on the first row at x 161 and slot 2 on the second row at x 159,
                    // beside the 病理号 label, so the array needs at least three items.
                    p_objGrp.DrawString(this.m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 161, p_intPosY);
                    p_objGrp.DrawString(this.m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 159, p_intPosY + 1 * 7);
                }

                // The block always takes two 7 mm rows, whether or not the text was split, and
                // finishes in one call.
                this.m_blnHaveMoreLine = false;

                p_intPosY += 1 * 7;
                p_intPosY += 1 * 7;              

                // A Y of 270 or more becomes the 1000 sentinel and raises m_intPages.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                }

                #region ==========恢复现场
                p_objGrp.PageUnit = gpsCureentUnit;

                #endregion
            }

            /// <summary>
            /// 重置若干相关字段的值
            /// </summary>
            public override void m_mthReset()
            {
                // Only re-arms the line; the array set through m_ObjPrintLineInfo is kept for the
                // next pass.
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 设置打印该行需要的特定值赋到具体变量中
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // Null keeps the previous array; a non-null value that is not an object array
                    // makes the cast throw InvalidCastException.
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        } 

        #endregion

        #region  ===============病理科修改“疾控-损伤、中毒的外部原因”

        /// <summary>
        /// 损伤、中毒的外部原因
        /// </summary>
        private class clsPrintLine15 : clsPrintLineBase
        {
            /// <summary>
            /// 标题文本内容
            /// </summary>
            private clsPrintRichTextContext m_objText1;

            /// <summary>
            /// 传入的诊断数据集合
            /// </summary>
            private Object[] m_objDataArr;

            /// <summary>
            /// 字体设置
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            /// <summary>
            /// 画笔设置
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Builds the black 10.5-point 宋体 rich-text context that m_mthReset restarts; drawing
            /// itself uses m_fotPrintFont.
            /// </summary>
            public clsPrintLine15()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

            /// <summary>
            /// 打印一行
            /// </summary>
            /// <param name="p_intPosY">打印的垂直位置</param>
            /// <param name="p_objGrp">显示对象</param>
            /// <param name="p_fntNormalText">标准字体</param>
            public override void m_mthPrintNextLine(ref Int32 p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {               

                #region ==========单位统一，全局->毫米，方便使用

                GraphicsUnit gpsCureentUnit = p_objGrp.PageUnit;

                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                #endregion

                // Heading with underlines 4 mm under the row, at x 55 to 142 for the cause and 159
                // to 190 for the code; the full-width rule above is added only on pages after the
                // first.
                if (clsInHjalririaMainRecordPrintTool_sz.s_blnPrintTitle == true && clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                {
                    p_objGrp.DrawString("损伤、中毒的外部原因                                                 疾病编码                   ", m_fotPrintFont, Brushes.Black, 15, p_intPosY); 
                    p_objGrp.DrawLine(m_pen, 55, p_intPosY + 4, 142, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 159, p_intPosY + 4, 190, p_intPosY + 4);

                    if (clsInHjalririaMainRecordPrintTool_sz.m_intPages > 1)
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }

                if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO == true)
                {
                    // Slot 0 follows the heading at x 56 and slot 1 sits at x 161 under the code
                    // rule, both on one row, so the array needs at least two items.
                    p_objGrp.DrawString(this.m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 56, p_intPosY);
                    p_objGrp.DrawString(this.m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 161, p_intPosY);
                }

                // The whole block is one 7 mm row and finishes in a single call.
                this.m_blnHaveMoreLine = false;

                p_intPosY += 1 * 7;

                // A Y of 270 or more becomes the 1000 sentinel and raises m_intPages.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                }

                #region ==========恢复现场
                p_objGrp.PageUnit = gpsCureentUnit;

                #endregion
            }

            /// <summary>
            /// 重置若干相关字段的值
            /// </summary>
            public override void m_mthReset()
            {
                // Only re-arms the line; the stored data array is kept.
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// 设置打印该行需要的特定值赋到具体变量中
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    // Null keeps the previous array; a non-null value that is not an object array
                    // makes the cast throw InvalidCastException.
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        } 

        #endregion

        #region  ===============病理科修改“疾控-生产场所”

        /// <summary>
        /// 生产场所
        /// </summary>
        private partial class clsPrintLine16 : clsPrintLineBase
        {
            /// <summary>
            /// 标题文本内容
            /// </summary>
            private clsPrintRichTextContext m_objText1;

            /// <summary>
            /// 传入的诊断数据集合
            /// </summary>
            private Object[] m_objDataArr;

            /// <summary>
            /// 字体设置
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);

            /// <summary>
            /// 画笔设置
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Builds the black 10.5-point 宋体 rich-text context held in m_objText1, the same way as
            /// the other custom lines.
            /// </summary>
            public clsPrintLine16()
            {
                this.m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }

        }

        #endregion

        #endregion  
    }
}
