/*
 * Prints sections of an inpatient eye case history one row per call. clsPrintCornea,
 * clsPrintSclera, clsPrintAtria and clsPrintIris each keep an L and an R clsPrintRichTextContext
 * and print them side by side. The caller calls m_mthPrintNextLine repeatedly and passes the
 * running vertical position by ref. Each call does one of three things: prints one row from both
 * contexts, shifts the position when p_intPosY + 105 would pass 1125, or closes the section by
 * drawing its labelled rectangle with m_mthDrawRect. Each instance carries its state between calls
 * in m_intTimes, m_blnIsFirstPrint, m_blnIsPaged and the inherited m_intStartY and
 * m_blnHaveMoreLine. m_mthReset must run before an instance prints again, because the contexts are
 * loaded only while m_blnIsFirstPrint is true.
 */
using System.Drawing;
using System.Drawing.Printing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using System.Windows.Forms;
using jalmeDor.Emr.PatientManage.Gui;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    public partial class clsInPatientCaseHistory_EyeSZPrintTool : infPrintRecord
    {
        #region 交界处浅层巩膜炎
        private partial class clsPrintConjunctiva : clsInPatientCaseHistory_EyeSZPrintTool.clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// The L and R contexts hold the text and mark-up for the two columns of this section;
            /// m_mthReset restarts both of them.
            /// </summary>
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            /// <summary>
            /// Stays true until the first row has been printed, so content is loaded into the
            /// contexts only once per print run.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Returns the instance to its pre-print state: it rewinds both contexts, re-arms
            /// content loading and sets m_blnHaveMoreLine back to true. It also zeroes the row
            /// counter and clears the page flag, which are declared in another part of this partial
            /// class.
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
        #endregion 交界处浅层巩膜炎

        #region 角膜
        /// <summary>
        /// Prints the 角膜 section with the 角膜 fields of m_objContent in its L and R columns, inside
        /// a rectangle labelled with the same string.
        /// </summary>
        private class clsPrintCornea : clsInPatientCaseHistory_EyeSZPrintTool.clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Both contexts start empty. They are filled on the first printing call, from
            /// m_strCorneaLAll/m_strCorneaLXML and m_strCorneaRAll/m_strCorneaRXML respectively.
            /// </summary>
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            /// <summary>
            /// Selects the first-row geometry in m_mthPrintNextLine and gates the one-time loading
            /// of the contexts.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Counts the rows printed since the last reset; zero means no row has been printed
            /// yet, so m_intStartY is re-captured on every call.
            /// </summary>
            int m_intTimes = 0;
            /// <summary>
            /// Set when a section is split over the position limit, so the next call starts a new
            /// rectangle at the position it is given.
            /// </summary>
            bool m_blnIsPaged = false;
            /// <summary>
            /// Called repeatedly while m_blnHaveMoreLine stays true; each call advances p_intPosY
            /// by 25 for a printed row and by 500 when it defers. The rectangle is drawn from
            /// m_intStartY to the final position only when both contexts are exhausted, or when a
            /// split happens after at least one row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no content there is nothing to print, and the section ends without drawing
                // a rectangle.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Before the first row the top of the rectangle follows the current position,
                // including after a deferral that printed nothing.
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                // After a split the rectangle restarts at the new position, and the flag is
                // cleared so later rows keep this start.
                if (m_blnIsPaged)
                {
                    m_intStartY = p_intPosY;
                    m_blnIsPaged = false;
                }
                // No row printed yet and too little room. For example, at p_intPosY = 1030, 1030 +
                // 105 = 1135 > 1125, so the position is moved on by 500 and the call returns with
                // more lines pending. At 1020 the sum equals 1125, which is not greater, so
                // printing proceeds.
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                // Rows were already printed. The rectangle drawn so far is closed at the current
                // position, and m_blnIsPaged is set so the next call opens a fresh rectangle.
                if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    m_mthDrawRect("角膜", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // When both columns are exactly empty strings, the section takes one 25-unit row
                // for its empty rectangle and finishes. A null string is not equal to "" and does
                // not take this branch.
                if (m_objContent.m_strCorneaLAll == "" && m_objContent.m_strCorneaRAll == "")
                {
                    p_intPosY = p_intPosY + 25;
                    m_mthDrawRect("角膜", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;
                }

                // The contexts are filled only on calls made before the first row is printed;
                // later calls keep printing what was loaded.
                if (m_blnIsFirstPrint)
                {
                    // In mark mode the text is loaded with m_dtmFirstPrintTime. Each context's
                    // m_ObjModifyUserArr is then passed to m_mthAddSign2 under the section label,
                    // once for L and once for R.
                    if (m_blnIsPrintMark)
                    {
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strCorneaLAll, m_objContent == null ? "<root />" : m_objContent.m_strCorneaLXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strCorneaRAll, m_objContent == null ? "<root />" : m_objContent.m_strCorneaRXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("角膜：", m_objLPrintContext.m_ObjModifyUserArr);
                        m_mthAddSign2("角膜：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        // Without mark mode both columns are loaded with
                        // m_mthSetContextWithAllCorrect, and no sign entries are added.
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strCorneaLAll, m_objContent == null ? "<root />" : m_objContent.m_strCorneaLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strCorneaRAll, m_objContent == null ? "<root />" : m_objContent.m_strCorneaRXML);
                    }
                }
                // A row is printed if either column still has a line, so one column can run out
                // while the other continues on later rows.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    if (m_objRPrintContext.m_BlnHaveNextLine())
                    {

                        if (m_blnIsFirstPrint)
                        {
                            // The first row is narrower by m_intRecBaseX and starts further right.
                            // For example, with m_intRecBaseX = 20 the R line starts at 160 with
                            // width m_intCloinWidth - 20, while later rows start at 130 with the
                            // full m_intCloinWidth.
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
                            // The L column's first row is shifted right of m_intCloin3X by
                            // m_intRecBaseX and is narrower by the same amount. Later rows start
                            // exactly at m_intCloin3X.
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                        }
                    }
                    // The flag is cleared only after the row that made m_intTimes go from 0, so
                    // the first-row geometry and loading never apply again until m_mthReset.
                    if (m_intTimes == 0)
                    {
                        m_blnIsFirstPrint = false;

                    }
                    // Every printed row takes 25 units, whichever columns actually drew a line.
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                // More lines remain, so the rectangle stays open and the caller must call again.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                // Both columns are exhausted: the section reports completion and closes its
                // rectangle at the position below the last row.
                m_blnHaveMoreLine = false;
                m_mthDrawRect("角膜", m_intStartY, p_intPosY, p_objGrp);
            }
            /// <summary>
            /// Must run before reprinting; otherwise m_blnIsFirstPrint stays false, the contexts
            /// are not reloaded, and m_intTimes keeps its old count.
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
        #endregion 角膜

        #region 巩膜
        /// <summary>
        /// Same row-by-row scheme as clsPrintCornea, applied to the 巩膜 fields and label.
        /// </summary>
        private class clsPrintSclera : clsInPatientCaseHistory_EyeSZPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            bool m_blnIsPaged = false;
            /// <summary>
            /// Reads m_strScleraLAll/LXML and m_strScleraRAll/RXML; the limits 105 and 1125, the
            /// row step 25 and the deferral step 500 match the 角膜 section.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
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
                // Deferral before any row: the position is moved on by 500 with no rectangle
                // drawn, and m_intStartY is taken again on the next call.
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                // Split after at least one row: the part printed so far gets its own 巩膜 rectangle
                // ending at the current position.
                if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    m_mthDrawRect("巩膜", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // Both sclera strings empty: one blank 25-unit row inside the rectangle, then
                // done.
                if (m_objContent.m_strScleraLAll == "" && m_objContent.m_strScleraRAll == "")
                {
                    p_intPosY = p_intPosY + 25;
                    m_mthDrawRect("巩膜", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Loading happens once. In mark mode both contexts also feed their modifying users
                // to m_mthAddSign2 under the 巩膜 label.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strScleraLAll, m_objContent == null ? "<root />" : m_objContent.m_strScleraLXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strScleraRAll, m_objContent == null ? "<root />" : m_objContent.m_strScleraRXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("巩膜：", m_objLPrintContext.m_ObjModifyUserArr);
                        m_mthAddSign2("巩膜：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strScleraLAll, m_objContent == null ? "<root />" : m_objContent.m_strScleraLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strScleraRAll, m_objContent == null ? "<root />" : m_objContent.m_strScleraRXML);
                    }
                }
                // R is drawn before L on each row; both use the same p_intPosY + 2 baseline.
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
                    // From here on, rows use the wider geometry at m_intRecBaseX + 110 and
                    // m_intCloin3X.
                    if (m_intTimes == 0)
                    {
                        m_blnIsFirstPrint = false;

                    }
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                // m_blnHaveMoreLine is true while either context has lines left; the rectangle is
                // drawn only on the call that empties both.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                m_blnHaveMoreLine = false;
                m_mthDrawRect("巩膜", m_intStartY, p_intPosY, p_objGrp);
            }
            /// <summary>
            /// Restores the initial state so the same instance can print the section again from the
            /// first line.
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
        #endregion 巩膜

        #region 前房
        /// <summary>
        /// Same scheme for the 前房 section, driven by the m_strAtria fields of m_objContent.
        /// </summary>
        private class clsPrintAtria : clsInPatientCaseHistory_EyeSZPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            bool m_blnIsPaged = false;
            /// <summary>
            /// Uses the same call contract: the caller keeps calling while m_blnHaveMoreLine is
            /// true and feeds back the updated p_intPosY.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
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
                // If this check fires on every call, the section never prints, because m_intTimes
                // stays 0. For example, a start at 1100 becomes 1600, and 1600 + 105 still exceeds
                // 1125.
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    m_mthDrawRect("前房", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // Empty-section case. It is tested on every call, but content loaded on the first
                // call does not change as later rows are printed.
                if (m_objContent.m_strAtriaLAll == "" && m_objContent.m_strAtriaRAll == "")
                {
                    p_intPosY = p_intPosY + 25;
                    m_mthDrawRect("前房", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;
                }

                // The L and R contexts each receive their own text and XML pair; the ternaries
                // fall back to "" and "<root />" when m_objContent is null.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strAtriaLAll, m_objContent == null ? "<root />" : m_objContent.m_strAtriaLXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strAtriaRAll, m_objContent == null ? "<root />" : m_objContent.m_strAtriaRXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("前房：", m_objLPrintContext.m_ObjModifyUserArr);
                        m_mthAddSign2("前房：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strAtriaLAll, m_objContent == null ? "<root />" : m_objContent.m_strAtriaLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strAtriaRAll, m_objContent == null ? "<root />" : m_objContent.m_strAtriaRXML);
                    }
                }
                // Each of the two columns is printed only if it still has a line, but the row
                // height is added once per call.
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
                    // m_intTimes is 0 only on the first printed row, so the flag flips exactly
                    // once per run.
                    if (m_intTimes == 0)
                    {
                        m_blnIsFirstPrint = false;

                    }
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                // Unfinished columns keep the rectangle open for the next call.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                m_blnHaveMoreLine = false;
                m_mthDrawRect("前房", m_intStartY, p_intPosY, p_objGrp);
            }
            /// <summary>
            /// Re-arms loading and the row counter for the next print of the 前房 section.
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
        #endregion 前房

        #region 虹膜
        /// <summary>
        /// Same scheme for the 虹膜 section, using m_strIrisLAll/LXML and m_strIrisRAll/RXML.
        /// </summary>
        private class clsPrintIris : clsInPatientCaseHistory_EyeSZPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));
            Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            Font m_fotValueFont = new Font("宋体", 10.5f);
            private bool m_blnIsFirstPrint = true;
            int m_intTimes = 0;
            bool m_blnIsPaged = false;
            /// <summary>
            /// Each call returns after at most one printed row, one deferral, or the closing
            /// rectangle.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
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
                // First-row deferral. m_blnIsPaged stays false here, so the next call re-captures
                // m_intStartY only through the m_intTimes == 0 check.
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY + 500;
                    return;
                }
                // A split closes the current 虹膜 rectangle, and m_blnIsPaged makes the next call
                // start a new one.
                if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    m_mthDrawRect("虹膜", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 500;
                    return;
                }

                // Both iris strings must be exactly empty for the section to print as a single
                // blank row.
                if (m_objContent.m_strIrisLAll == "" && m_objContent.m_strIrisRAll == "")
                {
                    p_intPosY = p_intPosY + 25;
                    m_mthDrawRect("虹膜", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;
                }

                // In mark mode the two m_mthAddSign2 calls run once per load, one for each column.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strIrisLAll, m_objContent == null ? "<root />" : m_objContent.m_strIrisLXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strIrisRAll, m_objContent == null ? "<root />" : m_objContent.m_strIrisRXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("虹膜：", m_objLPrintContext.m_ObjModifyUserArr);
                        m_mthAddSign2("虹膜：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strIrisLAll, m_objContent == null ? "<root />" : m_objContent.m_strIrisLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strIrisRAll, m_objContent == null ? "<root />" : m_objContent.m_strIrisRXML);
                    }
                }
                // Positions: R uses m_intRecBaseX + 140 on the first row and + 110 afterwards; L
                // uses m_intCloin3X + m_intRecBaseX on the first row and m_intCloin3X afterwards.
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
                    // Leaving the first-row state here also stops the contexts from being reloaded
                    // on later calls.
                    if (m_intTimes == 0)
                    {
                        m_blnIsFirstPrint = false;

                    }
                    p_intPosY = p_intPosY + 25;
                    m_intTimes++;
                }
                // Returning early keeps the rectangle open; m_mthDrawRect runs only once both
                // contexts are finished.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                m_blnHaveMoreLine = false;
                m_mthDrawRect("虹膜", m_intStartY, p_intPosY, p_objGrp);
            }
            /// <summary>
            /// Rewinds both contexts and clears the per-run counters and flags.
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
        #endregion 虹膜

        #region 瞳孔
        private partial class clsPrintPupil : clsInPatientCaseHistory_EyeSZPrintTool.clsPrintInPatientCaseInfo
        {

            /// <summary>
            /// Row counter and page flag for clsPrintPupil. They play the same roles as in the
            /// other section classes: zero means no row printed yet, and true means the next call
            /// starts a new rectangle.
            /// </summary>
            int m_intTimes = 0;
            bool m_blnIsPaged = false;
        }
        #endregion 瞳孔
    }
}
