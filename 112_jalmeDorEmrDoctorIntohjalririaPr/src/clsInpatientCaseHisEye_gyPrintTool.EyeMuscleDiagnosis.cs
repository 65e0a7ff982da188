/*
 * Nested section printers for an inpatient eye case record draw a 13-row extraocular muscle
 * examination table, the confirmed diagnosis and the modified diagnosis onto a print Graphics.
 * Each inherits clsPrintInPatientCaseInfo and is driven by repeated m_mthPrintNextLine calls. Each
 * call takes the current vertical position by ref, draws what fits, advances it, and sets
 * m_blnHaveMoreLine to ask for another call. When a section would cross its bottom limit, it jumps
 * p_intPosY forward and requests another call instead of drawing. The diagnosis sections load
 * their rich text once, print it a line per call, then add the doctor's name, date and the
 * record's pictures; m_mthReset returns a section to its first-call state.
 */
namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Emr.PatientManage.Gui;
    using jalmeDor.Emr.ValueObject;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class clsInpatientCaseHisEye_gyPrintTool : infPrintRecord
    {
        private partial class clsPrintEyeCheck : clsInpatientCaseHisEye_gyPrintTool.clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Rich-text context for this section; here it is only rewound by m_mthReset so a new
            /// print run starts from its first line.
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Pen m_pens = new Pen(Color.Black);
            /// <summary>
            /// First-call flags, both start true so the first m_mthPrintNextLine of a run is
            /// treated as a fresh start.
            /// </summary>
            private bool m_blnIsFirstOutPrint = true;
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// 本次要打印的表格行(0 为标题行)
            /// </summary>
            private int i = 0;

            /// <summary>
            /// Prepares the section for a new print run: rewinds the text context and sets
            /// m_blnHaveMoreLine so the caller will ask this section to print again.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// Prints the extraocular muscle examination as a fixed grid: a title row, a header row
        /// naming the left and right eye columns, and eleven measurement rows whose left and right
        /// values come from m_objContent.
        /// </summary>
        private class clsPrintEyeOutCheck : clsInpatientCaseHisEye_gyPrintTool.clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Rich-text context kept only so m_mthReset can rewind it; the table itself is drawn
            /// directly with DrawString and DrawLine.
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Pen m_pens = new Pen(Color.Black);
            /// <summary>
            /// Both flags are set back to true at the end of every call, so they only guard the
            /// table against being drawn with a missing content object.
            /// </summary>
            private bool m_blnIsFirstOutPrint = true;
            private bool m_blnIsFirstPrint = true;
            private int intStep;
            private int intStepJ;

            /// <summary>
            /// Draws the whole table in one call or none. If the table would cross y = 1004 it only
            /// moves p_intPosY on and asks for another call; otherwise it draws all 13 rows, adding
            /// 325 to p_intPosY, and reports that the section is finished.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Default is finished; only the does-not-fit branch turns it back on.
                this.m_blnHaveMoreLine = false;
                // Column edges of the grid: label column from 100 to 200, left-eye values from 200
                // to 450, right-eye values from 450 to 700, with 700 also the right border.
                float x = 100f;
                float num2 = 200f;
                float num3 = 450f;
                float num4 = 700f;
                // Fit test against a bottom limit of 1004 (0x3ec). Example: p_intPosY = 700 gives
                // 1000, so the table is drawn; p_intPosY = 705 gives 1005, so drawing is deferred.
                if ((p_intPosY + 300) > 0x3ec)
                {
                    // Pushes the position 300 past the limit and requests another call, so the
                    // table is drawn on a later call where it fits rather than being split.
                    p_intPosY += 300;
                    this.m_blnHaveMoreLine = true;
                    this.m_blnIsFirstOutPrint = true;
                }
                else
                {
                    // With no content object nothing is drawn, but the code below still marks the
                    // section finished so printing moves on.
                    if ((this.m_blnIsFirstPrint && this.m_blnIsFirstOutPrint) && (base.m_objContent != null))
                    {
                        int num5;
                        if ((p_intPosY + 300) > 0x3ec)
                        {
                            float num11 = 0f;
                            num11 = ((0x3ec - p_intPosY) / 0x19);
                            string[] strArray = new string[2];
                            char[] separator = new char[] { '.' };
                            strArray = num11.ToString().Split(separator);
                            num5 = 0;
                            num5 = (int.Parse(strArray[0]) + 1) * 0x19;
                            p_objGrp.DrawLine(this.m_pens, x, (float) (p_intPosY + 0x19), x, (float) (num5 + p_intPosY));
                            p_objGrp.DrawLine(this.m_pens, num2, (float) (p_intPosY + 0x19), num2, (float) (num5 + p_intPosY));
                            p_objGrp.DrawLine(this.m_pens, num3, (float) (p_intPosY + 0x19), num3, (float) (num5 + p_intPosY));
                            p_objGrp.DrawLine(this.m_pens, num4, (float) (p_intPosY + 0x19), num4, (float) (num5 + p_intPosY));
                        }
                        else
                        {
                            // Four vertical lines from 25 below the start to 325 below it (0x145),
                            // covering the 12 rows under the title; the title row itself gets no
                            // side borders. Example: start 600 gives lines from 625 to 925.
                            p_objGrp.DrawLine(this.m_pens, x, (float) (p_intPosY + 0x19), x, (float) (p_intPosY + 0x145));
                            p_objGrp.DrawLine(this.m_pens, num2, (float) (p_intPosY + 0x19), num2, (float) (p_intPosY + 0x145));
                            p_objGrp.DrawLine(this.m_pens, num3, (float) (p_intPosY + 0x19), num3, (float) (p_intPosY + 0x145));
                            p_objGrp.DrawLine(this.m_pens, num4, (float) (p_intPosY + 0x19), num4, (float) (p_intPosY + 0x145));
                        }
                        // Thirteen rows, 0 to 12, each 25 (0x19) high; every branch draws its text
                        // 3 below the row top, advances p_intPosY by 25 and rules a horizontal
                        // line under the row, so the loop adds 325 in total.
                        for (num5 = 0; num5 <= 12; num5++)
                        {
                            string str;
                            string str2;
                            string str3;
                            string str4;
                            if (num5 == 0)
                            {
                                // Title row, text placed at x = 320 in the middle of the 100 to
                                // 700 span; the rule under it closes the top of the grid.
                                p_objGrp.DrawString("眼外肌检查", p_fntNormalText, Brushes.Black, (float) 320f, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                            else if (num5 == 1)
                            {
                                // Header row: the left and right eye captions sit 115 into their
                                // 250-wide value columns.
                                p_objGrp.DrawString("斜视度", p_fntNormalText, Brushes.Black, (float) (x + 30f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString("左眼", p_fntNormalText, Brushes.Black, (float) (num2 + 115f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString("右眼", p_fntNormalText, Brushes.Black, (float) (num3 + 115f), (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                            else if (num5 == 2)
                            {
                                // Null values are replaced by an empty string before drawing in
                                // this row.
                                str = base.m_objContent.m_strJIAOMYGLEFT ?? "";
                                str2 = base.m_objContent.m_strJIAOMYGRIGHT ?? "";
                                p_objGrp.DrawString("角膜映光", p_fntNormalText, Brushes.Black, (float) (x + 30f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str, p_fntNormalText, Brushes.Black, num2, (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str2, p_fntNormalText, Brushes.Black, num3, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                            else if (num5 == 3)
                            {
                                // Vision values are prefixed with a fixed caption; C# string
                                // concatenation treats a null value as empty, so a missing value
                                // prints the caption alone.
                                str3 = base.m_objContent.m_strSHILLEFT21;
                                str4 = base.m_objContent.m_strSHILRIGHT21;
                                p_objGrp.DrawString("视力", p_fntNormalText, Brushes.Black, (float) (x + 30f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString("矫正：" + str3, p_fntNormalText, Brushes.Black, num2, (float) (p_intPosY + 3));
                                p_objGrp.DrawString("矫正：" + str4, p_fntNormalText, Brushes.Black, num3, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                            else if (num5 == 4)
                            {
                                str = base.m_objContent.m_strSANLJYLEFT ?? "";
                                str2 = base.m_objContent.m_strSANLJYRIGHT ?? "";
                                // The label 三棱镜 spans rows 4 and 5 as a vertical stack: 三 at the
                                // row top and 棱 18 lower in this row, 镜 10 into the next row, all
                                // at x + 20, while the far and near sub-labels sit at x + 70.
                                p_objGrp.DrawString("三", p_fntNormalText, Brushes.Black, (float) (x + 20f), (float) p_intPosY);
                                p_objGrp.DrawString("棱", p_fntNormalText, Brushes.Black, (float) (x + 20f), (float) (p_intPosY + 0x12));
                                p_objGrp.DrawString("远", p_fntNormalText, Brushes.Black, (float) (x + 70f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str, p_fntNormalText, Brushes.Black, num2, (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str2, p_fntNormalText, Brushes.Black, num3, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                // This row's bottom rule starts at x + 50 instead of x, leaving
                                // the merged label cell open across rows 4 and 5.
                                p_objGrp.DrawLine(this.m_pens, x + 50f, (float) p_intPosY, num4, (float) p_intPosY);
                                // Vertical divider at x + 50 running from the top of row 4 to the
                                // bottom of row 5 (p_intPosY - 25 to p_intPosY + 25 after the
                                // advance), separating the merged label from the far and near
                                // sub-labels.
                                p_objGrp.DrawLine(this.m_pens, x + 50f, (float) (p_intPosY - 0x19), x + 50f, (float) (p_intPosY + 0x19));
                            }
                            else if (num5 == 5)
                            {
                                // Row 5 is the near half of the merged cell; its bottom rule spans
                                // the full width and so closes the merged cell.
                                str = base.m_objContent.m_strSANLJJLEFT ?? "";
                                str2 = base.m_objContent.m_strSANLJJRIGHT ?? "";
                                p_objGrp.DrawString("镜", p_fntNormalText, Brushes.Black, (float) (x + 20f), (float) (p_intPosY + 10));
                                p_objGrp.DrawString("近", p_fntNormalText, Brushes.Black, (float) (x + 70f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str, p_fntNormalText, Brushes.Black, num2, (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str2, p_fntNormalText, Brushes.Black, num3, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                            else if (num5 == 6)
                            {
                                // From this row on, field values are passed to DrawString as read,
                                // without the empty-string substitution used in rows 2, 4 and 5.
                                str = base.m_objContent.m_strTONGSJLEFT;
                                str2 = base.m_objContent.m_strTONGSJRIGHT;
                                p_objGrp.DrawString("同视机", p_fntNormalText, Brushes.Black, (float) (x + 30f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str, p_fntNormalText, Brushes.Black, num2, (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str2, p_fntNormalText, Brushes.Black, num3, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                            else if (num5 == 7)
                            {
                                str = base.m_objContent.m_strQUGDLEFT;
                                str2 = base.m_objContent.m_strQUGDRIGHT;
                                p_objGrp.DrawString("屈光度", p_fntNormalText, Brushes.Black, (float) (x + 30f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str, p_fntNormalText, Brushes.Black, num2, (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str2, p_fntNormalText, Brushes.Black, num3, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                            else if (num5 == 8)
                            {
                                str = base.m_objContent.m_strGUSXZLEFT;
                                str2 = base.m_objContent.m_strGUSXZRIGHT;
                                p_objGrp.DrawString("固视性质", p_fntNormalText, Brushes.Black, (float) (x + 30f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str, p_fntNormalText, Brushes.Black, num2, (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str2, p_fntNormalText, Brushes.Black, num3, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                            else if (num5 == 9)
                            {
                                str = base.m_objContent.m_strZHUDYLEFT;
                                str2 = base.m_objContent.m_strZHUDYRIGHT;
                                p_objGrp.DrawString("主导眼", p_fntNormalText, Brushes.Black, (float) (x + 30f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str, p_fntNormalText, Brushes.Black, num2, (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str2, p_fntNormalText, Brushes.Black, num3, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                            else if (num5 == 10)
                            {
                                str = base.m_objContent.m_strBIXZLEFT;
                                str2 = base.m_objContent.m_strBIXZRIGHT;
                                p_objGrp.DrawString("毕肖征", p_fntNormalText, Brushes.Black, (float) (x + 30f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str, p_fntNormalText, Brushes.Black, num2, (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str2, p_fntNormalText, Brushes.Black, num3, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                            else if (num5 == 11)
                            {
                                str = base.m_objContent.m_strXIANZJLEFT;
                                str2 = base.m_objContent.m_strXIANZJRIGHT;
                                p_objGrp.DrawString("线状镜", p_fntNormalText, Brushes.Black, (float) (x + 30f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str, p_fntNormalText, Brushes.Black, num2, (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str2, p_fntNormalText, Brushes.Black, num3, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                            else if (num5 == 12)
                            {
                                str = base.m_objContent.m_strACALEFT;
                                str2 = base.m_objContent.m_strACARIGHT;
                                // Last row; after its rule p_intPosY sits 325 below where the
                                // table started, matching the end of the vertical lines drawn
                                // above.
                                p_objGrp.DrawString("AC/A", p_fntNormalText, Brushes.Black, (float) (x + 30f), (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str, p_fntNormalText, Brushes.Black, num2, (float) (p_intPosY + 3));
                                p_objGrp.DrawString(str2, p_fntNormalText, Brushes.Black, num3, (float) (p_intPosY + 3));
                                p_intPosY += 0x19;
                                p_objGrp.DrawLine(this.m_pens, x, (float) p_intPosY, num4, (float) p_intPosY);
                            }
                        }
                    }
                    // Marks the section finished and restores both flags, whether the table was
                    // drawn or skipped for missing content.
                    this.m_blnHaveMoreLine = false;
                    this.m_blnIsFirstOutPrint = true;
                    this.m_blnIsFirstPrint = true;
                }
            }

            /// <summary>
            /// Rewinds the unused text context and sets m_blnHaveMoreLine so the table is drawn
            /// again in the next print run.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// Prints the confirmed diagnosis: a label, the diagnosis rich text one line per call, then
        /// the diagnosing doctor's name and date, then the record's pictures.
        /// </summary>
        private class clsPringNorDiagnose : clsInpatientCaseHisEye_gyPrintTool.clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Holds the diagnosis text once loaded on the first call; m_BlnHaveNextLine and
            /// m_mthPrintLine read from it line by line.
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            /// <summary>
            /// 12-point font used for the label and the doctor's name; the date uses the caller's
            /// p_fntNormalText.
            /// </summary>
            private Font m_fotSmallFont = new Font("SimSun", 12f);
            /// <summary>
            /// m_blnIsFirstPrint guards the one-time label and text load; m_blnIsFirstPrintPSign
            /// guards the one-time signature block; m_intTimes counts the text lines printed in
            /// this run.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            private bool m_blnIsFirstPrintPSign = true;
            private int m_intTimes;

            /// <summary>
            /// Each call draws at most the label, one text line and the signature block, then sets
            /// m_blnHaveMoreLine from whether text remains. When the bottom limit of 1121 (0x461)
            /// would be crossed it jumps p_intPosY by 500 and requests another call.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // No content or an empty m_strDiagnoseOK means the section prints nothing, not
                // even its label.
                if ((base.m_objContent == null) || string.IsNullOrEmpty(base.m_objContent.m_strDiagnoseOK))
                {
                    this.m_blnHaveMoreLine = false;
                }
                else if ((p_intPosY + 80) > 0x461)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                }
                else
                {
                    // Runs once per print run: draws the label 25 lower than the current position
                    // and loads the text into the context.
                    if (this.m_blnIsFirstPrint)
                    {
                        // This hjalriria gets the "确认诊断：" label. Every other hjalriria gets "诊断："
                        // with the same placement rules.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BrivaVelHjalriria)
                        {
                            p_intPosY += 0x19;
                            // Setting 3031, looked up per m_strHJALRIRIAID_CHR, chooses the label
                            // position: "1" puts it at base + 360, any other value at base - 10.
                            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            {
                                p_objGrp.DrawString("确认诊断：", this.m_fotSmallFont, Brushes.Black, (float) (this.m_intRecBaseX + 360), (float) p_intPosY);
                            }
                            else
                            {
                                p_objGrp.DrawString("确认诊断：", this.m_fotSmallFont, Brushes.Black, (float) (this.m_intRecBaseX - 10), (float) p_intPosY);
                            }
                            if (base.m_objContent != null)
                            {
                                if ((base.m_objContent.m_strDiagnoseOK.Length == 0) && (base.m_objPrintInfo.m_objPicValueArr == null))
                                {
                                    this.m_blnHaveMoreLine = false;
                                    return;
                                }
                            }
                            else
                            {
                                this.m_blnHaveMoreLine = false;
                                return;
                            }
                            // With m_blnIsPrintMark set, the text is loaded with changes made
                            // before the first print time kept visible, and the users who modified
                            // it are registered as signatures under this label; otherwise the
                            // final text is loaded with no change marks.
                            if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark)
                            {
                                this.m_objPrintContext.m_mthSetContextWithCorrectBefore((base.m_objContent == null) ? "" : base.m_objContent.m_strDiagnoseOK, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strDiagnosetxtXML, this.m_dtmFirstPrintTime, base.m_objContent != null);
                                base.m_mthAddSign2("确认诊断：", this.m_objPrintContext.m_ObjModifyUserArr);
                            }
                            else
                            {
                                this.m_objPrintContext.m_mthSetContextWithAllCorrect((base.m_objContent == null) ? "" : base.m_objContent.m_strDiagnoseOK, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strDiagnosetxtXML);
                            }
                            // Prevents the label from being drawn and the text from being loaded
                            // again on later calls of the same run.
                            this.m_blnIsFirstPrint = false;
                        }
                        else
                        {
                            p_intPosY += 0x19;
                            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            {
                                p_objGrp.DrawString("诊断：", this.m_fotSmallFont, Brushes.Black, (float) (this.m_intRecBaseX + 360), (float) p_intPosY);
                            }
                            else
                            {
                                p_objGrp.DrawString("诊断：", this.m_fotSmallFont, Brushes.Black, (float) (this.m_intRecBaseX - 10), (float) p_intPosY);
                            }
                            if (base.m_objContent != null)
                            {
                                if ((base.m_objContent.m_strDiagnoseOK.Length == 0) && (base.m_objPrintInfo.m_objPicValueArr == null))
                                {
                                    this.m_blnHaveMoreLine = false;
                                    return;
                                }
                            }
                            else
                            {
                                this.m_blnHaveMoreLine = false;
                                return;
                            }
                            if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark)
                            {
                                this.m_objPrintContext.m_mthSetContextWithCorrectBefore((base.m_objContent == null) ? "" : base.m_objContent.m_strDiagnoseOK, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strDiagnosetxtXML, this.m_dtmFirstPrintTime, base.m_objContent != null);
                                base.m_mthAddSign2("诊断：", this.m_objPrintContext.m_ObjModifyUserArr);
                            }
                            else
                            {
                                this.m_objPrintContext.m_mthSetContextWithAllCorrect((base.m_objContent == null) ? "" : base.m_objContent.m_strDiagnoseOK, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strDiagnosetxtXML);
                            }
                            this.m_blnIsFirstPrint = false;
                        }
                    }
                    // Prints one line of the loaded text per call, using the width and start
                    // described below.
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        // Text width and start depend on the hjalriria and setting 3031. This
                        // hjalriria prints 257 units wide from base + 430, or 627 wide from base +
                        // 60. Others print 287 wide from base + 400, or 657 wide from base plus
                        // the outer class's m_intRecBaseX.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BrivaVelHjalriria)
                        {
                            if (this.m_intTimes == 0)
                            {
                                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                                {
                                    // Width 257 (0x101) starting at base + 430 when setting 3031
                                    // is "1"; else width 627 (0x273) starting at base + 60.
                                    this.m_objPrintContext.m_mthPrintLine(0x101, this.m_intRecBaseX + 430, p_intPosY, p_objGrp);
                                }
                                else
                                {
                                    this.m_objPrintContext.m_mthPrintLine(0x273, this.m_intRecBaseX + 60, p_intPosY, p_objGrp);
                                }
                            }
                            else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            {
                                this.m_objPrintContext.m_mthPrintLine(0x101, this.m_intRecBaseX + 430, p_intPosY, p_objGrp);
                            }
                            else
                            {
                                this.m_objPrintContext.m_mthPrintLine(0x273, this.m_intRecBaseX + 60, p_intPosY, p_objGrp);
                            }
                            // Each text line takes 25 units; m_intTimes counts the lines printed.
                            p_intPosY += 0x19;
                            this.m_intTimes++;
                        }
                        else
                        {
                            if (this.m_intTimes == 0)
                            {
                                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                                {
                                    // Width 287 (0x11f) from base + 400 when setting 3031 is "1";
                                    // else width 657 (0x291) from this section's base plus the
                                    // outer class's m_intRecBaseX.
                                    this.m_objPrintContext.m_mthPrintLine(0x11f, this.m_intRecBaseX + 400, p_intPosY, p_objGrp);
                                }
                                else
                                {
                                    this.m_objPrintContext.m_mthPrintLine(0x291, this.m_intRecBaseX + clsInpatientCaseHisEye_gyPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                                }
                            }
                            else if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            {
                                this.m_objPrintContext.m_mthPrintLine(0x11f, this.m_intRecBaseX + 400, p_intPosY, p_objGrp);
                            }
                            else
                            {
                                this.m_objPrintContext.m_mthPrintLine(0x291, this.m_intRecBaseX + clsInpatientCaseHisEye_gyPrintTool.m_intRecBaseX, p_intPosY, p_objGrp);
                            }
                            p_intPosY += 0x19;
                            this.m_intTimes++;
                        }
                    }
                    // Once the text is used up, the signature block follows in the same call if it
                    // fits.
                    if (!this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        // Separate fit check with the same 80-unit reserve so the name and date
                        // are not drawn below the limit; the text is already finished, so the next
                        // call goes straight to this block.
                        if ((p_intPosY + 80) > 0x461)
                        {
                            this.m_blnHaveMoreLine = true;
                            p_intPosY += 500;
                            return;
                        }
                        string str = "";
                        // The signature block is drawn only once per run.
                        if (this.m_blnIsFirstPrintPSign)
                        {
                            if (((clsBaseCaseHistoryInfo) base.m_objContent).objSignerArr != null)
                            {
                                // Collects the rank-and-name string of every signer bound to the
                                // control "m_txtDiagnosedoc" with an employee set; several matches
                                // are joined with no separator.
                                for (int i = 0; i < ((clsBaseCaseHistoryInfo) base.m_objContent).objSignerArr.Length; i++)
                                {
                                    if ((((clsBaseCaseHistoryInfo) base.m_objContent).objSignerArr[i].controlName.ToString().Trim() == "m_txtDiagnosedoc") && (((clsBaseCaseHistoryInfo) base.m_objContent).objSignerArr[i].objEmployee != null))
                                    {
                                        str = str + ((clsBaseCaseHistoryInfo) base.m_objContent).objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                    }
                                }
                                // If no signer matched, falls back to looking up m_strDiagnoseDoc
                                // by employee number and uses that employee's last name, or an
                                // empty string if none is returned.
                                if (string.IsNullOrEmpty(str) && !string.IsNullOrEmpty(base.m_objContent.m_strDiagnoseDoc))
                                {
                                    clsEmrEmployeeBase_VO clsemremployeebase_vo = null;
                                    new clsEmrPublicMethod().m_lngGetEmpByNO(base.m_objContent.m_strDiagnoseDoc, ref clsemremployeebase_vo);
                                    str = clsemremployeebase_vo == null ? "" : clsemremployeebase_vo.m_strLASTNAME_VCHR;
                                }
                            }
                            else
                            {
                                // Without a signer array the doctor is looked up by
                                // m_strDiagnoseDoc directly, with the same last-name result.
                                clsEmrEmployeeBase_VO clsemremployeebase_vo2 = null;
                                new clsEmrPublicMethod().m_lngGetEmpByNO(base.m_objContent.m_strDiagnoseDoc, ref clsemremployeebase_vo2);
                                str = (clsemremployeebase_vo2 == null) ? "" : clsemremployeebase_vo2.m_strLASTNAME_VCHR;
                            }
                            if (!string.IsNullOrEmpty(str))
                            {
                                // Name at base + 380 on the current line, with the diagnosis date
                                // 20 below it in the normal font; nothing is drawn when no name
                                // was found.
                                p_objGrp.DrawString(str, this.m_fotSmallFont, Brushes.Black, (float) (this.m_intRecBaseX + 380), (float) p_intPosY);
                                if (!string.IsNullOrEmpty(base.m_objContent.m_dtDiagnoseDate.ToString()))
                                {
                                    p_objGrp.DrawString(base.m_objContent.m_dtDiagnoseDate.ToString(), p_fntNormalText, Brushes.Black, (float) (this.m_intRecBaseX + 380), (float) (p_intPosY + 20));
                                }
                            }
                            this.m_blnIsFirstPrintPSign = false;
                            // Reserves 60 units for the signature block whether or not a name was
                            // drawn.
                            p_intPosY += 60;
                        }
                    }
                    // Finished only when the context has no text line left; a pending signature
                    // block does not by itself keep the section going.
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        this.m_blnHaveMoreLine = true;
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                    }
                    if (!this.m_blnHaveMoreLine)
                    {
                        // m_blnHasPrintPic is read through the type name, so it is static and
                        // shared by every section printer. If pictures were already printed the
                        // position moves 20 back up; otherwise this section prints them through
                        // the base class.
                        if (clsInpatientCaseHisEye_gyPrintTool.clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                        {
                            p_intPosY -= 20;
                        }
                        else
                        {
                            base.m_mthPrintPic(p_objGrp, ref p_intPosY);
                        }
                    }
                }
            }

            /// <summary>
            /// Restores every per-run field so a new print run draws the label, reloads the text
            /// and signature, and restarts pictures from the first (m_intCurrentPic = 0).
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrintPSign = true;
                this.m_intTimes = 0;
                this.m_intCurrentPic = 0;
            }
        }

        /// <summary>
        /// Same flow for the modified diagnosis: label "修正诊断：", text from m_strModifyDiagnoseAll
        /// and m_strModifyDiagnoseXML, signer control "m_txtModifyDiagnoseDoctor" and date
        /// m_datModifyDiagnose. Unlike the confirmed diagnosis, the layout does not vary by
        /// hjalriria.
        /// </summary>
        private class clsPringModDiagnose : clsInpatientCaseHisEye_gyPrintTool.clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private Font m_fotSmallFont = new Font("SimSun", 12f);
            private bool m_blnIsFirstPrint = true;
            private bool m_blnIsFirstPrintPSign = true;
            private int m_intTimes;

            /// <summary>
            /// Same call protocol as the confirmed diagnosis: the label and text load happen on the
            /// first call, then one line per call, then the signature block and pictures. The
            /// bottom limit is 1121 with an 80-unit reserve and a 500-unit jump when the section
            /// does not fit.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Nothing is printed when there is no content or m_strModifyDiagnoseAll is empty.
                if ((base.m_objContent == null) || string.IsNullOrEmpty(base.m_objContent.m_strModifyDiagnoseAll))
                {
                    this.m_blnHaveMoreLine = false;
                }
                else if ((p_intPosY + 80) > 0x461)
                {
                    this.m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                }
                else
                {
                    if (this.m_blnIsFirstPrint)
                    {
                        p_intPosY += 0x19;
                        // With setting 3031 equal to "1" the label sits at base + 320, 40 left of
                        // the confirmed-diagnosis label; otherwise at base - 10.
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                        {
                            p_objGrp.DrawString("修正诊断：", this.m_fotSmallFont, Brushes.Black, (float) (this.m_intRecBaseX + 320), (float) p_intPosY);
                        }
                        else
                        {
                            p_objGrp.DrawString("修正诊断：", this.m_fotSmallFont, Brushes.Black, (float) (this.m_intRecBaseX - 10), (float) p_intPosY);
                        }
                        if (base.m_objContent != null)
                        {
                            if ((base.m_objContent.m_strModifyDiagnoseAll.Length == 0) && (base.m_objPrintInfo.m_objPicValueArr == null))
                            {
                                this.m_blnHaveMoreLine = false;
                                return;
                            }
                        }
                        else
                        {
                            this.m_blnHaveMoreLine = false;
                            return;
                        }
                        // Marked mode keeps earlier changes visible and registers the modifying
                        // users under the "修正诊断：" label; unmarked mode loads only the final text.
                        if (clsInpatientCaseHisEye_gyPrintTool.m_blnIsPrintMark)
                        {
                            this.m_objPrintContext.m_mthSetContextWithCorrectBefore((base.m_objContent == null) ? "" : base.m_objContent.m_strModifyDiagnoseAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strModifyDiagnoseXML, this.m_dtmFirstPrintTime, base.m_objContent != null);
                            base.m_mthAddSign2("修正诊断：", this.m_objPrintContext.m_ObjModifyUserArr);
                        }
                        else
                        {
                            this.m_objPrintContext.m_mthSetContextWithAllCorrect((base.m_objContent == null) ? "" : base.m_objContent.m_strModifyDiagnoseAll, (base.m_objContent == null) ? "<root />" : base.m_objContent.m_strModifyDiagnoseXML);
                        }
                        this.m_blnIsFirstPrint = false;
                    }
                    // One line per call: width 292 (0x124) from base + 400 when setting 3031 is
                    // "1", else width 622 (0x26e) from base + 70; each line takes 25 units.
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3031", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                        {
                            this.m_objPrintContext.m_mthPrintLine(0x124, this.m_intRecBaseX + 400, p_intPosY, p_objGrp);
                        }
                        else
                        {
                            this.m_objPrintContext.m_mthPrintLine(0x26e, this.m_intRecBaseX + 70, p_intPosY, p_objGrp);
                        }
                        p_intPosY += 0x19;
                        this.m_intTimes++;
                    }
                    string str = "";
                    if (!this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        // Same 80-unit reserve before the signature block; when it does not fit,
                        // the position jumps 500 and the block is drawn on a later call.
                        if ((p_intPosY + 80) > 0x461)
                        {
                            this.m_blnHaveMoreLine = true;
                            p_intPosY += 500;
                            return;
                        }
                        if (this.m_blnIsFirstPrintPSign)
                        {
                            if (((clsBaseCaseHistoryInfo) base.m_objContent).objSignerArr != null)
                            {
                                for (int i = 0; i < ((clsBaseCaseHistoryInfo) base.m_objContent).objSignerArr.Length; i++)
                                {
                                    // Collects names of signers bound to
                                    // "m_txtModifyDiagnoseDoctor" with an employee set, joined
                                    // with no separator.
                                    if ((((clsBaseCaseHistoryInfo) base.m_objContent).objSignerArr[i].controlName.ToString().Trim() == "m_txtModifyDiagnoseDoctor") && (((clsBaseCaseHistoryInfo) base.m_objContent).objSignerArr[i].objEmployee != null))
                                    {
                                        str = str + ((clsBaseCaseHistoryInfo) base.m_objContent).objSignerArr[i].objEmployee.m_strGetTechnicalRankAndName;
                                    }
                                }
                                // Falls back to an employee lookup by m_strModifyDiagnoseDoctorID
                                // when no signer matched, using the last name or an empty string.
                                if (string.IsNullOrEmpty(str) && !string.IsNullOrEmpty(base.m_objContent.m_strModifyDiagnoseDoctorID))
                                {
                                    clsEmrEmployeeBase_VO clsemremployeebase_vo = null;
                                    new clsEmrPublicMethod().m_lngGetEmpByNO(base.m_objContent.m_strModifyDiagnoseDoctorID, ref clsemremployeebase_vo);
                                    str = clsemremployeebase_vo == null ? "" : clsemremployeebase_vo.m_strLASTNAME_VCHR;
                                }
                            }
                            else
                            {
                                clsEmrEmployeeBase_VO clsemremployeebase_vo2 = null;
                                new clsEmrPublicMethod().m_lngGetEmpByNO(base.m_objContent.m_strModifyDiagnoseDoctorID, ref clsemremployeebase_vo2);
                                str = (clsemremployeebase_vo2 == null) ? "" : clsemremployeebase_vo2.m_strLASTNAME_VCHR;
                            }
                            if (!string.IsNullOrEmpty(str))
                            {
                                // Name at base + 380 with m_datModifyDiagnose 20 below it; 60
                                // units are then reserved even when no name was drawn.
                                p_objGrp.DrawString(str, this.m_fotSmallFont, Brushes.Black, (float) (this.m_intRecBaseX + 380), (float) p_intPosY);
                                if (!string.IsNullOrEmpty(base.m_objContent.m_datModifyDiagnose.ToString()))
                                {
                                    p_objGrp.DrawString(base.m_objContent.m_datModifyDiagnose.ToString(), p_fntNormalText, Brushes.Black, (float) (this.m_intRecBaseX + 380), (float) (p_intPosY + 20));
                                }
                            }
                            this.m_blnIsFirstPrintPSign = false;
                            p_intPosY += 60;
                        }
                    }
                    // The section is finished once the text context has no line left.
                    if (this.m_objPrintContext.m_BlnHaveNextLine())
                    {
                        this.m_blnHaveMoreLine = true;
                    }
                    else
                    {
                        this.m_blnHaveMoreLine = false;
                    }
                    if (!this.m_blnHaveMoreLine)
                    {
                        // The shared static m_blnHasPrintPic decides between moving 20 back up and
                        // printing the record's pictures from this section.
                        if (clsInpatientCaseHisEye_gyPrintTool.clsPrintInPatientCaseInfo.m_blnHasPrintPic)
                        {
                            p_intPosY -= 20;
                        }
                        else
                        {
                            base.m_mthPrintPic(p_objGrp, ref p_intPosY);
                        }
                    }
                }
            }

            /// <summary>
            /// Clears all per-run state, including the picture index, so the next print run starts
            /// again from the label.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_blnIsFirstPrintPSign = true;
                this.m_intTimes = 0;
                this.m_intCurrentPic = 0;
            }
        }

        private partial class clsPringAddDiagnose : clsInpatientCaseHisEye_gyPrintTool.clsPrintInPatientCaseInfo
        {
        }
    }
}
