/*
 * Five nested printers each lay out one eye-examination section of the record as two rich-text
 * columns, filled from a pair of text and XML fields of m_objContent, and frame the section with a
 * rectangle drawn by m_mthDrawRect under the section label. m_mthPrintNextLine is written to be
 * called repeatedly with the running vertical position: each call prints at most one line per
 * column, moves the position down by 25, and sets m_blnHaveMoreLine to say whether another call is
 * needed. When a section would pass the 1125 limit, the printer closes its frame for the current
 * page, pushes the position by 500 and resumes on a later call, restarting the frame at the new
 * position. The m_mthReset overrides rewind both column contexts and the counters so a section can
 * be printed again from its first line.
 */
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;


namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    public partial class clsInPatientCaseHistory_EyeSZPrintTool : infPrintRecord
    {
        #region 视力维护
        private partial class clsPrintVision : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Column context printed at m_intCloin3X; it keeps its own line cursor, so it can run
            /// out of lines before or after the other column.
            /// </summary>
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font(""
                                   , (float)10.5));
            /// <summary>
            /// Column context printed relative to m_intRecBaseX, alongside the first one on the
            /// same rows.
            /// </summary>
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font(""
                                  , (float)10.5));

            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", (float)10.5);
            /// <summary>
            /// Stays true until the first line of this section is printed; while true, the contexts
            /// are filled from m_objContent and lines use the first-line positions.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Prints one row of the section per call, or handles a page break, an empty section or
            /// the end of the section, and leaves m_blnHaveMoreLine set accordingly.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // With no content the section is skipped entirely and no frame or label is drawn.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // The frame's top edge is the position of the first call, before any line has been
                // printed.
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                // After a page break interrupted the section, the frame restarts at the first
                // position on the new page, so each page gets its own frame segment.
                if (m_blnIsPaged)
                {
                    m_intStartY = p_intPosY;
                    m_blnIsPaged = false;
                }
                // Reserves 105 below the row. For example, at p_intPosY 1030, 1030 + 105 = 1135 >
                // 1125, so the row is deferred; at 1020 the sum is exactly 1125, which is not
                // greater, so printing goes on. Before the first line nothing has been drawn, so
                // no frame is needed.
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                else if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    // Lines were already printed on this page, so the frame segment from
                    // m_intStartY down to the current position is closed before the break.
                    m_mthDrawRect("视力", m_intStartY, p_intPosY, p_objGrp);
                    // Any position that reached this branch is above 1020, so adding 500 leaves it
                    // beyond 1125.
                    p_intPosY += 500;
                    return;
                }

                // Both columns empty: one 25-unit row is reserved and an empty frame with the
                // label is drawn, ending the section in this call.
                if (m_objContent.m_strVisionLAll == "" && m_objContent.m_strVisionRAll == "")
                {
                    p_intPosY += 25;
                    m_mthDrawRect("视力", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;

                }
                // The contexts are filled only while no line has been printed, so later calls
                // continue from each context's current line instead of loading again.
                if (m_blnIsFirstPrint)
                {
                    // With print marks, m_dtmFirstPrintTime is passed to each context, and the
                    // users collected in each context's m_ObjModifyUserArr are handed to
                    // m_mthAddSign2 under the section label.
                    if (m_blnIsPrintMark)
                    {
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strVisionLAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strVisionLXML, m_dtmFirstPrintTime, !(m_objContent == null));
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strVisionRAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strVisionRXML, m_dtmFirstPrintTime, !(m_objContent == null));
                        m_mthAddSign2("视力：", m_objLPrintContext.m_ObjModifyUserArr);
                        m_mthAddSign2("视力：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strVisionLAll,
                       m_objContent == null ? "<root />" : m_objContent.m_strVisionLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strVisionRAll,
                         m_objContent == null ? "<root />" : m_objContent.m_strVisionRXML);
                    }
                }


                // A row is printed while either column has text left; the shorter column simply
                // leaves its side blank, so the section is as tall as its longer column.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    if (m_objRPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // First line starts at m_intRecBaseX + 140 with the width reduced by
                            // m_intRecBaseX; later lines start 30 units further left at
                            // m_intRecBaseX + 110 and use the full m_intCloinWidth.
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, p_intPosY + 2, p_objGrp);
                        }
                    }

                    if (m_objLPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // First line is shifted right from m_intCloin3X by m_intRecBaseX and
                            // narrowed by the same amount; later lines start at m_intCloin3X with
                            // the full width.
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                        }
                    }
                    // Cleared only after a real row is printed, so a page break taken before the
                    // first row keeps loading and first-line offsets for the next call.
                    if (m_intTimes == 0)
                        m_blnIsFirstPrint = false;
                    p_intPosY += 25;    //将换行
                    m_intTimes++;

                }
                // Checked again after printing so the call that prints the last row also closes
                // the frame, instead of needing an extra empty call.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // The frame spans from m_intStartY, the section start or the top of the
                    // current page after a break, to just below the last row.
                    m_mthDrawRect("视力", m_intStartY, p_intPosY, p_objGrp);
                }
            }

            /// <summary>
            /// Makes the section print again from its start: both context cursors are rewound,
            /// m_blnIsFirstPrint forces a reload, and m_blnHaveMoreLine is set true so the section
            /// counts as pending.
            /// </summary>
            public override void m_mthReset()
            {
                m_objLPrintContext.m_mthRestartPrint();
                m_objRPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
                m_blnIsPaged = false;
            }
        }
        #endregion

        #region 眼睑
        /// <summary>
        /// Prints the 眼睑 section with the same row, page-break and framing rules as clsPrintVision,
        /// reading the m_strEyelid left and right text and XML fields.
        /// </summary>
        private class clsPrintEyeLid : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font(""
                                   , (float)10.5));
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font(""
                                  , (float)10.5));

            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", (float)10.5);
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Rows printed in the current run; zero means nothing is on the page yet, which
            /// selects the start-position capture and the page break without a frame.
            /// </summary>
            private int m_intTimes = 0;
            /// <summary>
            /// Set when a page break interrupts the section after rows were printed, and consumed
            /// on the next call to move the frame's top to the new page.
            /// </summary>
            private bool m_blnIsPaged = false;

            /// <summary>
            /// Each call either prints one row, defers to a new page, or finishes the section; the
            /// caller's position is updated through the ref parameter in every case that draws.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                if (m_blnIsPaged)
                {
                    m_intStartY = p_intPosY;
                    m_blnIsPaged = false;
                }
                // A break here keeps m_intTimes at zero, so the next call captures the new page
                // position as the frame's top as well.
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                else if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    // Frame segment for the rows already printed on this page; the rest of the
                    // section gets its own frame on the next page.
                    m_mthDrawRect("眼睑", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY += 500;
                    return;
                }

                // Only when both columns are empty is the section drawn as a single blank framed
                // row.
                if (m_objContent.m_strEyelidLAll == "" && m_objContent.m_strEyelidRAll == "")
                {
                    p_intPosY += 25;
                    m_mthDrawRect("眼睑", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;

                }
                // The choice between the two loading methods depends on m_blnIsPrintMark and is
                // made once per print run.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strEyelidLAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strEyelidLXML, m_dtmFirstPrintTime, !(m_objContent == null));
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strEyelidRAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strEyelidRXML, m_dtmFirstPrintTime, !(m_objContent == null));
                        // Signatures are added once for each column, both under the same 眼睑 label.
                        m_mthAddSign2("眼睑：", m_objLPrintContext.m_ObjModifyUserArr);
                        m_mthAddSign2("眼睑：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strEyelidLAll,
                       m_objContent == null ? "<root />" : m_objContent.m_strEyelidLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strEyelidRAll,
                         m_objContent == null ? "<root />" : m_objContent.m_strEyelidRXML);
                    }
                }


                // Both columns write on the same baseline, p_intPosY + 2, so their rows stay
                // aligned.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    if (m_objRPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, p_intPosY + 2, p_objGrp);
                        }
                    }

                    if (m_objLPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                        }
                    }
                    // The row counter grows only here, after a printed row; page breaks and the
                    // empty case do not count as rows.
                    if (m_intTimes == 0)
                        m_blnIsFirstPrint = false;
                    p_intPosY += 25;    //将换行
                    m_intTimes++;

                }
                // m_blnHaveMoreLine depends only on the two contexts, so the section ends exactly
                // when both columns are used up.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    m_mthDrawRect("眼睑", m_intStartY, p_intPosY, p_objGrp);
                }
            }

            /// <summary>
            /// Must be called before printing the section again, otherwise the exhausted contexts
            /// would report no lines left.
            /// </summary>
            public override void m_mthReset()
            {
                m_objLPrintContext.m_mthRestartPrint();
                m_objRPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
                m_blnIsPaged = false;
            }
        }
        #endregion

        #region 泪器
        /// <summary>
        /// Prints the 泪器 section from the m_strApparatusLacrimalis left and right fields, using the
        /// same two-column scheme as the other sections.
        /// </summary>
        private class clsPrintApparatusLacrimalis : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font(""
                                   , (float)10.5));
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font(""
                                  , (float)10.5));

            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", (float)10.5);
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Used both to decide where the frame starts and to tell a break before any row from a
            /// break in the middle of the section.
            /// </summary>
            private int m_intTimes = 0;
            private bool m_blnIsPaged = false;
            /// <summary>
            /// Returns early with m_blnHaveMoreLine false for missing content, an empty section or
            /// the final row; it returns early with it true on a page break.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                if (m_blnIsPaged)
                {
                    m_intStartY = p_intPosY;
                    m_blnIsPaged = false;
                }
                // The same 105 reserve and 1125 limit as the other sections, so every section
                // breaks at the same positions.
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                else if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    // Closes this page's segment under the 泪器 label before the position is pushed
                    // past the limit.
                    m_mthDrawRect("泪器", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY += 500;
                    return;
                }

                // An empty section still takes one 25-unit row and shows its frame with the label.
                if (m_objContent.m_strApparatusLacrimalisLAll == "" && m_objContent.m_strApparatusLacrimalisRAll == "")
                {
                    p_intPosY += 25;
                    m_mthDrawRect("泪器", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;

                }
                // Loading is deferred until a call gets past the page checks, so a section that
                // starts after a break is loaded on the new page.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strApparatusLacrimalisLAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strApparatusLacrimalisLXML, m_dtmFirstPrintTime, !(m_objContent == null));
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strApparatusLacrimalisRAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strApparatusLacrimalisRXML, m_dtmFirstPrintTime, !(m_objContent == null));
                        // Each context reports its own modifying users, so both columns can
                        // contribute signatures for this section.
                        m_mthAddSign2("泪器：", m_objLPrintContext.m_ObjModifyUserArr);
                        m_mthAddSign2("泪器：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strApparatusLacrimalisLAll,
                       m_objContent == null ? "<root />" : m_objContent.m_strApparatusLacrimalisLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strApparatusLacrimalisRAll,
                         m_objContent == null ? "<root />" : m_objContent.m_strApparatusLacrimalisRXML);
                    }
                }


                // Each column prints its next line only while it has one; the other is not
                // affected.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    if (m_objRPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // The extra 30 units on the first line (140 against 110) place the
                            // first row's text further right than the rows that follow.
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, p_intPosY + 2, p_objGrp);
                        }
                    }

                    if (m_objLPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                        }
                    }
                    // Set on the first printed row only; after that, every row uses the
                    // continuation positions.
                    if (m_intTimes == 0)
                        m_blnIsFirstPrint = false;
                    p_intPosY += 25;    //将换行
                    m_intTimes++;

                }
                // When both columns are used up, the frame is closed in this call at the position
                // below the last row.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    m_mthDrawRect("泪器", m_intStartY, p_intPosY, p_objGrp);
                }
            }

            /// <summary>
            /// Restores the state that m_mthPrintNextLine expects on its first call: zero rows, no
            /// pending break and unloaded contexts.
            /// </summary>
            public override void m_mthReset()
            {
                m_objLPrintContext.m_mthRestartPrint();
                m_objRPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
                m_blnIsPaged = false;
            }
        }
        #endregion

        #region 眼球
        /// <summary>
        /// Prints the 眼球 section from the m_strEyeball left and right fields, with the same paging,
        /// framing and row layout as the sections above.
        /// </summary>
        private class clsPrintEyeball : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font(""
                                   , (float)10.5));
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font(""
                                  , (float)10.5));

            private Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", (float)10.5);
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Reset to zero only by m_mthReset, so a second print run without a reset would keep
            /// the old start position logic.
            /// </summary>
            private int m_intTimes = 0;
            private bool m_blnIsPaged = false;

            /// <summary>
            /// Each call handles a single row, so a section that is N rows long without page breaks
            /// needs N calls and ends with one frame from the first row's top to 25 × N below it.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                if (m_blnIsPaged)
                {
                    m_intStartY = p_intPosY;
                    m_blnIsPaged = false;
                }
                // Checked before any drawing, so a deferred row never leaves partial text on the
                // old page.
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                else if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    m_mthDrawRect("眼球", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY += 500;
                    return;
                }

                // Reading the fields directly is possible because missing content returned earlier
                // in this call.
                if (m_objContent.m_strEyeballLAll == "" && m_objContent.m_strEyeballRAll == "")
                {
                    p_intPosY += 25;
                    m_mthDrawRect("眼球", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;

                }
                // First pass only: after the first row the contexts are not reloaded, even after a
                // page break.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strEyeballLAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strEyeballLXML, m_dtmFirstPrintTime, !(m_objContent == null));
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strEyeballRAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strEyeballRXML, m_dtmFirstPrintTime, !(m_objContent == null));
                        m_mthAddSign2("眼球：", m_objLPrintContext.m_ObjModifyUserArr);
                        m_mthAddSign2("眼球：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strEyeballLAll,
                       m_objContent == null ? "<root />" : m_objContent.m_strEyeballLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strEyeballRAll,
                         m_objContent == null ? "<root />" : m_objContent.m_strEyeballRXML);
                    }
                }


                // Right-hand positions come from m_intRecBaseX and left-hand ones from
                // m_intCloin3X, so the two columns never share an origin.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    if (m_objRPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, p_intPosY + 2, p_objGrp);
                        }
                    }

                    if (m_objLPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                        }
                    }
                    // A row printed after a deferred start is still the first row, so the
                    // first-line offsets apply to it.
                    if (m_intTimes == 0)
                        m_blnIsFirstPrint = false;
                    p_intPosY += 25;    //将换行
                    m_intTimes++;

                }
                // Continues while either column has text; otherwise the section is closed with its
                // 眼球 frame.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    m_mthDrawRect("眼球", m_intStartY, p_intPosY, p_objGrp);
                }
            }

            /// <summary>
            /// Clears m_blnIsPaged too, so a reprint does not start by moving the frame top as if
            /// resuming after a break.
            /// </summary>
            public override void m_mthReset()
            {
                m_objLPrintContext.m_mthRestartPrint();
                m_objRPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
                m_blnIsPaged = false;
            }
        }
        #endregion

        #region 结膜
        private partial class clsPrintConjunctiva : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Row count for the 结膜 section; together with m_blnIsPaged it drives where the frame
            /// starts and how a page break is handled.
            /// </summary>
            private int m_intTimes = 0;
            /// <summary>
            /// True only between a mid-section page break and the next call.
            /// </summary>
            private bool m_blnIsPaged = false;

            /// <summary>
            /// Prints the 结膜 section from the m_strConjunctiva left and right fields, one row per
            /// call, under the same paging rules as the other sections.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                if (m_blnIsPaged)
                {
                    m_intStartY = p_intPosY;
                    m_blnIsPaged = false;
                }
                // Example: p_intPosY 1050 gives 1155 > 1125, so nothing is printed and the
                // position becomes 1550.
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                else if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    // The segment drawn here covers only the rows on the current page; m_intStartY
                    // moves to the new page on the next call.
                    m_mthDrawRect("结膜", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY += 500;
                    return;
                }

                // Both fields empty gives a blank framed row and ends the section at once.
                if (m_objContent.m_strConjunctivaLAll == "" && m_objContent.m_strConjunctivaRAll == "")
                {
                    p_intPosY += 25;
                    m_mthDrawRect("结膜", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;

                }
                // The loading branch runs once per run, before the first row, and fixes what each
                // column will print.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strConjunctivaLAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strConjunctivaLXML, m_dtmFirstPrintTime, !(m_objContent == null));
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strConjunctivaRAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strConjunctivaRXML, m_dtmFirstPrintTime, !(m_objContent == null));
                        m_mthAddSign2("结膜：", m_objLPrintContext.m_ObjModifyUserArr);
                        m_mthAddSign2("结膜：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strConjunctivaLAll,
                       m_objContent == null ? "<root />" : m_objContent.m_strConjunctivaLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strConjunctivaRAll,
                         m_objContent == null ? "<root />" : m_objContent.m_strConjunctivaRXML);
                    }
                }


                // A row is printed while either column still has text; the section height follows
                // the longer column.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    if (m_objRPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, p_intPosY + 2, p_objGrp);
                        }
                    }

                    if (m_objLPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                        }
                    }
                    // Switching to continuation positions only after the first row keeps that
                    // row's offsets even when it came after a break.
                    if (m_intTimes == 0)
                        m_blnIsFirstPrint = false;
                    p_intPosY += 25;    //将换行
                    m_intTimes++;

                }
                // The final decision uses the contexts' state after this row, so the last row and
                // the closing frame come from the same call.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The frame closes under 结膜 at the position below the last row.
                    m_blnHaveMoreLine = false;
                    m_mthDrawRect("结膜", m_intStartY, p_intPosY, p_objGrp);
                }
            }
        }

        #endregion


    }
}
