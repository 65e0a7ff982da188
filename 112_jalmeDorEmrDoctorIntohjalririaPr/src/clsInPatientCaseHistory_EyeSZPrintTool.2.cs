/*
 * Prints the pages of an inpatient admission record: a fixed block of patient details, then a
 * series of free-text history sections. Each part is a nested printer class derived from
 * clsPrintLineBase. A caller calls m_mthPrintNextLine repeatedly and passes the current vertical
 * position by reference. Each call draws what it handles, moves that position on, and sets
 * m_blnHaveMoreLine to say whether another call is needed. m_mthReset, where a class defines it,
 * rewinds that part so it can print again. The abstract base adds m_mthPrintPic, which lays stored
 * images out in rows and keeps m_intCurrentPic so that it can resume after a row wrap.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Ana.Print.Tool;
using System.Drawing;
using jalmeDor.Emr.ValueObject;
using System.IO;
using jalmeDor.Base.Control;


namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    public partial class clsInPatientCaseHistory_EyeSZPrintTool : infPrintRecord
    {
        private abstract partial class clsPrintInPatientCaseInfo : clsPrintLineBase
        {
            protected int m_intRecBaseX = 20;
            /// <summary>
            /// Anchor for the header block. Most header fields use it minus 70 (x = 80) for the
            /// left column and minus 70 plus 300 (x = 380) for the right column.
            /// </summary>
            protected int m_intPatientInfoX = 150;

            /// <summary>
            /// Places the images in m_objPicValueArr left to right, starting at m_intCurrentPic,
            /// and starts a new row when the next image would not fit. After each wrap it returns
            /// with m_blnHaveMoreLine set, so a further call carries on. m_blnHasPrintPic turns
            /// true once the final image has been reached.
            /// </summary>
            protected void m_mthPrintPic(Graphics p_objGrp,ref int p_intPosY)
            {
                // With no images the position moves back up 20 units instead of forward, the same
                // as the other exit below that draws nothing.
                if (m_objPrintInfo.m_objPicValueArr != null && m_objPrintInfo.m_objPicValueArr.Length > 0)
                {
                    // The row size comes from the first image only. The local width holds that
                    // image's intHeight and is used vertically. The local height holds its
                    // intWidth and is the horizontal room a following image is assumed to need.
                    int width = m_objPrintInfo.m_objPicValueArr[0].intHeight;
                    int height = m_objPrintInfo.m_objPicValueArr[0].intWidth;

                    // The bottom limit is 844. If the row would pass it, nothing is drawn,
                    // m_intCurrentPic is left unchanged and the position moves back up 20, so the
                    // next call starts again from the same image.
                    if (p_intPosY + width > 844)
                    {
                        p_intPosY = p_intPosY - 20;
                        return;
                    }

                    // The first image in each row starts at x 30, that is, the margin 20 plus a
                    // 10-unit inset.
                    int x = m_intRecBaseX + 10;

                    // Starts at m_intCurrentPic, so images placed before a wrap are not drawn a
                    // second time.
                    for (int i = m_intCurrentPic; i < m_objPrintInfo.m_objPicValueArr.Length; i++)
                    {
                        // Each image is decoded from its stored bytes into a Bitmap on every pass
                        // through the loop, even when m_blnQO stops it from being drawn.
                        MemoryStream stream = new MemoryStream(m_objPrintInfo.m_objPicValueArr[i].m_bytImage);
                        Image img = new Bitmap(stream);
                        // The image's top-left corner goes at the running x and the current
                        // p_intPosY; no scaling is applied.
                        if (m_blnQO)
                            p_objGrp.DrawImage(img, x, p_intPosY);

                        // Moves x past the image plus a 10-unit gap. Example: images 300 wide
                        // starting at x = 30. The first is drawn at 30 and x becomes 340; the
                        // second is drawn at 340 and x becomes 650.
                        x = x + m_objPrintInfo.m_objPicValueArr[i].intWidth + 10;

                        // Wraps when another image follows, the row still fits above 844, and the
                        // room left before 792 is narrower than height. Continuing the example
                        // with height 300: 792 - 650 = 142 < 300. With a third image waiting and
                        // p_intPosY at 500, the position moves to 500 + 220 = 720 and
                        // m_intCurrentPic becomes 2.
                        if ((i + 1 < m_objPrintInfo.m_objPicValueArr.Length && p_intPosY + width <= 844 && (792 - x) < height))
                        {
                            m_blnHaveMoreLine = true;
                            p_intPosY = p_intPosY + (width + 20);

                            x = m_intRecBaseX + 10;

                            m_intCurrentPic = i + 1;
                            return;
                        }

                        // Set when the final image is drawn, including when it is reached on a
                        // call after earlier wraps.
                        if (i + 1 == m_objPrintInfo.m_objPicValueArr.Length)
                        {
                            m_blnHasPrintPic = true;
                        }
                    }

                    // Reached only when the loop ends without a wrap. The last row adds its height
                    // plus a 5-unit gap.
                    p_intPosY = p_intPosY + (width + 5);
                }
                else
                    p_intPosY = p_intPosY - 20;
            }

        }

        /// <summary>
        /// Prints the fixed patient-information header in a single call: a title, then seven rows
        /// of labelled, underlined fields in two columns, spaced 25 units apart.
        /// </summary>
        private class clsPrintPatientFixInfo : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10));

            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Bold);
            private System.Drawing.Font m_fotFont = new System.Drawing.Font("SimSun", 16.0F, System.Drawing.FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular);


            /// <summary>
            /// Each call prints the whole block. Afterwards it reports no more lines and clears
            /// m_blnHasPrintPic.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Ignores the incoming position and always starts the header at y = 120. Rows fall
                // at 145, 170, 195, 220, 245, 270 and 295, and the position returned is 320.
                p_intPosY = 120;

                //创建矩形并设定其属性
                float x = m_intPatientInfoX + 60;
                float y = p_intPosY;
                float width = 60;
                float height = 50;
                RectangleF rect = new RectangleF(x, y, width, height);



                // Checked after the position has been set to 120, so a missing record still
                // returns 120 but draws nothing and reports no more lines.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }


                // The title uses the larger bold font at a fixed x of 230, which does not depend
                // on m_intPatientInfoX.
                if (m_blnQO)
                    p_objGrp.DrawString("        入 院 记 录        ", m_fotFont, Brushes.Black, 230,p_intPosY);

                // Every row adds 25. The underlines sit 14 units below each row's text.
                p_intPosY = p_intPosY + 25;


                // Pattern used for each field: the value is drawn first with leading spaces, then
                // the label is drawn at the same point so it fills the space. The underline runs
                // from just past the label to x 370 (80 + 290) in the left column, or to x 728 (80
                // + 648) in the right column.
                if (m_blnQO)
                    p_objGrp.DrawString("      "  + m_objPrintInfo.m_strPatientName, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("姓名：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                // Starts at 80 + 40 = 120 so that it begins after the short label.
                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 40, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);




                x = m_intPatientInfoX + 370;
                if (m_objPrintInfo.m_strBirthplace.Length > 14)
                    y = p_intPosY - 6 ;
                else
                    y = p_intPosY;
                width = 240;
                height = 50;
                rect = new RectangleF(x, y, width, height);

                // Birthplace is drawn at m_intPatientInfoX - 80 + 300 = 370, ten units left of the
                // other right-column fields at 380. Its underline starts at 80 + 360 = 440.
                if (m_blnQO)
                    p_objGrp.DrawString("        " + m_objPrintInfo.m_strBirthplace, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 80 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("出生地：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 80 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 360, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                

                p_intPosY = p_intPosY + 25;


                if (m_blnQO)
                    p_objGrp.DrawString("      " + m_objPrintInfo.m_strSex, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("性别：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 40, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);

                // The right-column fields in this and later rows start at 380, and their underline
                // start moves with the label width (420, 450, 480).
                if (m_blnQO)
                    p_objGrp.DrawString("      " + m_objPrintInfo.m_strOccupation, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("职业：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 340, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                

                p_intPosY = p_intPosY + 25;


                if (m_blnQO)
                    p_objGrp.DrawString((m_objPrintInfo == null ? "" : "      " + m_objPrintInfo.m_strAge), m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("年龄：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 40, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);


                // A missing or empty education value prints only two spaces, so the label sits
                // over a blank underline. The representor and credibility fields below handle
                // empty values the same way.
                if (m_blnQO) 
                    p_objGrp.DrawString((m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strEducation) ? "  " : "          " + m_objContent.m_strEducation)
                        , m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("文化程度：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 370, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                

                p_intPosY = p_intPosY + 25;




                if (m_blnQO)
                    p_objGrp.DrawString("      " + m_objPrintInfo.m_strMarried, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("婚否：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 40, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);


                // The date field is filled only when m_dtmInPatientDate is not DateTime.MinValue.
                // The text printed is m_dtmHISInPatientDate in yyyy-MM-dd HH:mm format. Otherwise
                // only the label and underline are drawn, which keeps the row layout the same.
                if (m_objPrintInfo.m_dtmInPatientDate != DateTime.MinValue)
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("          " + m_objPrintInfo.m_dtmHISInPatientDate.ToString("yyyy-MM-dd HH:mm  "), m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                    if (m_blnQO)
                        p_objGrp.DrawString("入院日期：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                    if (m_blnQO)
                        p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 370, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                }
                else
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("入院日期：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                    if (m_blnQO)
                        p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 370, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);
                }

                p_intPosY = p_intPosY + 25;



                if (m_blnQO)
                    p_objGrp.DrawString("      " + m_objPrintInfo.m_strNationality, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("民族：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 40, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);


                // m_datBLfx uses the same format. Its 14-space padding clears the wider label,
                // whose underline starts at 80 + 400 = 480.
                if (m_blnQO)
                    p_objGrp.DrawString("              " + m_objContent.m_datBLfx.ToString("yyyy-MM-dd HH:mm  "), m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("病史采集日期：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 400, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);


                p_intPosY = p_intPosY + 25;

                // The underline begins at 80 + 85 = 165 to leave room for this wider label.
                if (m_blnQO)
                    p_objGrp.DrawString((m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strRepresentor) ? "  " : "           " + m_objContent.m_strRepresentor), m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("病情陈述者：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 85, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);


                if (m_blnQO)
                    p_objGrp.DrawString("      " + m_objPrintInfo.m_strHomeAddress, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("地址：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 340, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);



                p_intPosY = p_intPosY + 25;


                if (m_blnQO)
                    p_objGrp.DrawString((m_objContent == null || string.IsNullOrEmpty(m_objContent.m_strCredibility) ? "  " : "           " + m_objContent.m_strCredibility), m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("可靠程度：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 75, p_intPosY + 14, m_intPatientInfoX - 70 + 290, p_intPosY + 14);


                if (m_blnQO)
                    p_objGrp.DrawString("          " + m_objPrintInfo.m_strHomePhone, m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawString("联系电话：", m_fotValueFont, Brushes.Black, m_intPatientInfoX - 70 + 300, p_intPosY);

                if (m_blnQO)
                    p_objGrp.DrawLine(new Pen(Brushes.Black), m_intPatientInfoX - 70 + 370, p_intPosY + 14, m_intPatientInfoX - 70 + 648, p_intPosY + 14);


                // The last row advance leaves the position at 320. m_blnHaveMoreLine is set false
                // because the whole block has been drawn.
                p_intPosY = p_intPosY + 25;
                m_blnHaveMoreLine = false;



                // Clears the flag that m_mthPrintPic sets when it reaches its final image.
                m_blnHasPrintPic = false;
            }

            /// <summary>
            /// Lets the header be drawn again on the next m_mthPrintNextLine call.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
            }
        }

        /// <summary>
        /// Prints the free-text section keyed on m_strMainDescription, one line per call, from a
        /// rich-text context. The section label is drawn before the first line.
        /// </summary>
        private class clsPrintInPatientCaseMain : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));

            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular);

            /// <summary>
            /// True until the first call has drawn the label and loaded the text; m_mthReset sets
            /// it back to true.
            /// </summary>
            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Number of lines already printed. Zero selects the indented first-line layout beside
            /// the label.
            /// </summary>
            private int intLine;

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {

                // A missing record or an empty m_strMainDescription skips the section completely,
                // label included.
                if (m_objContent == null || m_objContent.m_strMainDescription == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                // The label, the text loading and the m_mthAddSign2 call run once per pass: on the
                // first call after construction or after m_mthReset.
                if (m_blnIsFirstPrint)
                {
                    // x is this class's m_intRecBaseX plus the outer class's static m_intRecBaseX.
                    if (m_blnQO)
                        p_objGrp.DrawString("主诉：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX, p_intPosY);

                    // The entry test uses m_strMainDescription, but the text printed is
                    // m_strMainDescriptionAll. When that text is empty, only the label is printed
                    // and the section ends.
                    if (m_objContent != null && m_objContent.m_strMainDescriptionAll.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    } 

                    // Revision marking follows the static flag on
                    // clsInPatientCaseHistory_OBDATIXPrintTool, so one setting applies to every
                    // section.
                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        // Loads the text together with its XML and m_dtmFirstPrintTime.
                        // m_ObjModifyUserArr is read only after this load, when it is passed to
                        // m_mthAddSign2 with the section label.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strMainDescriptionAll,
                                                                           m_objContent == null ? "<root />" : m_objContent.m_strMainDescriptionXML,
                                                                           m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("主诉：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        // Without the mark flag, the same text and XML are loaded through
                        // m_mthSetContextWithAllCorrect, which takes no time argument and makes no
                        // m_mthAddSign2 call.
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strMainDescriptionAll,
                                                                        m_objContent == null ? "<root />" : m_objContent.m_strMainDescriptionXML);
                    }

                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // When m_blnQO is false, the line is still passed to the context, which moves
                    // it through the text. The line is positioned 1024 units below p_intPosY.
                    int add = 0;
                    if (!m_blnQO)
                        add = 1024;

                    // The first line starts 75 past the margin, at x 95, with width 675, so it
                    // clears the label. Later lines start at x 20 with width 750. Both end at x
                    // 770.
                    if (intLine == 0)
                    {
                        m_objPrintContext.m_mthPrintLine(675, m_intRecBaseX + 75, p_intPosY + add, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + add, p_objGrp);
                    }

                    // Exactly one line per call, each 25 units tall, so a section of n lines needs
                    // n calls.
                    p_intPosY = p_intPosY + (25);

                    intLine++;
                }

                // Checked after printing, so the flag turns false on the call that prints the last
                // line.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                    m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Rewinds the context and clears the counter and first-print flag, so the next pass
            /// redraws the label and the indented first line.
            /// </summary>
            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                intLine = 0;
            }
        }

        /// <summary>
        /// Same one-line-per-call section printer, keyed on m_strCurrentStatus, with a wider
        /// first-line indent for its longer label.
        /// </summary>
        private class clsPrintInPatientCaseCurrent : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));

            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular);

            private bool m_blnIsFirstPrint = true;

            private int intLine;
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // An empty m_strCurrentStatus skips the section. The text printed comes from
                // m_strCurrentStatusXAll and m_strCurrentStatusXML.
                if (m_objContent == null || m_objContent.m_strCurrentStatus == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("现病史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX, p_intPosY);

                    // An empty m_strCurrentStatusXAll leaves only the label on the page and ends
                    // the section.
                    if (m_objContent != null && m_objContent.m_strCurrentStatusXAll.Length == 0)
                    {
                        m_blnHaveMoreLine = false;
                        return;
                    } 

                    // Uses the same static mark flag as the previous section: either the dated
                    // load plus m_mthAddSign2, or the load with no time argument.
                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strCurrentStatusXAll,
                                                                           m_objContent == null ? "<root />" : m_objContent.m_strCurrentStatusXML,
                                                                           m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("现病史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strCurrentStatusXAll,
                                                                        m_objContent == null ? "<root />" : m_objContent.m_strCurrentStatusXML);
                    }

                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    int add = 0;
                    if (!m_blnQO)
                        add = 1024;

                    if (intLine == 0)
                    {
                        // The first line is indented 85, to x 105, with width 665. It ends at 770,
                        // like the continuation lines at 20 + 750.
                        m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 85, p_intPosY + add, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + add, p_objGrp);
                    }

                    // Each printed line advances the caller's position by 25, whether or not
                    // m_blnQO is set.
                    p_intPosY = p_intPosY + 25;

                    intLine++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                    m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_objPrintContext.m_mthRestartPrint();
                m_blnHaveMoreLine = true;
                m_blnIsFirstPrint = true;
                intLine = 0;
            }
        }

        /// <summary>
        /// Section printer keyed on m_strBeforetimeStatus. It counts printed lines in m_intTimes
        /// and otherwise follows the same steps as the sections above.
        /// </summary>
        private class clsPrintInPatientBeforetimeStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));

            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular);

            private bool m_blnIsFirstPrint = true;

            /// <summary>
            /// Zero until the first line is printed; while zero, the indented first-line layout is
            /// used.
            /// </summary>
            private int m_intTimes;
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null || m_objContent.m_strBeforetimeStatus == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("既往史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX, p_intPosY);

                    // As in the other sections, an empty m_strBeforetimeStatusAll ends the section
                    // just after its label.
                    if (m_objContent != null)
                    {
                        if (m_objContent.m_strBeforetimeStatusAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return ;
                        }                        
                    }

                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strBeforetimeStatusAll,
                                                                           m_objContent == null ? "<root />" : m_objContent.m_strBeforetimeStatusXML,
                                                                           m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("既往史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strBeforetimeStatusAll,
                                                                        m_objContent == null ? "<root />" : m_objContent.m_strBeforetimeStatusXML);
                    }

                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {


                    int add = 0;
                    if (!m_blnQO)
                        add = 1024;

                    if (m_intTimes == 0)
                    {
                        // 105 + 665 = 770, matching the continuation lines' 20 + 750.
                        m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 85, p_intPosY + add, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + add, p_objGrp);
                    }

                    p_intPosY = p_intPosY + 25;

                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                    m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Rewinds the context and clears m_intTimes, so the next pass starts again at the
            /// label.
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
        /// Section printer keyed on m_strOwnHistory. It prints m_strOwnHistoryAll with its XML in
        /// the same one-line-per-call way.
        /// </summary>
        private class clsPrintInPatientOwenStatus : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10.5f));

            private Font m_fotSmallFont = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Bold);
            private Font m_fotValueFont = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular);

            private bool m_blnIsFirstPrint = true;
            private int m_intTimes;
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null || m_objContent.m_strOwnHistory == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("个人史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX, p_intPosY);

                    if (m_objContent != null)
                    {
                        // The label has already been drawn when this check stops the section, so
                        // an empty m_strOwnHistoryAll prints the label alone.
                        if (m_objContent.m_strOwnHistoryAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return ;
                        }                       
                    } 

                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strOwnHistoryAll,
                                                                           m_objContent == null ? "<root />" : m_objContent.m_strOwnHistoryXML,
                                                                           m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("个人史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strOwnHistoryAll,
                                                                        m_objContent == null ? "<root />" : m_objContent.m_strOwnHistoryXML);
                    }

                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    int add = 0;
                    if (!m_blnQO)
                        add = 1024;

                    if (m_intTimes == 0)
                    {
                        // The same first-line indent of 85 and width of 665 as the current-status
                        // section.
                        m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 85, p_intPosY + add, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + add, p_objGrp);
                    }

                    p_intPosY = p_intPosY + 25;

                    m_intTimes++;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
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

        private partial class clsPrintInPatientMarriageStatus : clsPrintInPatientCaseInfo
        {
            private int m_intTimes;
            /// <summary>
            /// Prints the section keyed on m_strMarriageHistory. It uses the same first-call setup
            /// and one-line-per-call loop as the sections above and counts lines in m_intTimes.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (m_objContent == null || m_objContent.m_strMarriageHistory == "")
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                if (m_blnIsFirstPrint)
                {
                    if (m_blnQO)
                        p_objGrp.DrawString("婚姻史：", m_fotSmallFont, Brushes.Black, m_intRecBaseX + clsInPatientCaseHistory_EyeSZPrintTool.m_intRecBaseX, p_intPosY);

                    if (m_objContent != null)
                    {
                        // An empty m_strMarriageHistoryAll leaves only the label and reports no
                        // more lines.
                        if (m_objContent.m_strMarriageHistoryAll.Length == 0)
                        {
                            m_blnHaveMoreLine = false;
                            return ;
                        }                        
                    } 


                    if (clsInPatientCaseHistory_OBDATIXPrintTool.m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strMarriageHistoryAll,
                                                                           m_objContent == null ? "<root />" : m_objContent.m_strMarriageHistoryXML,
                                                                           m_dtmFirstPrintTime, m_objContent != null);
                        m_mthAddSign2("婚姻史：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strMarriageHistoryAll,
                                                                        m_objContent == null ? "<root />" : m_objContent.m_strMarriageHistoryXML);
                    }

                    m_blnIsFirstPrint = false;
                }

                if (m_objPrintContext.m_BlnHaveNextLine())
                {

                    int add = 0;
                    if (!m_blnQO)
                        add = 1024;

                    if (m_intTimes == 0)
                    {
                        // First line at x 105 with width 665; continuation lines at x 20 with
                        // width 750.
                        m_objPrintContext.m_mthPrintLine(665, m_intRecBaseX + 85, p_intPosY + add, p_objGrp);
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(750, m_intRecBaseX, p_intPosY + add, p_objGrp);
                    }

                    p_intPosY = p_intPosY + 25;

                    m_intTimes++;
                }

                // False once the context has no further line, which ends this section's calls.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                    m_blnHaveMoreLine = false;
            }

        }
    }
}
