/*
 * Nested printers lay out eye-examination text fields on a Graphics surface. Each call to
 * m_mthPrintNextLine prints at most one 25-unit row and sets m_blnHaveMoreLine to say whether rows
 * remain. In each pair, the L printer advances a private counter and records where it ended in
 * m_intEndY, leaving the caller's Y at its starting row. The R printer advances the caller's Y
 * and, when done, draws a labelled box from m_intStartY down to the larger of its Y and m_intEndY.
 * Text is loaded into a clsPrintRichTextContext on the first row, and m_mthReset rewinds it so the
 * section can print again.
 */
using jalmeDor.Base.Control;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    public partial class clsInPatientCaseHistory_EyeSZPrintTool : infPrintRecord
    {
        #region 晶体
        partial class clsPrintCrystalR : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Holds the CrystalR text and its line breaking. It is filled only on the first
            /// printed row and rewound by m_mthReset, so one instance can serve repeated print
            /// runs.
            /// </summary>
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(
                                                        System.Drawing.Color.Black,
                                                        new System.Drawing.Font("", 10.0f));
            /// <summary>
            /// Stays true until the first row is drawn. It gates loading the text into
            /// m_objPrintContext and selects the indented first-row geometry. A page push leaves it
            /// false, so printing resumes mid-text instead of reloading.
            /// </summary>
            bool m_blnIsFirstPrint = true;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            System.Drawing.Pen m_Pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            /// <summary>
            /// Prints one row of the CrystalR text per call and moves p_intPosY down 25 for it. On
            /// the call that prints the last row, or at once when there is no text, it draws the
            /// "晶体" box from m_intStartY down to the lower of p_intPosY and m_intEndY.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                System.Drawing.Graphics p_objGrp,
                                                System.Drawing.Font p_fntNormalText)
            {

                // A zero row count marks a fresh start, either the very first call or the first
                // call after a page push, and the box top is then taken from the current Y. The
                // page-limit check only runs when the count is non-zero, so the first row after a
                // fresh start always prints, even near the bottom.
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && p_intPosY + 80 > 1125)
                {
                    // Reaching the page limit closes the box at the current row, and the rest of
                    // the text continues on the next page.
                    m_blnHaveMoreLine = true;
                    // The box bottom on a page break is the lower of the two rows. For example,
                    // with Y at 1060 and m_intEndY at 1085 (1060 + 80 = 1140 > 1125), the box
                    // closes at 1085.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("晶体", m_intStartY, p_intPosY, p_objGrp);
                    // Adding 500 puts Y well past the 1125 limit (1085 becomes 1585), and the
                    // method returns without printing any text on this call.
                    p_intPosY = p_intPosY + 500;
                    // Zeroing the count makes the next call take a fresh box top from whatever Y
                    // it is given.
                    m_intTimes = 0;
                    // Clearing m_intEndY keeps the next page's max from being taken against a row
                    // measured on this page.
                    m_intEndY = 0;
                    return;
                }

                // Null content or empty text ends the section at once, and m_blnHaveMoreLine
                // reports that no rows remain.
                if (m_objContent == null || m_objContent.m_strCrystalRAll == "")
                {
                    m_blnHaveMoreLine = false;
                    // One blank 25-unit row is added first, so an empty section still gets a box
                    // one row high under its label rather than one with no height.
                    p_intPosY = p_intPosY + 25;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("晶体", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }
                // Loading happens only before the first row. Later calls, including those after a
                // page push, keep drawing from the same context.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // With print marks on, the text is loaded against m_dtmFirstPrintTime
                        // along with its XML markup. The modifier list the context builds then
                        // goes to m_mthAddSign2 under the "晶体：" label.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strCrystalRAll,
                                                                   (m_objContent == null) ? "<root />" : m_objContent.m_strCrystalRXML,
                                                                   m_dtmFirstPrintTime,
                                                                   m_objContent != null);
                        m_mthAddSign2("晶体：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        // Without print marks, the text is loaded as fully corrected, and no
                        // modifier signatures are added.
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strCrystalRAll,
                                                                        (m_objContent == null) ? "<root />" : m_objContent.m_strCrystalRXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first row is shifted right by m_intRecBaseX and narrowed by the same
                        // amount, so both rows end at the same right edge. With m_intCloin3X 300,
                        // m_intRecBaseX 20 and m_intCloinWidth 400, the first row spans 320 to 700
                        // and later rows span 300 to 700.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX,
                                                         m_intCloin3X + m_intRecBaseX,
                                                         p_intPosY + 2,
                                                         p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth,
                                                                 m_intCloin3X,
                                                                 p_intPosY + 2,
                                                                 p_objGrp);
                    }
                    // Each row takes 25 units, and the text is drawn 2 below the row's top.
                    p_intPosY = p_intPosY + 25;
                    // The count only grows here, so a non-zero value means at least one row has
                    // been printed since the last fresh start.
                    m_intTimes++;
                }
                // Checking again after printing closes the box on the same call that prints the
                // last row, rather than on an extra call.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The bottom edge is the lower of this printer's row and m_intEndY, so the box
                    // can also enclose rows that were counted on m_intEndY's side.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("晶体", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// Rewinds the context and restores the first-print state, so the next call reloads the
            /// text and registers signatures again. m_intStartY needs no reset, because a zero
            /// m_intTimes makes the next call take it from p_intPosY.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }


        #endregion
        #region 玻璃体
        /// <summary>
        /// Prints the VitreumL text on its own row counter, m_intTempY. It moves the caller's
        /// p_intPosY only for a page push, so the caller's Y stays at the row where this section
        /// began. When it finishes, it stores the row below its last line in m_intEndY. It draws no
        /// box.
        /// </summary>
        class clsPrintVitreumL : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Holds the VitreumL text. It is loaded on the first printed row and rewound by
            /// m_mthReset.
            /// </summary>
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(
                                                        System.Drawing.Color.Black,
                                                        new System.Drawing.Font("", 10.0f));
            bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Counts rows printed since the last fresh start. Zero means m_intTempY must be taken
            /// from the caller's Y on the next call.
            /// </summary>
            int m_intTimes = 0;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            System.Drawing.Pen m_Pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            /// <summary>
            /// Taken from p_intPosY whenever m_intTimes is zero and advanced by 25 per printed row.
            /// Its value after the last row becomes m_intEndY.
            /// </summary>
            int m_intTempY = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                System.Drawing.Graphics p_objGrp,
                                                System.Drawing.Font p_fntNormalText)
            {

                if (m_intTimes == 0)
                {
                    m_intTempY = p_intPosY;
                }
                // Unlike the R printers, this printer also checks the limit on a fresh start. With
                // Y at 1050 (1050 + 80 = 1130 > 1125), nothing prints and only the caller's Y is
                // pushed by 500. m_intTimes stays zero, so the next call starts m_intTempY from
                // the pushed Y.
                if (m_intTimes == 0 && m_intTempY + 80 > 1125)
                {
                    p_intPosY = p_intPosY + 500;
                    m_blnHaveMoreLine = true;
                    return;
                }
                else if (m_intTimes != 0 && m_intTempY + 80 > 1125)
                {
                    // Past the limit after the first row, p_intPosY is pushed past the page from
                    // the last row reached, and the rest of the text continues there.
                    m_blnHaveMoreLine = true;
                    // p_intPosY still holds the section's starting row, so the push is based on
                    // m_intTempY instead. Rows printed down to 1050 from a start of 900 give 1550.
                    p_intPosY = m_intTempY + 500;
                    // Zeroing the count makes the next call start m_intTempY from the new
                    // p_intPosY rather than carry on from the old page's row.
                    m_intTimes = 0;
                    return;
                }
               
                // Null or empty text ends the section without printing. It leaves p_intPosY and
                // m_intEndY as they were and draws no box.
                if (m_objContent == null || m_objContent.m_strVitreumLAll == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // With print marks on, the text is loaded against m_dtmFirstPrintTime, and
                        // the resulting modifier list is signed under "玻璃体：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strVitreumLAll,
                                                                   (m_objContent == null) ? "<root />" : m_objContent.m_strVitreumLXML,
                                                                   m_dtmFirstPrintTime,
                                                                   m_objContent != null);
                        m_mthAddSign2("玻璃体：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        // Without print marks, the text is loaded as fully corrected and no
                        // signatures are added.
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strVitreumLAll,
                                                                        (m_objContent == null) ? "<root />" : m_objContent.m_strVitreumLXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first row starts at m_intRecBaseX + 140, which is 30 units right of
                        // later rows at m_intRecBaseX + 110, and it is narrower by m_intRecBaseX.
                        // With m_intRecBaseX 20, it starts at 160 and later rows start at 130.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX,
                                                         m_intRecBaseX + 140,
                                                         m_intTempY + 2,
                                                         p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth,
                                                                 m_intRecBaseX + 110,
                                                                 m_intTempY + 2,
                                                                 p_objGrp);
                    }
                    // Only the private counter moves, so a printer given the same p_intPosY next
                    // starts on this section's first row.
                    m_intTempY = m_intTempY + 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // m_intEndY is written only once the last row is printed, and it holds the row
                    // below that line. Starting at 400 with three rows, text is drawn at 402, 427
                    // and 452, and m_intEndY becomes 475.
                    m_intEndY = m_intTempY;
                    m_blnHaveMoreLine = false;
                }
            }

            /// <summary>
            /// m_intTempY needs no reset, because a zero m_intTimes makes the next call take it
            /// from p_intPosY again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }

        /// <summary>
        /// Prints the VitreumR text from the caller's Y in the m_intCloin3X column and boxes the
        /// section under "玻璃体". Its row, page-break and box rules match the CrystalR printer.
        /// </summary>
        class clsPrintVitreumR : clsPrintInPatientCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(
                                                        System.Drawing.Color.Black,
                                                        new System.Drawing.Font("", 10.0f));
            bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            System.Drawing.Pen m_Pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                System.Drawing.Graphics p_objGrp,
                                                System.Drawing.Font p_fntNormalText)
            {

                if (m_intTimes == 0)
                {
                    // This sets the box top for the current page. The limit check below is skipped
                    // on a fresh start, so the first row always prints.
                    m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    // Before pushing Y, this page's box is closed at the lower of the current row
                    // and m_intEndY.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("玻璃体", m_intStartY, p_intPosY, p_objGrp);
                    // The push of 500 moves Y past the 1125 limit, and nothing is printed on this
                    // call.
                    p_intPosY = p_intPosY + 500;
                    m_intTimes = 0;
                    // Clearing m_intEndY stops the next page's box from reaching down to a row
                    // from this page.
                    m_intEndY = 0;
                    return;
                }
                if (m_objContent == null || m_objContent.m_strVitreumRAll == "")
                {
                    m_blnHaveMoreLine = false;
                    // Empty text still gets one 25-unit row, so the box has height when it is
                    // drawn.
                    p_intPosY = p_intPosY + 25;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("玻璃体", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // The first-row load uses correction marks relative to m_dtmFirstPrintTime
                        // and signs the modifiers under "玻璃体：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strVitreumRAll,
                                                                   (m_objContent == null) ? "<root />" : m_objContent.m_strVitreumRXML,
                                                                   m_dtmFirstPrintTime,
                                                                   m_objContent != null);
                        m_mthAddSign2("玻璃体：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        // Without print marks, the text is loaded as fully corrected with no
                        // signatures.
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strVitreumRAll,
                                                                        (m_objContent == null) ? "<root />" : m_objContent.m_strVitreumRXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first row is indented by m_intRecBaseX and narrowed to match, so
                        // later rows at m_intCloin3X with full m_intCloinWidth share its right
                        // edge.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX,
                                                         m_intCloin3X + m_intRecBaseX,
                                                         p_intPosY + 2,
                                                         p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth,
                                                                 m_intCloin3X,
                                                                 p_intPosY + 2,
                                                                 p_objGrp);
                    }
                    // Unlike the L printers, this printer advances the caller's Y directly, 25 per
                    // row.
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The section ends at the lower of this row and m_intEndY. For example, if
                    // this side reached 450 and m_intEndY is 475, the box spans down to 475.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("玻璃体", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                // This restores the first-print state, so the next call reloads the VitreumR text,
                // signs the modifiers again, and takes a new m_intStartY.
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }
        #endregion
        #region 眼底
        /// <summary>
        /// Prints the FundusL text on the private m_intTempY counter in the m_intRecBaseX column,
        /// following the same rules as the VitreumL printer. When done, it writes m_intEndY, draws
        /// no box, and moves p_intPosY only to push it past the page.
        /// </summary>
        class clsPrintFundusL : clsPrintInPatientCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(
                                                        System.Drawing.Color.Black,
                                                        new System.Drawing.Font("", 10.0f));
            bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            System.Drawing.Pen m_Pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            /// <summary>
            /// Taken from p_intPosY on each fresh start and advanced 25 per row, independently of
            /// the caller's Y.
            /// </summary>
            int m_intTempY = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                System.Drawing.Graphics p_objGrp,
                                                System.Drawing.Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    m_intTempY = p_intPosY;
                }
                // A fresh start already past the limit prints nothing and only pushes the caller's
                // Y by 500. m_intTimes stays zero, so the next call starts m_intTempY again from
                // that pushed Y.
                if (m_intTimes == 0 && m_intTempY + 80 > 1125)
                {
                    p_intPosY = p_intPosY + 500;
                    m_blnHaveMoreLine = true;
                    return;
                }
                else if (m_intTimes != 0 && m_intTempY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    // The push is measured from m_intTempY because p_intPosY was never advanced by
                    // this printer's rows.
                    p_intPosY = m_intTempY + 500;
                    m_intTimes = 0;
                    return;
                }
             
                // Null or empty text reports no rows remaining and returns, leaving p_intPosY and
                // m_intEndY as they were.
                if (m_objContent == null || m_objContent.m_strFundusLAll == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // The first-row load uses correction marks relative to m_dtmFirstPrintTime
                        // and signs the modifiers under "眼底：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strFundusLAll,
                                                                   (m_objContent == null) ? "<root />" : m_objContent.m_strFundusLXML,
                                                                   m_dtmFirstPrintTime,
                                                                   m_objContent != null);
                        m_mthAddSign2("眼底：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strFundusLAll,
                                                                        (m_objContent == null) ? "<root />" : m_objContent.m_strFundusLXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first row sits 30 units right of later rows (m_intRecBaseX + 140
                        // against + 110) and is narrower by m_intRecBaseX.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX,
                                                         m_intRecBaseX + 140,
                                                         m_intTempY + 2,
                                                         p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth,
                                                                 m_intRecBaseX + 110,
                                                                 m_intTempY + 2,
                                                                 p_objGrp);
                    }
                    // Rows advance only m_intTempY, 25 at a time. The text itself is drawn 2 below
                    // each row's top.
                    m_intTempY = m_intTempY + 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // This records the row below the last printed line as m_intEndY. For example,
                    // two rows from 600 give 650.
                    m_intEndY = m_intTempY;
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                // This rewinds the text and the first-print state. m_intTempY is taken again on
                // the next call because m_intTimes becomes zero.
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }

        /// <summary>
        /// Prints the FundusR text from the caller's Y in the m_intCloin3X column and draws the
        /// "眼底" box. It closes the box on a page break or after the last row, with the bottom at
        /// the lower of its Y and m_intEndY.
        /// </summary>
        class clsPrintFundusR : clsPrintInPatientCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(
                                                        System.Drawing.Color.Black,
                                                        new System.Drawing.Font("", 10.0f));
            bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            System.Drawing.Pen m_Pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                System.Drawing.Graphics p_objGrp,
                                                System.Drawing.Font p_fntNormalText)
            {

                if (m_intTimes == 0)
                {
                    // This sets the box top for the current page. Because the limit check is
                    // skipped here, the first row after a fresh start always prints.
                    m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    // For example, Y at 1070 and m_intEndY at 1050 close the box at 1070, after
                    // which Y becomes 1570.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("眼底", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 500;
                    m_intTimes = 0;
                    // Clearing m_intEndY prevents a row from this page from stretching the next
                    // page's box.
                    m_intEndY = 0;
                    return;
                }
                if (m_objContent == null || m_objContent.m_strFundusRAll == "")
                {
                    m_blnHaveMoreLine = false;
                    // Empty text yields a one-row box, so the "眼底" label still gets space.
                    p_intPosY = p_intPosY + 25;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("眼底", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // The first-row load uses correction marks relative to m_dtmFirstPrintTime
                        // and signs the modifiers under "眼底：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strFundusRAll,
                                                                   (m_objContent == null) ? "<root />" : m_objContent.m_strFundusRXML,
                                                                   m_dtmFirstPrintTime,
                                                                   m_objContent != null);
                        m_mthAddSign2("眼底：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strFundusRAll,
                                                                        (m_objContent == null) ? "<root />" : m_objContent.m_strFundusRXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first row is shifted right by m_intRecBaseX and narrowed by the same
                        // amount. Later rows use the full column from m_intCloin3X, ending at the
                        // same right edge.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX,
                                                         m_intCloin3X + m_intRecBaseX,
                                                         p_intPosY + 2,
                                                         p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth,
                                                                 m_intCloin3X,
                                                                 p_intPosY + 2,
                                                                 p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                // Checking again here closes the box on the call that prints the final row.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The box reaches the lower of this printer's row and m_intEndY.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("眼底", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                // This restores the first-print state, so the next run reloads the text, signs the
                // modifiers again, and takes m_intStartY afresh.
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }

        }
        #endregion
        #region 眼压
        /// <summary>
        /// Prints the IntraoculartensionL text on its private m_intTempY counter and records the
        /// row below its last line in m_intEndY. It draws no box and touches p_intPosY only to push
        /// it past the page.
        /// </summary>
        class clsPrintIntraoculartensionL : clsPrintInPatientCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(
                                                        System.Drawing.Color.Black,
                                                        new System.Drawing.Font("", 10.0f));
            bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            System.Drawing.Pen m_Pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            int m_intTempY = 0;
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                System.Drawing.Graphics p_objGrp,
                                                System.Drawing.Font p_fntNormalText)
            {

                if (m_intTimes == 0)
                {
                    m_intTempY = p_intPosY;
                }
                // With Y at 1060 on a fresh start (1060 + 80 = 1140 > 1125), nothing prints and
                // the caller's Y becomes 1560.
                if (m_intTimes == 0 && m_intTempY + 80 > 1125)
                {
                    p_intPosY = p_intPosY + 500;
                    m_blnHaveMoreLine = true;
                    return;
                }
                else if (m_intTimes != 0 && m_intTempY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    // The push is based on the private counter, since the caller's Y still marks
                    // where this section began.
                    p_intPosY = m_intTempY + 500;
                    m_intTimes = 0;
                    return;
                }
             
                // Null or empty text reports that no rows remain. It prints nothing and writes no
                // m_intEndY.
                if (m_objContent == null || m_objContent.m_strIntraoculartensionLAll == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // The first-row load uses correction marks relative to m_dtmFirstPrintTime
                        // and signs the modifiers under "眼压：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strIntraoculartensionLAll,
                                                                   (m_objContent == null) ? "<root />" : m_objContent.m_strIntraoculartensionLXML,
                                                                   m_dtmFirstPrintTime,
                                                                   m_objContent != null);
                        m_mthAddSign2("眼压：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strIntraoculartensionLAll,
                                                                        (m_objContent == null) ? "<root />" : m_objContent.m_strIntraoculartensionLXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first row starts 30 units right of later rows and is narrower by
                        // m_intRecBaseX.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX,
                                                         m_intRecBaseX + 140,
                                                         m_intTempY + 2,
                                                         p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth,
                                                                 m_intRecBaseX + 110,
                                                                 m_intTempY + 2,
                                                                 p_objGrp);
                    }
                    m_intTempY = m_intTempY + 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // This stores the row below the last line, for example 725 after one row
                    // started at 700.
                    m_intEndY = m_intTempY;
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                // This rewinds the text. The next call takes m_intTempY from p_intPosY because
                // m_intTimes is zeroed.
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }

        }

        /// <summary>
        /// Prints the IntraoculartensionR text from the caller's Y and boxes the section under
        /// "眼压", using the same page-break and box rules as the other R printers.
        /// </summary>
        class clsPrintIntraoculartensionR : clsPrintInPatientCaseInfo
        {
            clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(
                                                        System.Drawing.Color.Black,
                                                        new System.Drawing.Font("", 10.0f));
            bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            System.Drawing.Pen m_Pen = new System.Drawing.Pen(System.Drawing.Color.Black);
            public override void m_mthPrintNextLine(ref int p_intPosY,
                                                System.Drawing.Graphics p_objGrp,
                                                System.Drawing.Font p_fntNormalText)
            {

                if (m_intTimes == 0)
                {
                    // This sets the box top for the current page. The first row after a fresh
                    // start prints without a limit check.
                    m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    // The page's box closes at the lower of the current row and m_intEndY, and Y
                    // is then pushed by 500.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("眼压", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 500;
                    m_intTimes = 0;
                    // Clearing m_intEndY means the next page's max is taken only against rows on
                    // that page.
                    m_intEndY = 0;
                    return;
                }
                if (m_objContent == null || m_objContent.m_strIntraoculartensionRAll == "")
                {
                    m_blnHaveMoreLine = false;
                    // Empty text adds one blank row before the box is drawn, so the box is at
                    // least 25 units tall.
                    p_intPosY = p_intPosY + 25;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("眼压", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // The first-row load uses correction marks relative to m_dtmFirstPrintTime
                        // and signs the modifiers under "眼压：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore((m_objContent == null) ? "" : m_objContent.m_strIntraoculartensionRAll,
                                                                   (m_objContent == null) ? "<root />" : m_objContent.m_strIntraoculartensionRXML,
                                                                   m_dtmFirstPrintTime,
                                                                   m_objContent != null);
                        m_mthAddSign2("眼压：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect((m_objContent == null) ? "" : m_objContent.m_strIntraoculartensionRAll,
                                                                        (m_objContent == null) ? "<root />" : m_objContent.m_strIntraoculartensionRXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first row is indented by m_intRecBaseX and narrowed to match. Later
                        // rows use the full m_intCloinWidth from m_intCloin3X.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX,
                                                         m_intCloin3X + m_intRecBaseX,
                                                         p_intPosY + 2,
                                                         p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth,
                                                                 m_intCloin3X,
                                                                 p_intPosY + 2,
                                                                 p_objGrp);
                    }
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The closing box reaches the lower of this printer's row and m_intEndY.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("眼压", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                }
            }

            public override void m_mthReset()
            {
                // This restores the first-print state, so a later run reloads the text and signs
                // the modifiers again.
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }

        }
        #endregion
        #region 视力
        partial class clsPrintVision : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Starts at zero. In the sibling printers, a zero count is what marks a fresh start.
            /// </summary>
            int m_intTimes = 0;
            bool m_blnIsPaged = false;
        }
        #endregion
    }
}
