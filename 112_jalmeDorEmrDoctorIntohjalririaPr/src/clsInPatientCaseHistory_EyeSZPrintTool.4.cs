/*
 * Nested printers lay out the eye-examination part of an inpatient case record. Each class handles
 * one section through m_mthPrintNextLine, which shares a ref Y cursor, and m_mthReset, which
 * restarts it. A call prints at most one line of rich text and keeps m_blnHaveMoreLine true while
 * text remains. When the cursor plus 80 passes 1125, the call adds 500 to the cursor and returns,
 * and the section resumes on a later call. Left-eye classes track their own lines in m_intTempY,
 * leave p_intPosY alone while printing and store their final Y in m_intEndY. Right-eye classes
 * advance p_intPosY in the m_intCloin3X column and finish by extending to the larger of their Y
 * and m_intEndY, then boxing the section from m_intStartY with m_mthDrawRect.
 */
using jalmeDor.Base.ValueObject;

using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui.Consult;
using jalmeDor.Emr.Base.Gui;
using System.Drawing;
using jalmeDor.Base.Control;
using System.Drawing.Drawing2D;


namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    public partial class clsInPatientCaseHistory_EyeSZPrintTool : infPrintRecord
    {
        #region 内部类

        private partial class clsPrintInPatientBodyChekcContentStatus : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Per-instance state shaped like the sibling printers: a black 10.5pt rich-text
            /// context, bold and regular 宋体 fonts at 10.5pt, and a flag that starts true for the
            /// first printed line.
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5F));
            private Font m_fotSmallFont = new Font("宋体", 10.5F, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5F);
            private bool m_blnIsFirstPrint = true;
        }

        /// <summary>
        /// 专科检查
        /// </summary>
        private class clsPrintInPatientProfessionalStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5F));
            private Font m_fotSmallFont = new Font("宋体", 12.5F, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5F);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;

            /// <summary>
            /// Prints only the section heading, as a single-line section drawn at m_intRecBaseX +
            /// 310 with the bold 12.5pt font; the cursor then moves down 25.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Example: at p_intPosY 1050, 1050 + 80 = 1130 exceeds 1125, so nothing is drawn
                // and more is reported, which retries the heading later; any Y above 1045 takes
                // this branch.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                p_objGrp.DrawString("专 科 检 查",
                    m_fotSmallFont, Brushes.Black, m_intRecBaseX + 310, p_intPosY);

                p_intPosY += 25;
                // Clearing the flag after one draw ends the section, so the heading is printed
                // once per run.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Restarts the context and flags so the heading prints again; it also zeroes the
            /// inherited m_intCurrentPic.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
                m_intCurrentPic=0;
            }
        }


        /// <summary>
        /// 眼科检查结果表头
        /// </summary>
        private class clsPrintEyeTitle : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5F));
            private Font m_fotSmallFont = new Font("宋体", 10.5F, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5F);
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;

            /// <summary>
            /// Prints the column header row for the two eyes in one call, or nothing when there is
            /// no content record.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Same page test as the heading: a cursor above 1045 adds 500 and asks for another
                // call instead of splitting the row.
                if (p_intPosY + 80 > 1125)
                {
                    p_intPosY += 500;
                    m_blnHaveMoreLine = true;
                    return;
                }
                // Draws an unlabelled 25-unit row box from the current Y, then the OD heading at
                // m_intRecBaseX + 260 and the OS heading at m_intCloin3X + 150, both 2 units below
                // the top edge.
                m_mthDrawRect("", p_intPosY, p_intPosY + 25, p_objGrp);

                p_objGrp.DrawString("右眼（OD）",
                    m_fotSmallFont, Brushes.Black, m_intRecBaseX + 260, p_intPosY + 2);
                p_objGrp.DrawString("左眼（OS）",
                    m_fotSmallFont, Brushes.Black, m_intCloin3X + 150, p_intPosY + 2);
                p_intPosY += 25;
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Restores the start state so the header row is drawn again on the next run.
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
        /// 视力
        /// </summary>
        private class clsPrintVisionL : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Private Y cursor of the left-eye column; the shared p_intPosY changes only on a page
            /// break, so the right-eye printer can begin on the same band.
            /// </summary>
            private int m_intTempY;
            /// <summary>
            /// Lines printed since the section began or since the last page break; zero means the
            /// next call reloads m_intTempY from p_intPosY.
            /// </summary>
            private int m_intTimes;
            private Font m_fotSmallFont = new Font("SimSun", 12);
            private Pen m_Pen = new Pen(Brushes.Black);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Only at the start of a section or after a page break does the private cursor
                // take the shared one; later calls carry on from where the previous line ended.
                if (m_intTimes == 0)
                {
                    m_intTempY = p_intPosY;
                }
                // Before any line is printed, a start above 1045 moves the shared Y on by 500 and
                // leaves m_intTimes at 0, so the column restarts from the new cursor on the next
                // call.
                if (m_intTimes == 0 && m_intTempY + 80 > 1125)
                {
                    p_intPosY += 500;
                    m_blnHaveMoreLine = true;
                    return;
                }
                // Once at least one line is printed, reaching the limit pushes p_intPosY past the
                // page and restarts the cursor, so the rest of the text continues on the next page.
                if (m_intTimes != 0 && m_intTempY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = m_intTempY + 500;
                    m_intTimes = 0;
                    return;
                }
                // Null content or empty vision text ends the section at once, without drawing and
                // without setting m_intEndY.
                if (m_objContent == null || m_objContent.m_strVisionLAll == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // The text is loaded into the context only on the call that prints its first line;
                // m_mthReset sets the flag again for a new run.
                if (m_blnIsFirstPrint)
                {
                    // In mark mode the context is built with m_mthSetContextWithCorrectBefore from
                    // the text, its XML and m_dtmFirstPrintTime, and the label plus the context's
                    // m_ObjModifyUserArr go to m_mthAddSign2; otherwise
                    // m_mthSetContextWithAllCorrect builds it from text and XML alone.
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            (m_objContent == null) ? "" : m_objContent.m_strVisionLAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strVisionLXML,
                            m_dtmFirstPrintTime,
                            m_objContent != null);

                        m_mthAddSign2("视力：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            (m_objContent == null) ? "" : m_objContent.m_strVisionLAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strVisionLXML);
                    }

                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // The first line starts 140 right of m_intRecBaseX and is narrowed by
                    // m_intRecBaseX, leaving room beside the label; later lines start at 110 with
                    // the full m_intCloinWidth.
                    if (m_blnIsFirstPrint)
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, m_intTempY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth, m_intRecBaseX + 110, m_intTempY + 2, p_objGrp);
                    }

                    // Example: starting at 400, the first line is drawn at 402 and the cursor
                    // becomes 425; the next call draws at 427 and moves to 450.
                    m_intTempY += 25;
                    m_intTimes++;
                }


                // Text still left in the context keeps m_blnHaveMoreLine true, so the next line is
                // printed on a later call.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                // Records where this column ended, the value the right-eye classes compare with
                // before closing their box.
                m_intEndY = m_intTempY;

                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// m_intTempY is not cleared here; it is reloaded from p_intPosY on the next call
            /// because m_intTimes is zero.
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
        /// Right-eye vision printer. It writes in the column at m_intCloin3X, moves p_intPosY
        /// itself, and closes the section with a box labelled 视力.
        /// </summary>
        private class clsPrintVisionR : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;
            private Font m_fotSmallFont = new Font("SimSun", 12);
            private Pen m_Pen = new Pen(Brushes.Black);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // m_intStartY marks the top of the box; on the first call of a section no
                // page-limit test is made.
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && p_intPosY + 80 > 1125)
                {
                    // After some lines are printed, reaching the limit closes the box at the
                    // larger of the current Y and m_intEndY, and continues on the next page.
                    m_blnHaveMoreLine = true;
                    // Example: with p_intPosY 1050 and m_intEndY 1075, the box is drawn from
                    // m_intStartY to 1075 and the cursor becomes 1575; m_intTimes and m_intEndY
                    // are cleared so the next page starts a fresh box.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("视力", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY += 500;
                    m_intTimes = 0;
                    m_intEndY = 0;
                    return;
                }
                // With nothing to print, one empty 25-unit row still gives the box height.
                // Example: start 400 and m_intEndY 450 gives 400 + 25 = 425, raised to 450, so the
                // box spans 400 to 450.
                if (m_objContent == null || m_objContent.m_strVisionRAll == "")
                {                   
                    m_blnHaveMoreLine = false;
                    p_intPosY += 25;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("视力", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            (m_objContent == null) ? "" : m_objContent.m_strVisionRAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strVisionRXML,
                            m_dtmFirstPrintTime,
                            m_objContent != null);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            (m_objContent == null) ? "" : m_objContent.m_strVisionRAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strVisionRXML);
                    }
                }
               
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first line is shifted right by m_intRecBaseX and narrowed by the
                        // same amount; later lines start at m_intCloin3X with the full
                        // m_intCloinWidth.
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                    }

                    // Unlike the left-eye classes, the shared cursor itself moves 25 per printed
                    // line.
                    p_intPosY += 25;
                    m_intTimes++;
                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                // On finishing, the box reaches down to whichever of the two Y values is larger,
                // so it is never shorter than the left column's recorded end.
                p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                m_mthDrawRect("视力", m_intStartY, p_intPosY, p_objGrp);

                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// m_intStartY and m_intEndY are not cleared here; m_intStartY is set again on the next
            /// first call.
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
        /// Left-eye eyelid printer with the same flow as clsPrintVisionL, reading the eyelid text
        /// and XML and signing under the 眼睑： label.
        /// </summary>
        private class clsPrintEyeLidL : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;
            private int m_intTempY;
            private Font m_fotSmallFont = new Font("SimSun", 12);
            private Pen m_Pen = new Pen(Brushes.Black);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    m_intTempY = p_intPosY;
                }
                if (m_intTimes == 0 && m_intTempY + 80 > 1125)
                {
                    p_intPosY += 500;
                    m_blnHaveMoreLine = true;
                    return;
                }
                // Page break after lines were printed: the shared cursor jumps from where this
                // column ended, m_intTempY plus 500, and m_intTimes is cleared so the column
                // restarts on the next call.
                if (m_intTimes != 0 && m_intTempY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = m_intTempY + 500;
                    m_intTimes = 0;
                    return;
                }
                // An empty or missing eyelid text ends the section without setting m_intEndY.
                if (m_objContent == null || m_objContent.m_strEyelidLAll == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            (m_objContent == null) ? "" : m_objContent.m_strEyelidLAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strEyelidLXML,
                            m_dtmFirstPrintTime,
                            m_objContent != null);

                        m_mthAddSign2("眼睑：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            (m_objContent == null) ? "" : m_objContent.m_strEyelidLAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strEyelidLXML);
                    }

                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, m_intTempY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth, m_intRecBaseX + 110, m_intTempY + 2, p_objGrp);
                    }

                    // Only the private cursor moves; the caller's Y stays where the section began.
                    m_intTempY += 25;
                    m_intTimes++;
                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                // The eyelid column's end becomes the floor for the right-eye eyelid box.
                m_intEndY = m_intTempY;

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }

        /// <summary>
        /// Right-eye eyelid printer in the m_intCloin3X column, boxed with the 眼睑 label. It has no
        /// early return for empty eyelid text, and its reset also clears m_intStartY and m_intEndY.
        /// </summary>
        private class clsPrintEyeLidR : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;
            private Font m_fotSmallFont = new Font("SimSun", 12);
            private Pen m_Pen = new Pen(Brushes.Black);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && p_intPosY + 80 > 1125)
                {
                    if (m_objContent == null || m_objContent.m_strVisionLAll == "")
                    {
                        m_blnHaveMoreLine = false;
                        p_intPosY += 25;
                        p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                        m_mthDrawRect("眼睑", m_intStartY, p_intPosY, p_objGrp);
                        return;
                    }
                }                
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            (m_objContent == null) ? "" : m_objContent.m_strEyelidRAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strEyelidRXML,
                            m_dtmFirstPrintTime,
                            m_objContent != null);

                        m_mthAddSign2("眼睑：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            (m_objContent == null) ? "" : m_objContent.m_strEyelidRAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strEyelidRXML);
                    }

                }
                               
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first line is narrowed by a fixed 20 rather than by m_intRecBaseX,
                        // while its x position still adds m_intRecBaseX to m_intCloin3X.
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth - 20, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                    }

                    // The shared cursor moves 25 per line, as in the other right-eye classes.
                    p_intPosY += 25;
                    m_intTimes++;
                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                // Closing extends to m_intEndY when that lies lower, then draws the labelled box
                // from m_intStartY.
                p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                m_mthDrawRect("眼睑", m_intStartY, p_intPosY, p_objGrp);

                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Clearing m_intStartY and m_intEndY as well means a reused printer starts with no box
            /// extent carried over.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
                m_intStartY = 0;
                m_intEndY = 0;
            }
        }

        /// <summary>
        /// 泪器
        /// </summary>
        private class clsPrintApparatusLacrimalisL : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Left-eye lacrimal apparatus printer with the same m_intTempY-based flow as the left
            /// vision and eyelid classes.
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;
            private int m_intTempY;
            private Font m_fotSmallFont = new Font("SimSun", 12);
            private Pen m_Pen = new Pen(Brushes.Black);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    m_intTempY = p_intPosY;
                }
                if (m_intTimes == 0 && m_intTempY + 80 > 1125)
                {
                    p_intPosY += 500;
                    m_blnHaveMoreLine = true;
                    return;
                }
                if (m_intTimes != 0 && m_intTempY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = m_intTempY + 500;
                    m_intTimes = 0;
                    return;
                }
                // Missing content or empty lacrimal text ends the section without drawing.
                if (m_objContent == null || m_objContent.m_strApparatusLacrimalisLAll == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            (m_objContent == null) ? "" : m_objContent.m_strApparatusLacrimalisLAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strApparatusLacrimalisLXML,
                            m_dtmFirstPrintTime,
                            m_objContent != null);

                        // This label is passed without a trailing colon, while the right-eye class
                        // passes 泪器：.
                        m_mthAddSign2("泪器", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            (m_objContent == null) ? "" : m_objContent.m_strApparatusLacrimalisLAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strApparatusLacrimalisLXML);
                    }

                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, m_intTempY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth, m_intRecBaseX + 110, m_intTempY + 2, p_objGrp);
                    }

                    m_intTempY += 25;
                    m_intTimes++;
                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                // Stores the column's end for the right-eye lacrimal box to compare against.
                m_intEndY = m_intTempY;

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }


        /// <summary>
        /// Right-eye lacrimal apparatus printer. It follows the clsPrintVisionR flow in the
        /// m_intCloin3X column and boxes the section with the 泪器 label.
        /// </summary>
        private class clsPrintApparatusLacrimalisR : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));
            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;
            private Font m_fotSmallFont = new Font("SimSun", 12);
            private Pen m_Pen = new Pen(Brushes.Black);

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    // On a mid-section page break, the box closes at the larger of the cursor and
                    // m_intEndY, the cursor moves on by 500, and the counters are cleared for a
                    // fresh box.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("泪器", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY += 500;
                    m_intTimes = 0;
                    m_intEndY = 0;
                    return;
                }
                // Empty text still reserves one 25-unit row and closes the box, raised to
                // m_intEndY if that is lower.
                if (m_objContent == null || m_objContent.m_strApparatusLacrimalisRAll == "")
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY += 25;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    m_mthDrawRect("泪器", m_intStartY, p_intPosY, p_objGrp);
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            (m_objContent == null) ? "" : m_objContent.m_strApparatusLacrimalisRAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strApparatusLacrimalisRXML,
                            m_dtmFirstPrintTime,
                            m_objContent != null);

                        m_mthAddSign2("泪器：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            (m_objContent == null) ? "" : m_objContent.m_strApparatusLacrimalisRAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strApparatusLacrimalisRXML);
                    }

                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                    }

                    p_intPosY += 25;
                    m_intTimes++;
                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                // Final close of the box once the context reports no further lines.
                p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                m_mthDrawRect("泪器", m_intStartY, p_intPosY, p_objGrp);

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intTimes = 0;
            }
        }        

        /// <summary>
        /// 眼球
        /// </summary>
        private partial class clsPrintEyeballL : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Left-eye eyeball printer with the same left-column flow; m_intTimes counts lines
            /// since the start or the last page break, and m_intTempY is its private cursor.
            /// </summary>
            private int m_intTimes;
            private int m_intTempY;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    m_intTempY = p_intPosY;
                }
                if (m_intTimes == 0 && m_intTempY + 80 > 1125)
                {
                    p_intPosY += 500;
                    m_blnHaveMoreLine = true;
                    return;
                }
                if (m_intTimes != 0 && m_intTempY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY = m_intTempY + 500;
                    m_intTimes = 0;
                    return;
                }
                // The emptiness test reads m_strEyeballL, while the text loaded below comes from
                // m_strEyeballLAll.
                if (m_objContent == null || m_objContent.m_strEyeballL == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(
                            (m_objContent == null) ? "" : m_objContent.m_strEyeballLAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strEyeballLXML,
                            m_dtmFirstPrintTime,
                            m_objContent != null);

                        // Mark mode also registers the 眼球： label with the context's modifying
                        // users through m_mthAddSign2.
                        m_mthAddSign2("眼球：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(
                            (m_objContent == null) ? "" : m_objContent.m_strEyeballLAll,
                            (m_objContent == null) ? "<root />" : m_objContent.m_strEyeballLXML);
                    }

                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, m_intTempY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(
                            m_intCloinWidth, m_intRecBaseX + 110, m_intTempY + 2, p_objGrp);
                    }

                    // Each line advances only m_intTempY by 25; p_intPosY changes only on a page
                    // break.
                    m_intTempY += 25;
                    m_intTimes++;
                }


                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                    return;
                }
                // The eyeball column's end is kept in m_intEndY when its text runs out.
                m_intEndY = m_intTempY;

                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Restarts the context and flags; m_intTempY is reloaded on the next call because
            /// m_intTimes is zero.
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
    }
}
