/*
 * Lays out the eye-examination rich-text fields of an inpatient case history one line per
 * m_mthPrintNextLine call, and the caller keeps calling while m_blnHaveMoreLine is true.
 * ConjunctivaL, CorneaL and ScleraL draw at a private Y, leave the caller's cursor alone except at
 * page breaks, and store where their text ended in m_intEndY. EyeballR, ConjunctivaR, CorneaR and
 * ScleraR advance the caller's cursor and remember m_intStartY. When they finish or break the
 * page, they draw a titled box down to the lower of the cursor and m_intEndY. m_mthReset readies a
 * printer for another run.
 */
using jalmeDor.Emr.Base.Gui;
using System.Drawing;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    /// <summary>
    /// 住院病历眼科检查打印辅助工具。
    /// </summary>
    public partial class clsInPatientCaseHistory_EyeSZPrintTool : infPrintRecord
    {

        private partial class clsPrintEyeballL : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font(""
                                                                    , 10));//用于RichTextBox内容的打印。
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12);
            private Pen m_Pen = new Pen(Color.Black);
        }
        /// <summary>
        /// Right-hand printer for the eyeball field. It prints on the caller's cursor and draws the
        /// "眼球" box itself, either when its text runs out or just before a page break.
        /// </summary>
        private class clsPrintEyeballR : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font(""
                                                                    , 10));//用于RichTextBox内容的打印。
            /// <summary>
            /// Stays true until the first text line is drawn. It makes the context load only once
            /// per run and gives the first line its own indent; m_mthReset sets it back.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12);
            /// <summary>
            /// Counts lines printed since the box was opened or last split across a page. Zero
            /// means the next call records the cursor as the box top.
            /// </summary>
            private int m_intTimes;
            private Pen m_Pen = new Pen(Color.Black);
            /// <summary>
            /// Draws at most one text line per call at p_intPosY and moves the cursor down
            /// LINE_HEIGHT for it. Closing the box and page breaks are handled in the same call.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // On the first call of a run, or the first after a page split, the current cursor
                // becomes the top edge of the box.
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && (p_intPosY + 80) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    // The box is closed at the lower of the cursor and m_intEndY, the field the L
                    // printers set when they finish, and the rest follows on the next page.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("眼球", m_intStartY, p_intPosY, p_objGrp);
                    // Example: with the cursor at 1050 and m_intEndY lower on the page, the check
                    // gives 1130, past 1125. The box closes at 1050, the cursor jumps to 1550, and
                    // m_intTimes goes back to 0 so the next call opens a fresh box.
                    p_intPosY = p_intPosY + 500;
                    m_intTimes = 0;
                    // Clearing m_intEndY stops an end position from before the break from
                    // stretching the box that starts after it.
                    m_intEndY = 0;
                    return;
                }

                // With no content the box is still drawn, one LINE_HEIGHT tall, or down to
                // m_intEndY if that is lower on the page. m_blnHaveMoreLine false ends the run.
                if (m_objContent == null || m_objContent.m_strEyeballRAll == "")
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + LINE_HEIGHT;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("眼球", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }

                // The context is filled only on the first call; later calls keep pulling lines
                // from the same context until it is exhausted.
                if (m_blnIsFirstPrint)
                {
                    // With marks on, the context is filled through
                    // m_mthSetContextWithCorrectBefore, which also takes m_dtmFirstPrintTime. Its
                    // m_ObjModifyUserArr then goes to m_mthAddSign2 under the "眼球：" label. Without
                    // marks, m_mthSetContextWithAllCorrect fills it and no signature entry is
                    // added.
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent.m_strEyeballRAll
                            , m_objContent.m_strEyeballRXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("眼球：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent.m_strEyeballRAll
                            , m_objContent.m_strEyeballRXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first line starts m_intRecBaseX further right and is that much
                        // narrower than later lines, which start at m_intCloin3X with width
                        // m_intCloinWidth. The +2 sets the text just below the cursor.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                    }
                    // Only a line that was actually drawn moves the cursor and counts toward
                    // m_intTimes.
                    p_intPosY = p_intPosY + LINE_HEIGHT;
                    m_intTimes++;
                }

                // With text left over the box stays open for the next call. Otherwise it closes at
                // the lower of cursor and m_intEndY, so it never ends above m_intEndY.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("眼球", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Rewinds the context, restores the first-line indent and one-time loading, and sets
            /// m_blnHaveMoreLine so the caller asks for at least one more line. m_intStartY is
            /// taken again on the next call because m_intTimes is 0; m_intEndY is left as it is.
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
        /// Left-hand conjunctiva printer. It draws no box; its only label is the one passed to
        /// m_mthAddSign2.
        /// </summary>
        private class clsPrintConjunctivaL : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font(""
                                                                    , 10));//用于RichTextBox内容的打印。
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12);
            /// <summary>
            /// Counts lines printed since the start or the last page break. While it is zero, every
            /// call copies the caller's cursor into m_intTempY again.
            /// </summary>
            private int m_intTimes;
            private int m_intTempY;//重新标记一下Y轴
            private Pen m_Pen = new Pen(Color.Black);
            /// <summary>
            /// Lines are placed at m_intTempY, not at p_intPosY. This printer leaves the caller's
            /// cursor where it was, except in the too-low-on-page branches, and hands where its text
            /// ended on through m_intEndY.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // A fresh run, or one just past a page break, takes its starting Y from the
                // caller.
                if (m_intTimes == 0)
                {
                    m_intTempY = p_intPosY;
                }

                // Too low to start here, so nothing is printed. The caller's cursor is pushed 500
                // further and the call asks to be repeated. Example: a start at 1060 gives 1140,
                // past 1125, so p_intPosY becomes 1560.
                if (m_intTimes == 0 && (m_intTempY + 80) > 1125)
                {
                    p_intPosY = p_intPosY + 500;
                    m_blnHaveMoreLine = true;
                    return;
                }
                else if ((m_intTimes != 0 && (m_intTempY + 80) > 1125))
                {
                    m_blnHaveMoreLine = true;
                    // Once at least one line has been printed, coming within 80 of the 1125 limit
                    // pushes the cursor past the page, so the rest of the text continues there.
                    p_intPosY = m_intTempY + 500;
                    // Zeroing m_intTimes makes the next call take m_intTempY from the moved
                    // cursor. Example: m_intTempY at 1080 gives 1160, past 1125, so the cursor
                    // becomes 1580.
                    m_intTimes = 0;
                    return;
                }

                // Missing or empty text ends this printer at once, without moving the cursor or
                // writing m_intEndY.
                if (m_objContent == null || m_objContent.m_strConjunctivaLAll == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // The context is loaded on the first call only; later calls continue reading lines
                // from it.
                if (m_blnIsFirstPrint)
                {
                    // With marks on, the context is filled through the variant that also takes
                    // m_dtmFirstPrintTime, and its modifying users go to m_mthAddSign2 under
                    // "结膜：". Otherwise the all-correct text is loaded without a signature entry.
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent.m_strConjunctivaLAll
                            , m_objContent.m_strConjunctivaLXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("结膜：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent.m_strConjunctivaLAll
                            , m_objContent.m_strConjunctivaLXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first line starts at m_intRecBaseX + 140, later ones at
                        // m_intRecBaseX + 110, so the first sits 30 further right. The width
                        // argument is m_intCloinWidth less m_intRecBaseX for the first line and
                        // m_intCloinWidth after it.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, m_intTempY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, m_intTempY + 2, p_objGrp);
                    }
                    // Only m_intTempY advances; p_intPosY stays where the caller had it.
                    m_intTempY = m_intTempY + LINE_HEIGHT;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // Once the text runs out, its end position goes into m_intEndY. The right-hand
                    // printers in this file compare that field with their cursor before closing
                    // their boxes.
                    m_intEndY = m_intTempY;
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// m_intTempY is not cleared here. Because m_intTimes is 0, the next call takes it
            /// again from the caller's cursor.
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
        /// Right-hand conjunctiva printer that draws the "结膜" box. Its steps match the eyeball
        /// printer; only the field and label differ.
        /// </summary>
        private class clsPrintConjunctivaR : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font(""
                                                                    , 10));//用于RichTextBox内容的打印。
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12);
            private int m_intTimes;
            private Pen m_Pen = new Pen(Color.Black);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    // Box top is taken from the cursor when a run starts or resumes after a page
                    // split.
                    m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && (p_intPosY + 80) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    // Page overflow after at least one line: the box is closed at the lower of the
                    // cursor and m_intEndY, and the rest continues on the next page.
                    m_mthDrawRect("结膜", m_intStartY, p_intPosY, p_objGrp);
                    // Example: a cursor at 1070 with m_intEndY at 1090 closes the box at 1090,
                    // then the cursor moves on to 1590.
                    p_intPosY = p_intPosY + 500;
                    m_intTimes = 0;
                    // Cleared so the box opened after the break is not stretched by the old end
                    // position.
                    m_intEndY = 0;
                    return;
                }

                // Without content, a box one LINE_HEIGHT tall is drawn, or one reaching m_intEndY
                // if that is lower on the page, and the run ends.
                if (m_objContent == null || m_objContent.m_strConjunctivaRAll == "")
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + LINE_HEIGHT;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("结膜", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }

                // Context loading happens once per run, on the call that also prints the first
                // line.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent.m_strConjunctivaRAll
                            , m_objContent.m_strConjunctivaRXML, m_dtmFirstPrintTime, m_objContent != null);
                        // Modifying users from the marked context are listed under the "结膜：" label
                        // through m_mthAddSign2.
                        m_mthAddSign2("结膜：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent.m_strConjunctivaRAll
                            , m_objContent.m_strConjunctivaRXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first line is indented by m_intRecBaseX past m_intCloin3X and
                        // narrowed by the same amount; continuation lines use the full
                        // m_intCloinWidth.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                    }
                    // The cursor only moves for a drawn line, and m_intTimes counts it so the next
                    // call checks the page limit.
                    p_intPosY = p_intPosY + LINE_HEIGHT;
                    m_intTimes++;
                }

                // Text remaining keeps the box open. Otherwise the box closes at the lower of
                // cursor and m_intEndY and the run ends.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("结膜", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Rewinds the context and flags so the next call reopens the box at the caller's
            /// cursor.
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
        /// Left-hand cornea printer. It draws at m_intTempY and reports its end through m_intEndY
        /// instead of moving the caller's cursor.
        /// </summary>
        private class clsPrintCorneaL : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font(""
                                                                    , 10));//用于RichTextBox内容的打印。
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12);
            /// <summary>
            /// Counts lines since the start or last page break. Zero makes the next call reload
            /// m_intTempY from the caller.
            /// </summary>
            private int m_intTimes;
            private int m_intTempY;//重新标记一下Y轴
            private Pen m_Pen = new Pen(Color.Black);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The starting Y comes from the caller only when no line has been printed yet in
                // this stretch.
                if (m_intTimes == 0)
                {
                    m_intTempY = p_intPosY;
                }

                // Before any line, a start within 80 of 1125 prints nothing and pushes the
                // caller's cursor 500 further. Example: 1050 gives 1130, so the cursor becomes
                // 1550.
                if (m_intTimes == 0 && (m_intTempY + 80) > 1125)
                {
                    p_intPosY = p_intPosY + 500;
                    m_blnHaveMoreLine = true;
                    return;
                }
                else if ((m_intTimes != 0 && (m_intTempY + 80) > 1125))
                {
                    m_blnHaveMoreLine = true;
                    // After lines were printed, the cursor is set 500 past where this printer's
                    // text reached, not past the caller's own position. Example: m_intTempY at
                    // 1100 gives 1600.
                    p_intPosY = m_intTempY + 500;
                    m_intTimes = 0;
                    return;
                }

                // Missing or empty cornea text ends the run with nothing printed and m_intEndY
                // unchanged.
                if (m_objContent == null || m_objContent.m_strCorneaLAll == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    // With marks on, the modifying users from the context are added under "角膜：".
                    // Otherwise the fully corrected text is loaded with no signature entry.
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent.m_strCorneaLAll
                            , m_objContent.m_strCorneaLXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("角膜：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent.m_strCorneaLAll
                            , m_objContent.m_strCorneaLXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first line sits 30 further right than later lines (140 versus 110
                        // past m_intRecBaseX) and gets the width less m_intRecBaseX.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, m_intTempY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, m_intTempY + 2, p_objGrp);
                    }
                    // The private Y moves one LINE_HEIGHT per drawn line; the caller's cursor does
                    // not.
                    m_intTempY = m_intTempY + LINE_HEIGHT;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The end of the cornea text is left in m_intEndY for the box-closing
                    // comparison in the right-hand printers.
                    m_intEndY = m_intTempY;
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Puts the printer back to its first-line state. m_intTempY is taken again from the
            /// caller on the next call.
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
        /// Right-hand cornea printer that draws the "角膜" box. Its layout steps match the other
        /// right-hand printers.
        /// </summary>
        private class clsPrintCorneaR : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font(""
                                                                    , 10));//用于RichTextBox内容的打印。
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12);
            private int m_intTimes;
            private Pen m_Pen = new Pen(Color.Black);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    // The box top is recorded on the first call of a run or after a page split.
                    m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && (p_intPosY + 80) > 1125)
                {
                    // Overflow after at least one line: the box closes at the lower of cursor and
                    // m_intEndY, then the cursor skips 500 ahead. Example: 1060 with m_intEndY 0
                    // closes at 1060 and moves to 1560.
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("角膜", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY = p_intPosY + 500;
                    m_intTimes = 0;
                    m_intEndY = 0;
                    return;
                }

                // A null content and an empty cornea string are handled in two branches with the
                // same result: a one-line box, or one reaching m_intEndY if lower, and the run
                // ends.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + LINE_HEIGHT;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("角膜", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }

                if (m_objContent.m_strCorneaRAll == "")
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + LINE_HEIGHT;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("角膜", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }

                // Loads the context once per run; marked mode also registers the modifying users
                // under "角膜：".
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent.m_strCorneaRAll
                            , m_objContent.m_strCorneaRXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("角膜：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent.m_strCorneaRAll
                            , m_objContent.m_strCorneaRXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())//如果还有下一行可以打印
                {
                    //打印此行的内容
                    if (m_blnIsFirstPrint)
                    {
                        // The first line's X is m_intCloin3X plus m_intRecBaseX and its width is
                        // reduced by m_intRecBaseX; later lines use m_intCloin3X and the full
                        // width.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                    }
                    // Advancing the cursor and m_intTimes only on a drawn line keeps the
                    // page-limit check tied to real output.
                    p_intPosY = p_intPosY + LINE_HEIGHT;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // With the text finished, the box closes at the lower of cursor and m_intEndY.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("角膜", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Rewinds the context and restores the flags. The box top is retaken on the next call
            /// because m_intTimes is 0.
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
        /// Left-hand sclera printer. It works like the other left-hand printers, drawing at
        /// m_intTempY and reporting its end through m_intEndY.
        /// </summary>
        private class clsPrintScleraL : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font(""
                                                                    , 10));//用于RichTextBox内容的打印。
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12);
            /// <summary>
            /// Counts lines since the start or the last page break; zero triggers reloading
            /// m_intTempY.
            /// </summary>
            private int m_intTimes;
            private int m_intTempY;//重新标记一下Y轴
            private Pen m_Pen = new Pen(Color.Black);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    // Copies the caller's cursor into the private Y at the start of each stretch.
                    m_intTempY = p_intPosY;
                }

                // Starting too low prints nothing and asks to be called again after the cursor
                // moves 500 further. Example: 1070 gives 1150, past 1125, so the cursor becomes
                // 1570.
                if (m_intTimes == 0 && (m_intTempY + 80) > 1125)
                {
                    p_intPosY = p_intPosY + 500;
                    m_blnHaveMoreLine = true;
                    return;
                }
                else if ((m_intTimes != 0 && (m_intTempY + 80) > 1125))
                {
                    m_blnHaveMoreLine = true;
                    // The caller's cursor moves to 500 past the end of this printer's text.
                    // Zeroing m_intTimes makes the next call resume from there.
                    p_intPosY = m_intTempY + 500;
                    m_intTimes = 0;
                    return;
                }

                // Missing or empty sclera text ends the run at once; nothing is drawn and
                // m_intEndY keeps its value.
                if (m_objContent == null || m_objContent.m_strScleraLAll == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    // Marked mode loads through the variant that takes m_dtmFirstPrintTime and
                    // lists the modifying users under "巩膜：". Otherwise the all-correct text is
                    // used.
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent.m_strScleraLAll
                            , m_objContent.m_strScleraLXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("巩膜：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent.m_strScleraLAll
                            , m_objContent.m_strScleraLXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first line starts at m_intRecBaseX + 140 and continuation lines at
                        // m_intRecBaseX + 110.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, m_intTempY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, m_intTempY + 2, p_objGrp);
                    }
                    // Only the private Y advances, so the caller's cursor is still free for the
                    // matching right-hand printer.
                    m_intTempY = m_intTempY + LINE_HEIGHT;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The final Y of the sclera text is written to m_intEndY when no lines remain.
                    m_intEndY = m_intTempY;
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Restores first-call behaviour. m_intTempY is retaken from the caller because
            /// m_intTimes returns to 0.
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
        /// Right-hand sclera printer that draws the "巩膜" box, with the same steps as the other
        /// right-hand printers.
        /// </summary>
        private class clsPrintScleraR : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font(""
                                                                    , 10));//用于RichTextBox内容的打印。
            private bool m_blnIsFirstPrint = true;
            private System.Drawing.Font m_fotSmallFont = new Font("SimSun", 12);
            private int m_intTimes;
            private Pen m_Pen = new Pen(Color.Black);
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    // On the first call of a run or after a page split, the cursor becomes the box
                    // top.
                    m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && (p_intPosY + 80) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("巩膜", m_intStartY, p_intPosY, p_objGrp);
                    // Example: a cursor at 1080 with m_intEndY 1100 closes the box at 1100, then
                    // jumps to 1600; m_intEndY is cleared after.
                    p_intPosY = p_intPosY + 500;
                    m_intTimes = 0;
                    m_intEndY = 0;
                    return;
                }

                // Null content and empty sclera text lead to the same result in separate branches:
                // a box at least one LINE_HEIGHT tall, and the run ends.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + LINE_HEIGHT;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("巩膜", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }

                if (m_objContent.m_strScleraRAll == "")
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + LINE_HEIGHT;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("巩膜", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    // With marks on, modifying users are listed under "巩膜：" after the context is
                    // loaded with m_dtmFirstPrintTime.
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent.m_strScleraRAll
                            , m_objContent.m_strScleraRXML, m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("巩膜：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent.m_strScleraRAll
                            , m_objContent.m_strScleraRXML);
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine())//如果还有下一行可以打印
                {
                    //打印此行的内容
                    if (m_blnIsFirstPrint)
                    {
                        // The first line is indented m_intRecBaseX past m_intCloin3X and narrowed
                        // to match; later lines use the full m_intCloinWidth.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                    }
                    // The cursor and line count advance only for a drawn line.
                    p_intPosY = p_intPosY + LINE_HEIGHT;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // When no text is left, the box closes at the lower of cursor and m_intEndY
                    // and the run ends.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("巩膜", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Rewinds the context and flags so a new run reopens the box at the caller's cursor.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }
        private partial class clsPrintAtriaL : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Line counter with the same name and role as in the other left-hand printers.
            /// </summary>
            private int m_intTimes;
            private int m_intTempY;//重新标记一下Y轴
        }
    }
}
