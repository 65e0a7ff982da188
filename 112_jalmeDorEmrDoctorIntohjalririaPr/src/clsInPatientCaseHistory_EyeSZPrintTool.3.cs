/*
 * Prints sections of an inpatient case history onto a page, with one nested class per section:
 * menstrual and childbearing history, family history, auxiliary examinations, the vital-sign row
 * of the physical examination, and the examination text. Each class implements m_mthPrintNextLine,
 * which takes a shared ref Y position. On its first call after a reset it loads the section text
 * into its clsPrintRichTextContext and may draw a heading; each call prints at most one line and
 * sets m_blnHaveMoreLine to say whether more lines remain. The temperature, pulse, breath and
 * blood-pressure classes draw at the Y they are given, and only temperature advances it, so they
 * can share one row. m_mthReset rewinds the context and the first-print flag so the same objects
 * can print again.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using System.Drawing.Printing;
using System.Drawing;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Emr.Doctor.Intohjalriria.Gui;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    public partial class clsInPatientCaseHistory_EyeSZPrintTool : jalmeDor.Emr.Base.Gui.infPrintRecord
    {
        private partial class clsPrintInPatientMarriageStatus : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Holds the section text once it is loaded. m_BlnHaveNextLine and m_mthPrintLine step
            /// through it line by line, and m_mthRestartPrint rewinds it for a reprint.
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("", 10.5f));
            /// <summary>
            /// Bold font used to draw the section heading.
            /// </summary>
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            /// <summary>
            /// Stays true until the text has been loaded into the context. Resetting it makes the
            /// next call draw the heading and load the text again.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Rewinds the context and clears the first-print flag and the line counter, so the
            /// section starts again from its heading. m_blnHaveMoreLine starts true so the next
            /// pass enters the section at least once.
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
        /// Prints the menstrual and childbearing history: a heading, then a first line built from
        /// the first-catamenia value, a stacked pair of m_strCatameniaLastTime over
        /// m_strCatameniaCycle, the last-period date or the amenia age and the menstrual case,
        /// followed by the history text wrapped over further lines.
        /// </summary>
        private class clsPrintInPatientCaseCatameniaHistory : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("", 10.5f));
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private bool m_blnIsFirstPrint = true;

            private int intLine = 0;

            /// <summary>
            /// Each call prints one wrapped line and advances p_intPosY by 25. The setup block runs
            /// on the first call after a reset, and again after a page-break retry.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The section is skipped, with nothing drawn, when there is no content, when
                // m_intSelectedMC is 0, or when the trimmed sex is 男 (male). m_strSex must be
                // non-null here because Trim is called on it.
                if (m_objContent == null || m_objContent.m_intSelectedMC == 0 || this.m_objPrintInfo.m_strSex.Trim() == "男")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Needs 70 units of room below Y within the limit of 1125. Otherwise nothing is
                // drawn, more lines are reported and Y jumps by 500: for example, Y 1060 gives
                // 1130 > 1125 and becomes 1560. m_blnIsFirstPrint is still true, so the retried
                // call draws the heading.
                if ((p_intPosY + 70) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    // When m_blnQO is false, headings and labels are not drawn, but Y still
                    // advances as if they were.
                    if (m_blnQO)
                        p_objGrp.DrawString("月经生育史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX, p_intPosY);
                    // Only one of the last-period date and the amenia age is used. The date wins
                    // when both selectors are 1, and neither appears when neither selector is 1.
                    string strTime = "";
                    string strAmenia = string.Empty;
                    int intIndex = 12;
                    if (m_objContent.m_intSELECTEDLASTCATAMENIATIME == 1)
                    {
                        // Formatted as year年month月day日 with no leading zeros, followed by a
                        // full-width comma.
                        strTime = m_objContent.m_dtmLastCatameniaTime.ToString("yyyy年M月d日") + "，";
                    }
                    else if (m_objContent.m_intSELECTEDAMENIAAGE == 1)
                    {
                        strAmenia = m_objContent.m_strAMENIAAGE;
                    }
                    // The 18 spaces reserve the gap in which the stacked period-length and cycle
                    // values are drawn above and below a rule.
                    string strOut = m_objContent.m_strFirstCatamenia + "                  " + strTime + m_objContent.m_strCatameniaCase;
                    if (!string.IsNullOrEmpty(strAmenia))
                    {
                        strOut += "闭经年龄：" + strAmenia+"；";
                    }
                    // Draws a 50-unit rule from X+152 to X+202 at Y+10. m_strCatameniaLastTime is
                    // drawn above it at Y-5 and m_strCatameniaCycle below it at Y+13, both in an
                    // 8-point font, forming a fraction inside the space reserved in strOut, which
                    // itself starts at X+118.
                    if (m_blnQO)
                    {
                        p_objGrp.DrawLine(new Pen(Brushes.Black), m_intRecBaseX + 140 + intIndex, p_intPosY + 10, m_intRecBaseX + 190 + intIndex, p_intPosY + 10);
                        p_objGrp.DrawString(m_objContent.m_strCatameniaLastTime, new Font("", 8), Brushes.Black, m_intRecBaseX + 150 + intIndex, p_intPosY - 5);
                        p_objGrp.DrawString(m_objContent.m_strCatameniaCycle, new Font("", 8), Brushes.Black, m_intRecBaseX + 150 + intIndex, p_intPosY + 13);
                    }

                    // With no history text, strOut is drawn directly as the only line and the
                    // section ends. Y advances by the outer tool's m_intRecBaseX instead of the
                    // 25-unit line height.
                    if (m_objContent.m_strCatameniaHistory.Length == 0)
                    {
                        if (m_blnQO)
                            p_objGrp.DrawString(strOut, p_fntNormalText, Brushes.Black, m_intRecBaseX + 110 + 8, p_intPosY); 
                        p_intPosY += clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX;
                        m_blnHaveMoreLine = false;
                        return;
                    }
                    // When the print-mark switch on the OBDATIX tool is set, the text is laid out
                    // with revision marks relative to m_dtmFirstPrintTime. The context's modifying
                    // users are registered under the section title for the signature list.
                    // Otherwise the text is laid out with no marks and no signatures.
                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(strOut + m_objContent.m_strCatameniaHistoryAll, m_objContent.m_strCatameniaHistoryXML, m_dtmFirstPrintTime, true);
                        base.m_mthAddSign2("月经生育史", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                        m_objPrintContext.m_mthSetContextWithAllCorrect(strOut + m_objContent.m_strCatameniaHistoryAll, m_objContent.m_strCatameniaHistoryXML);
                    // Cleared only after the context is loaded, so the heading and the fraction
                    // are drawn once per reset.
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    // When m_blnQO is false, the line is drawn 1024 units below p_intPosY, while
                    // p_intPosY still advances by the normal line height.
                    int intQO = 0;
                    if (!m_blnQO)
                        intQO = 1024;
                    // The first line gets width 650 starting at X+118, beside the heading; later
                    // lines get width 750 starting at X.
                    if (intLine == 0)
                        m_objPrintContext.m_mthPrintLine(650, m_intRecBaseX + 118, p_intPosY + intQO, p_objGrp);
                    else
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + intQO, p_objGrp);
                    p_intPosY += 25; // LINE_WITH;
                    intLine++;
                }

                // Checked again after printing, so the call that prints the last line already
                // reports that no lines remain.
                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;

            }

            /// <summary>
            /// Besides rewinding the context, this sets intLine back to 0 so the first line is
            /// indented again on a reprint.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                intLine = 0;
            }
        }

        /// <summary>
        /// Prints the family history as a heading followed by its text, wrapped one line per call
        /// with a 20-unit line step.
        /// </summary>
        private class clsPrintInPatientFamilyStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("", 10.5f));
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private bool m_blnIsFirstPrint = true;

            private int m_intTimes = 0;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // An empty m_strFamilyHistory skips the section with nothing drawn. An empty
                // m_strFamilyHistoryAll is caught only after the heading is drawn, so the heading
                // stands alone and Y does not advance.
                if (m_objContent == null || m_objContent.m_strFamilyHistory == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("家族史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX, p_intPosY);
                    if (m_objContent != null)
                        if (m_objContent.m_strFamilyHistoryAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                        else
                            ;
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    // m_objContent is non-null at this point, so these calls take the content
                    // fields, not the null alternatives. The signature title passed to
                    // m_mthAddSign2 includes the full-width colon.
                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strFamilyHistoryAll, m_objContent == null ? "<root />" : m_objContent.m_strFamilyHistoryXML, m_dtmFirstPrintTime, m_objContent != null);
                        base.m_mthAddSign2("家族史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strFamilyHistoryAll, m_objContent == null ? "<root />" : m_objContent.m_strFamilyHistoryXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    int intQO = 0;
                    if (!m_blnQO)
                        intQO = 1024;
                    // The first line gets width 665 from X+85, clearing the shorter heading; later
                    // lines get width 750 from X. The line step here is 20, against 25 in the
                    // other multi-line sections.
                    if (m_intTimes == 0)
                        m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 85, p_intPosY + intQO, p_objGrp);
                    else
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + intQO, p_objGrp);
                    p_intPosY += 20; // LINE_WITH;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Rewinds the context and sets m_intTimes to 0, so the next pass indents its first
            /// line again.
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
        /// Prints the auxiliary examination section: a 20-unit gap, a heading, then its text
        /// wrapped one line per call at a 25-unit step.
        /// </summary>
        private class clsPrintInPatientLabStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("", 10.5f));
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private bool m_blnIsFirstPrint = true;

            private int m_intTimes = 0;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // When m_strLabCheck is empty, the section is skipped with no drawing and no gap.
                if (m_objContent == null || m_objContent.m_strLabCheck == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    // Gap above the heading, added only on the first call.
                    p_intPosY += 20;
                    if (m_blnQO)
                        p_objGrp.DrawString("辅助检查：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX, p_intPosY);
                    if (m_objContent != null)
                        if (m_objContent.m_strLabCheckAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                        else
                            ;
                    else
                    {
                        p_intPosY += clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX;
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    // m_objContent is non-null here, so the lab text and XML are always the values
                    // loaded.
                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strLabCheckAll, m_objContent == null ? "<root />" : m_objContent.m_strLabCheckXML, m_dtmFirstPrintTime, m_objContent != null);
                        base.m_mthAddSign2("辅助检查：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strLabCheckAll, m_objContent == null ? "<root />" : m_objContent.m_strLabCheckXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    int intQO = 0;
                    if (!m_blnQO)
                        intQO = 1024;
                    // The first line gets width 650 from X+100, beside the heading; later lines
                    // get width 750 from X.
                    if (m_intTimes == 0)
                        m_objPrintContext.m_mthPrintLine(650, m_intRecBaseX + 100, p_intPosY + intQO, p_objGrp);
                    else
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + intQO, p_objGrp);
                    p_intPosY += 25; // LINE_WITH;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Rewinds the context and the line counter so a reprint starts again with the gap and
            /// the heading.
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
        /// Prints the physical examination title and the temperature field that opens the
        /// vital-sign row. The temperature value is one short line placed inside the gap of the T
        /// label.
        /// </summary>
        private class clsPrintTemperatureStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("", 10.5f));
            /// <summary>
            /// The heading font is 12.5 point here, larger than the 10.5 used by the other
            /// sections, and it is also used for the T label.
            /// </summary>
            private Font m_fotSmallFont = new Font("宋体", 12.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The stored value 不升 is printed as a fixed label in place of a value. The section
                // ends after the title and that label.
                if (m_objContent.m_strTemperature == "不升")
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("体 格 检 查", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 310, p_intPosY);
                    p_intPosY += 25;
                    if (m_blnQO)
                        p_objGrp.DrawString("T:温度不升", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX, p_intPosY);
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Unlike the other sections, the title and the T label are drawn, and Y advances
                // by 25, on every call, not only the first.
                if (m_blnQO)
                    p_objGrp.DrawString("体 格 检 查", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 310, p_intPosY);
                p_intPosY += 25;
                if (m_blnQO)
                    p_objGrp.DrawString("T:      ℃", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX, p_intPosY);

                // The temperature text is loaded once. An empty m_strTemperatureAll ends the
                // section, leaving the label with a blank value.
                if (m_blnIsFirstPrint)
                {
                    if (m_objContent != null)
                        if (m_objContent.m_strTemperatureAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                        else
                            ;
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strTemperatureAll, m_objContent == null ? "<root />" : m_objContent.m_strTemperatureXML, m_dtmFirstPrintTime, m_objContent != null);
                        base.m_mthAddSign2("体温：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strTemperatureAll, m_objContent == null ? "<root />" : m_objContent.m_strTemperatureXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    int intQO = 0;
                    if (!m_blnQO)
                        intQO = 1024;
                    // The value is printed in a 100-unit box at X+70, inside the T label. Y is not
                    // advanced, so pulse, breath and pressure can be drawn on this same row.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 70, p_intPosY + intQO, p_objGrp);
                }
                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Rewinds the context and the first-print flag. This class keeps no line counter,
            /// because it prints only one value line.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// Prints the pulse field on the vital-sign row at the Y left by the temperature section,
        /// without advancing it.
        /// </summary>
        private class clsPrintPulseStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("", 10.5f));
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // With no pulse value, the blank P label is still drawn, so the row keeps its
                // layout.
                if (m_objContent.m_strPulse == "")
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("P:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 140, p_intPosY);
                    m_blnHaveMoreLine = false;
                    return;
                }

                // Here the P label is drawn only on the first call, unlike the temperature title
                // and label.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("P:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 140, p_intPosY);
                    if (m_objContent != null)
                        if (m_objContent.m_strPulseAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                        else
                            ;
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strPulseAll, m_objContent == null ? "<root />" : m_objContent.m_strPulseXML, m_dtmFirstPrintTime, m_objContent != null);
                        base.m_mthAddSign2("脉搏：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strPulseAll, m_objContent == null ? "<root />" : m_objContent.m_strPulseXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    int intQO = 0;
                    if (!m_blnQO)
                        intQO = 1024;
                    // The value box starts at X+165 (245 - 80), inside the gap of the P label
                    // drawn at X+140.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 245 - 80, p_intPosY + intQO, p_objGrp);
                }
                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// Prints the breath field on the vital-sign row at the given Y, without advancing it.
        /// </summary>
        private class clsPrintBreathStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("", 10.5f));
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // With no breath value, only the blank R label is drawn and the section ends.
                if (m_objContent.m_strBreath == "")
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("R:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 275, p_intPosY);
                    m_blnHaveMoreLine = false;
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("R:      次/分", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 275, p_intPosY);
                    if (m_objContent != null)
                        if (m_objContent.m_strBreathAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                        else
                            ;
                    else
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    }

                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strBreathAll, m_objContent == null ? "<root />" : m_objContent.m_strBreathXML, m_dtmFirstPrintTime, m_objContent != null);
                        base.m_mthAddSign2("呼吸：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strBreathAll, m_objContent == null ? "<root />" : m_objContent.m_strBreathXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    int intQO = 0;
                    if (!m_blnQO)
                        intQO = 1024;
                    // The value box starts at X+295 (375 - 60 - 20), inside the gap of the R label
                    // drawn at X+275.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 375 - 60 - 2 * 10, p_intPosY + intQO, p_objGrp);
                }
                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// Prints blood pressure and weight at the right end of the vital-sign row. Pressure is
        /// drawn as plain text; only the weight goes through the rich-text context.
        /// </summary>
        private class clsPrintBloodPressureStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("", 10.5f));
            private Font m_fotSmallFont = new Font("宋体", 10.5f, FontStyle.Bold);
            private Font m_fotValueFont = new Font("宋体", 10.5f);

            private bool m_blnIsFirstPrint = true;

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Whether the weight is empty picks one of two layouts. Blood pressure is drawn in
                // both, with its stored value, even when that value is empty.
                if (m_objContent.m_strWeight == "")
                {
                    if (m_blnQO)
                    {
                        // This weight label has no gap for a value, because no weight will follow.
                        p_objGrp.DrawString("Bp:" + m_objContent.m_strBloodPressure + " mmHg", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                        p_objGrp.DrawString("体重(Kg)：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 570, p_intPosY);
                    }
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                    {
                        p_objGrp.DrawString("Bp:" + m_objContent.m_strBloodPressure + " mmHg", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 400, p_intPosY);
                        // This label leaves a gap for the weight value printed at X+610 (646 -
                        // 36).
                        p_objGrp.DrawString("体重：    Kg", m_fotSmallFont, Brushes.Black, m_intRecBaseX + 570, p_intPosY);
                    }
                    // m_objContent is non-null here. Unlike the other vital-sign classes, an empty
                    // m_strWeightAll is not checked, so the context is loaded with whatever text
                    // it holds.
                    if (m_objContent != null)
                    {
                        if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                        {
                            m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strWeightAll, m_objContent == null ? "<root />" : m_objContent.m_strWeightXML, m_dtmFirstPrintTime, m_objContent != null);
                            base.m_mthAddSign2("体重：    Kg", m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                            m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strWeightAll, m_objContent == null ? "<root />" : m_objContent.m_strWeightXML);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_blnHaveMoreLine = false;
                        p_intPosY += 20;
                        return;
                    }
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    int intQO = 0;
                    if (!m_blnQO)
                        intQO = 1024;
                    // Like the other vital signs, the weight is printed in a 100-unit box without
                    // moving Y.
                    m_objPrintContext.m_mthPrintLine(100, m_intRecBaseX + 646 - 36 , p_intPosY + intQO, p_objGrp);
                }
                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
            }
        }
        private partial class clsPrintInPatientBodyChekcContentStatus : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Counts the lines printed. The first line is placed differently from the rest.
            /// </summary>
            private int m_intTimes = 0;

            /// <summary>
            /// Prints the physical examination text one line per call, then, after its last line,
            /// the picture if one is set.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // With no examination text, the section ends but still leaves a 25-unit gap.
                if (m_objContent == null || m_objContent.m_strMedical == "")
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY += 25;
                    return;
                }

                // Needs 80 units of room below Y within 1125. Otherwise the 500-unit jump is taken
                // and the call is retried: for example, Y 1050 needs 1130 and becomes 1550.
                if (p_intPosY + 80 > 1125)
                {
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    // An empty m_strMedicalAll ends the section with no gap. Otherwise a 25-unit
                    // gap is added before the text.
                    if (m_objContent != null)
                        if (m_objContent.m_strMedicalAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return;
                        }
                        else
                            p_intPosY += 25;
                    else
                    {
                        m_blnHaveMoreLine = false;
                        p_intPosY += 25;
                        return;
                    }

                    // m_objContent is non-null here, so the examination text and XML are the
                    // values passed.
                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strMedicalAll, m_objContent == null ? "<root />" : m_objContent.m_strMedicalXML, m_dtmFirstPrintTime, m_objContent != null);
                        base.m_mthAddSign2("体格检查内容：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strMedicalAll, m_objContent == null ? "<root />" : m_objContent.m_strMedicalXML);
                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                {
                    int intQO = 0;
                    if (!m_blnQO)
                        intQO = 1024;
                    // The first line gets width 720 starting at X plus the outer tool's
                    // m_intRecBaseX; later lines get width 750 from X.
                    if (m_intTimes == 0)
                        m_objPrintContext.m_mthPrintLine(720, m_intRecBaseX + clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX, p_intPosY + intQO, p_objGrp);
                    else
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + intQO, p_objGrp);
                    p_intPosY += 25; // LINE_WITH;
                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine() == true)
                    m_blnHaveMoreLine = true;
                else
                    m_blnHaveMoreLine = false;

                // Runs on the call that printed the last line. With a picture, Y backs up 20 and
                // m_mthPrintPic draws it and moves Y through its ref parameter; without one, a
                // 25-unit gap is added.
                if (m_blnHaveMoreLine == false)
                {
                    if (m_blnHasPrintPic)
                    {
                        p_intPosY -= 20;
                        m_mthPrintPic(p_objGrp, ref p_intPosY);
                    }
                    else
                        p_intPosY += 25;
                }
            }

            /// <summary>
            /// Also sets m_intCurrentPic back to 0, so picture printing starts again from the
            /// beginning.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnIsFirstPrint = true;
                m_blnHaveMoreLine = true;
                m_intCurrentPic = 0;
            }
        }
    }
}
