/*
 * Nested print-line classes draw fixed rows of a printed record page: the traditional Chinese
 * medicine diagnosis block (main disease, main symptom, other diagnoses), the infection and
 * complication names, pathology, the injury cause, and allergens with three test results. Each
 * line takes an object[] through m_ObjPrintLineInfo. It switches the Graphics to millimetres,
 * draws captions and values at fixed x positions, advances the ref Y position, and restores the
 * caller's page unit. It also clears m_blnHaveMoreLine, so one call prints the whole line, and
 * m_mthReset re-arms it for another pass. The diagnosis lines count their rows in m_intRowsZY, and
 * the other-diagnosis line reads that count to centre its side caption.
 */
using System;
using jalmeDor.Emr.Base.Gui;
using System.Drawing;
using jalmeDor.Base.Control;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecord_XJPrintTool_2 : infPrintRecord
    {
        private partial class clsPrintLine1111 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the main-disease row. On the first call after a reset it reads the disease
            /// text from index 0, draws the caption, ticks a column chosen by the type code at
            /// index 1, and draws the syndrome text from index 2 at x 170. Then it prints the
            /// disease text 17 characters per row. Indexes 0 to 2 must hold non-null values, since
            /// ToString is called on each without a check.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's unit is saved here and put back at the end, because every
                // coordinate below is in millimetres.
                GraphicsUnit gric = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (m_blnFirstPrint)
                {
                    //主病
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主病", m_fotPrintFont, Brushes.Black, 37f, p_intPosY);
                    // Type codes "0" to "4" put the tick at x 120, 130, 140, 150 or 160, ten
                    // millimetres apart. Any other code draws no tick, but the syndrome text is
                    // still drawn.
                    switch (m_objDataArr[1].ToString())//中医疾病类型
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 120f, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 130f, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 140f, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 150f, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 160f, p_intPosY);
                            break;
                        default:
                            break;
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 170f, p_intPosY);//证型
                    // Cleared so a later call neither redraws the caption, tick and syndrome text
                    // nor reloads the disease text; m_mthReset sets it back.
                    m_blnFirstPrint = false;
                }

                // Wraps at 17 characters. Each full chunk is drawn at x 47, underlined 4 mm below
                // the row's Y, counted in m_intRowsZY, and followed by a 7 mm step. A 40-character
                // text gives chunks of 17 and 17 and a remainder of 6: three rows and a 21 mm
                // advance. Exactly 17 characters stays on one row.
                while (strMainDiagnose.Length > 17)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 17), m_fotPrintFontBold, Brushes.Black, 47f, p_intPosY);//第一行
                    m_intRowsZY++;
                    p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                    p_intPosY = p_intPosY + 7;
                    strMainDiagnose = strMainDiagnose.Substring(17);
                }
                // The remainder always gets its own row, underline and count. It is empty only
                // when the whole text was empty, so even then the line takes one row.
                p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, 47f, p_intPosY);//下一行
                m_intRowsZY++;
                p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);

                // One call draws everything, so the caller is told there is nothing more to print
                // for this line.
                m_blnHaveMoreLine = false;

                p_intPosY = p_intPosY + 7;
                p_objGrp.PageUnit = gric;
            }

            /// <summary>
            /// Re-arms the line. With m_blnFirstPrint set, the next print redraws the caption and
            /// reloads the disease text from m_objDataArr; m_objText1 is restarted as well.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// The getter returns m_objPrintLineInfo, while the setter keeps the value as the
            /// object[] row in m_objDataArr. A null value is ignored and the earlier array stays. A
            /// value that is not an object[] makes the cast throw InvalidCastException.
            /// </summary>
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
        /// Main-symptom line. It is drawn with the same steps and columns as the main-disease line
        /// under its own caption, and it keeps its own fonts, pen, first-print flag and text still
        /// to wrap.
        /// </summary>
        private class clsPrintLine3333 : clsPrintLineBase
        {
            clsPrintRichTextContext m_objText1;

            object[] m_objDataArr;

            /// <summary>
            /// Regular font for captions; the bold one is for the values drawn from the row data.
            /// </summary>
            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            /// <summary>
            /// A 0.1-width pen, in page units, so the underlines are 0.1 mm thick once the unit is
            /// switched to millimetres.
            /// </summary>
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// True from construction or reset until the first print; it guards the one-time
            /// caption and data load.
            /// </summary>
            bool m_blnFirstPrint = true;

            /// <summary>
            /// Text not yet printed; the wrap loop cuts 17 characters off the front on each pass.
            /// </summary>
            string strMainDiagnose = "";

            public clsPrintLine3333()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));

            }

            /// <summary>
            /// Reads the symptom text, type code and syndrome text from indexes 0, 1 and 2 on the
            /// first call only. Then it wraps the text 17 characters per row, adding 7 mm and one
            /// m_intRowsZY count for each row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gric = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (m_blnFirstPrint)
                {
                    //主症
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主症", m_fotPrintFont, Brushes.Black, 37f, p_intPosY);
                    // Codes "0" to "4" map to x 120 to 160 in 10 mm steps; other codes leave no
                    // tick.
                    switch (m_objDataArr[1].ToString())//中医疾病类型
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 120f, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 130f, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 140f, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 150f, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 160f, p_intPosY);
                            break;
                        default:
                            break;
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 170f, p_intPosY);//证型
                    m_blnFirstPrint = false;
                }

                // A 35-character text prints 17, then 17, then a final row of 1 character: three
                // rows, each underlined from x 36 to 197.
                while (strMainDiagnose.Length > 17)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 17), m_fotPrintFontBold, Brushes.Black, 47f, p_intPosY);//第一行
                    m_intRowsZY++;
                    p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                    p_intPosY = p_intPosY + 7;
                    strMainDiagnose = strMainDiagnose.Substring(17);
                }
                p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, 47f, p_intPosY);//下一行
                m_intRowsZY++;
                p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);

                m_blnHaveMoreLine = false;

                p_intPosY = p_intPosY + 7;
                p_objGrp.PageUnit = gric;
            }

            /// <summary>
            /// Restores both flags so the next pass redraws the caption and reloads the text.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// A null value is ignored; any other value must be an object[].
            /// </summary>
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
        /// Other-diagnoses line. m_objDataArr holds one object[] per diagnosis, each with text,
        /// type code and syndrome, drawn in the main rows' columns. After the block it places a
        /// side caption beside all the rows counted in m_intRowsZY.
        /// </summary>
        private class clsPrintLine1222 : clsPrintLineBase
        {
            clsPrintRichTextContext m_objText1;

            object[] m_objDataArr;
            /// <summary>
            /// Entry being drawn in the current loop pass.
            /// </summary>
            object[] m_objSubDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5f);

            Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// Text of the current entry still to wrap.
            /// </summary>
            string strOtherDiagnose = "";

            public clsPrintLine1222()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Draws every entry in one call. There is no first-print flag, so each call draws the
            /// whole block again from the array.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gric = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // The caption is drawn once at the starting Y, beside the first entry only.
                p_objGrp.DrawString("其他", m_fotPrintFont, Brushes.Black, 37f, p_intPosY);
                // A null or empty array takes the else branch, which draws one closing row.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    for (int i = 0; i < m_objDataArr.Length; i++)
                    {
                        // Each entry must itself be an object[] with non-null items at 0 to 2.
                        m_objSubDataArr = (object[])m_objDataArr[i];
                        // Here the codes "1" to "5" map to x 120 to 160; "0" and any other value
                        // draw no tick.
                        switch (m_objSubDataArr[1].ToString())//中医疾病类型
                        {
                            case "1":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 120f, p_intPosY);
                                break;
                            case "2":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 130f, p_intPosY);
                                break;
                            case "3":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 140f, p_intPosY);
                                break;
                            case "4":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 150f, p_intPosY);
                                break;
                            case "5":
                                p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 160f, p_intPosY);
                                break;
                            default:
                                break;
                        }
                        p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 170f, p_intPosY);//证型

                        strOtherDiagnose = m_objSubDataArr[0].ToString();
                        // An empty text shows a placeholder at x 47. The code then draws the empty
                        // remainder below and counts that row, so the entry still takes one row.
                        if (strOtherDiagnose == "")
                        {
                            p_objGrp.DrawString("无", m_fotPrintFontBold, Brushes.Black, 47f, p_intPosY);//第一行
                            p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                        }
                        // Same 17-character wrap as the main rows, with each wrapped row
                        // underlined from x 36.
                        while (strOtherDiagnose.Length > 17)
                        {
                            p_objGrp.DrawString(strOtherDiagnose.Substring(0, 17), m_fotPrintFontBold, Brushes.Black, 47f, p_intPosY);//第一行
                            m_intRowsZY++;
                            p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                            p_intPosY = p_intPosY + 7;
                            strOtherDiagnose = strOtherDiagnose.Substring(17);
                        }
                        p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 47f, p_intPosY);//下一行

                        m_intRowsZY++;
                        // The last entry's underline starts at x 15, full width, which closes the
                        // diagnosis block; earlier entries start at 36 like the main rows. For
                        // entries of 5 and 20 characters, the first takes one row and the second
                        // two, and only the second's final row is underlined from 15.
                        if (i == m_objDataArr.Length - 1)
                        {
                            p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);
                        }
                        else
                        {
                            p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                        }

                        p_intPosY = p_intPosY + 7;
                    }
                    m_blnHaveMoreLine = false;
                    p_objGrp.PageUnit = gric;
                }
                else
                {
                    // With no entries, one full-width closing line, one counted row and a 7 mm
                    // step still give the caption a row to sit beside.
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);
                    p_objGrp.PageUnit = gric;
                    m_blnHaveMoreLine = false;
                    m_intRowsZY++;
                    p_intPosY = p_intPosY + 7;
                }
                // The unit was already restored in both branches, so millimetres are set again for
                // the caption and restored once more afterwards.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Centres the caption vertically on the block. Y is the position after the last
                // row, minus half of 7 times the counted rows (integer division), minus 3. With
                // m_intRowsZY 3 and Y 100: 7*3=21, 21/2=10, so the caption goes at 87.
                p_objGrp.DrawString("中医诊断", m_fotPrintFont, Brushes.Black, 17f, p_intPosY - 7 * m_intRowsZY / 2 - 3);
                p_objGrp.PageUnit = gric;

            }


            /// <summary>
            /// Also sets m_intCurrentIndex2 back to 0 before re-arming the line.
            /// </summary>
            public override void m_mthReset()
            {
                m_intCurrentIndex2 = 0;
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// Stores the array of entries; a null value keeps the earlier one.
            /// </summary>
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
        /// Prints two fixed rows: the hjalriria infection name with its code, then the complication
        /// name with its code. It always advances 14 mm.
        /// </summary>
        private class clsPrintLine13 : clsPrintLineBase
        {
            clsPrintRichTextContext m_objText1;

            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine13()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Draws both captions with underlines at Y and Y+7, then the values on top: names at x
            /// 40 and 36, and the two codes at x 170. Indexes 0 to 3 must exist.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gric = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                p_objGrp.DrawString("医院感染名称：", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);
                p_objGrp.DrawString("并发症名称：", m_fotPrintFont, Brushes.Black, 15f, p_intPosY + 7);
                p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4 + 7, 197, p_intPosY + 4 + 7);

                // A null name is drawn as a single space, while a null code is passed to
                // DrawString as null.
                p_objGrp.DrawString(m_objDataArr[0] == null ? " " : m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 40f, p_intPosY);//医院感染名称
                p_objGrp.DrawString(m_objDataArr[2] == null ? " " : m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 36f, p_intPosY + 7);//并发症名称
                p_objGrp.DrawString(m_objDataArr[1] == null ? null : m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 170f, p_intPosY);//1、《医院感染病例报告卡》编码
                p_objGrp.DrawString(m_objDataArr[3] == null ? null : m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, 170f, p_intPosY + 7);

                m_blnHaveMoreLine = false;

                p_intPosY = p_intPosY + 14;
                p_objGrp.PageUnit = gric;
            }

            /// <summary>
            /// Besides re-arming the line, it zeroes m_intRows, m_intRowsZY and m_intRowsXY. A
            /// diagnosis count read later through this same counter then starts again from zero.
            /// </summary>
            public override void m_mthReset()
            {
                m_intRows = 0;
                m_intRowsZY = 0;
                m_intRowsXY = 0;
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
        /// Pathology line. It draws the diagnosis text, shrinking or boxing it by length, and the
        /// pathology number. If the next row would reach 280 mm, it closes the page with a rule and
        /// a page number.
        /// </summary>
        private class clsPrintLine14 : clsPrintLineBase
        {
            clsPrintRichTextContext m_objText1;

            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            /// <summary>
            /// A 9.5-point bold font, used when the text is too long for the 10.5-point bold one.
            /// </summary>
            Font m_fotPrintFontBold1 = new Font("SimSun", 9.5f, FontStyle.Bold);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine14()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));

            }

            /// <summary>
            /// Captions and their underline are drawn only while s_blnPrintTitle is set. The values
            /// at indexes 0 and 1 are always drawn and must be non-null.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gric = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                RectangleF m_rfPos1;
                StringFormat drawFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                string pathologyMsg = string.Empty;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病理诊断:", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);//病理诊断
                    p_objGrp.DrawString("病理号:", m_fotPrintFont, Brushes.Black, 155f, p_intPosY);//病理号
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);
                }
                pathologyMsg = m_objDataArr[0].ToString();
                // Up to 31 characters uses the regular bold font, 32 to 34 the smaller font on one
                // line, and 35 or more the smaller font in a box. For example, 33 characters takes
                // the middle branch.
                if (pathologyMsg.Length > 31)
                {
                    if (pathologyMsg.Length <= 34)
                    {
                        p_objGrp.DrawString(pathologyMsg, m_fotPrintFontBold1, Brushes.Black, 33f, p_intPosY);
                    }
                    else
                    {
                        // The 120 x 8 mm box starts 3 mm above the row, so DrawString can break
                        // the text onto a second line. The box ends at x 153, before the number
                        // caption at 155.
                        m_rfPos1 = new RectangleF(33f, p_intPosY - 3, 120f, 8f);
                        p_objGrp.DrawString(pathologyMsg, m_fotPrintFontBold1, Brushes.Black, m_rfPos1, drawFormat);
                    }
                }
                else
                {
                    p_objGrp.DrawString(pathologyMsg, m_fotPrintFontBold, Brushes.Black, 33f, p_intPosY);//病理诊断
                }
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 169f, p_intPosY);//病理号

                m_blnHaveMoreLine = false;

                p_intPosY = p_intPosY + 7;
                // Page end. After the 7 mm step, a Y of 280 or more draws a rule at Y and the
                // number "-n-" from m_intPages 2 mm below it at x 105, then sets Y to 1000, well
                // past the bottom, and counts the page. From Y 275 the step gives 282, so the rule
                // is drawn at 282.
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105f, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                p_objGrp.PageUnit = gric;

            }

            /// <summary>
            /// Only re-arms the line; it keeps no first-print state, since each call draws
            /// everything again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// A null value keeps the earlier row array.
            /// </summary>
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
        /// Injury and poisoning cause line. It draws the cause text, sized by length, and the value
        /// at index 1, always underlines the row, and applies the same 280 mm page end as the
        /// pathology line.
        /// </summary>
        private class clsPrintLine15 : clsPrintLineBase
        {
            clsPrintRichTextContext m_objText1;

            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            Font m_fotPrintFontBold1 = new Font("SimSun", 9.5f, FontStyle.Bold);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine15()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));

            }

            /// <summary>
            /// The caption depends on s_blnPrintTitle, but the underline is drawn in every case
            /// here.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gric = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                RectangleF m_rfPos1;
                StringFormat drawFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                string strMagnfactor = string.Empty;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("损伤、中毒的外部因素：", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                }
                strMagnfactor = m_objDataArr[0].ToString();
                // Up to 37 characters uses the regular bold font, 38 to 40 the 9.5-point font on
                // one line, and 41 or more the 9.5-point font in a 142 x 8 mm box from x 54. That
                // box ends at 196, inside the 197 rule.
                if (strMagnfactor.Length > 37)
                {
                    if (strMagnfactor.Length <= 40)
                    {
                        p_objGrp.DrawString(strMagnfactor, m_fotPrintFontBold1, Brushes.Black, 54f, p_intPosY);
                    }
                    else
                    {
                        m_rfPos1 = new RectangleF(54f, p_intPosY - 3, 142f, 8f);
                        p_objGrp.DrawString(strMagnfactor, m_fotPrintFontBold1, Brushes.Black, m_rfPos1, drawFormat);
                    }
                }
                else
                {
                    p_objGrp.DrawString(strMagnfactor, m_fotPrintFontBold, Brushes.Black, 54f, p_intPosY);
                }
                // A null value at index 1 prints as an empty string, unlike the cause text at
                // index 0, which must be non-null.
                p_objGrp.DrawString(m_objDataArr[1] == null ? "" : m_objDataArr[1].ToString(), m_fotPrintFontBold1, Brushes.Black, 169f, p_intPosY);
                p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);

                m_blnHaveMoreLine = false;

                p_intPosY = p_intPosY + 7;
                // From Y 273 the step gives 280, which already meets the threshold, so the page
                // rule and number are drawn.
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105f, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                p_objGrp.PageUnit = gric;

            }

            /// <summary>
            /// Re-arms the line for the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// A null value keeps the earlier row array.
            /// </summary>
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
        /// Allergen line. It draws the allergen text from index 0 and three test results from
        /// indexes 1 to 3 under the HbsAg, HCV-Ab and HIV-Ab captions, then applies the same 280 mm
        /// page end.
        /// </summary>
        private class clsPrintLine16 : clsPrintLineBase
        {
            clsPrintRichTextContext m_objText1;

            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5f);
            Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            Font m_fotPrintFontBold1 = new Font("SimSun", 9.5f, FontStyle.Bold);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine16()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));

            }

            /// <summary>
            /// Captions and the underline appear only when s_blnPrintTitle is set; indexes 0 to 3
            /// must exist, though each may be null.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit gric = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                RectangleF m_rfPos1;
                StringFormat drawFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                string strCodes = string.Empty;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("过敏物：", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawString("HbsAg", m_fotPrintFont, Brushes.Black, 119f, p_intPosY);
                    p_objGrp.DrawString("HCV-Ab", m_fotPrintFont, Brushes.Black, 146f, p_intPosY);
                    p_objGrp.DrawString("HIV-Ab", m_fotPrintFont, Brushes.Black, 169f, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);
                }
                // A null allergen prints as an empty string.
                strCodes = m_objDataArr[0] == null ? "" : m_objDataArr[0].ToString();
                // Up to 22 characters uses the regular bold font, exactly 23 the 9.5-point font on
                // one line, and 24 or more a 84 x 8 mm box from x 30. That box ends at 114, before
                // the HbsAg caption at 119.
                if (strCodes.Length > 22)
                {
                    if (strCodes.Length == 23)
                    {
                        p_objGrp.DrawString(strCodes, m_fotPrintFontBold1, Brushes.Black, 30f, p_intPosY);
                    }
                    else
                    {
                        m_rfPos1 = new RectangleF(30f, p_intPosY - 3, 84f, 8f);
                        p_objGrp.DrawString(strCodes, m_fotPrintFontBold1, Brushes.Black, m_rfPos1, drawFormat);
                    }
                }
                else
                {
                    p_objGrp.DrawString(strCodes, m_fotPrintFontBold, Brushes.Black, 30f, p_intPosY);
                }
                // Each result is trimmed and matched: "0" prints not done, "1" negative, "2"
                // positive. Any other value or null prints nothing. The three results sit at x
                // 130, 158 and 182.
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未做", m_fotPrintFontBold, Brushes.Black, 130f, p_intPosY);
                    }
                    else if (m_objDataArr[1].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("阴性", m_fotPrintFontBold, Brushes.Black, 130f, p_intPosY);
                    }
                    else if (m_objDataArr[1].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("阳性", m_fotPrintFontBold, Brushes.Black, 130f, p_intPosY);
                    }
                }
                if (m_objDataArr[2] != null)
                {
                    if (m_objDataArr[2].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未做", m_fotPrintFontBold, Brushes.Black, 158f, p_intPosY);
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("阴性", m_fotPrintFontBold, Brushes.Black, 158f, p_intPosY);
                    }
                    else if (m_objDataArr[2].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("阳性", m_fotPrintFontBold, Brushes.Black, 158f, p_intPosY);
                    }
                }
                if (m_objDataArr[3] != null)
                {
                    if (m_objDataArr[3].ToString().Trim() == "0")
                    {
                        p_objGrp.DrawString("未做", m_fotPrintFontBold, Brushes.Black, 182f, p_intPosY);
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("阴性", m_fotPrintFontBold, Brushes.Black, 182f, p_intPosY);
                    }
                    else if (m_objDataArr[3].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("阳性", m_fotPrintFontBold, Brushes.Black, 182f, p_intPosY);
                    }
                }

                m_blnHaveMoreLine = false;

                p_intPosY = p_intPosY + 7;
                // Same page end as the other single-row lines: a rule and "-n-" page number, then
                // Y jumps to 1000 and m_intPages grows by one.
                if (p_intPosY >= 280)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawString("-" + m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black, 105f, p_intPosY + 2);
                    p_intPosY = 1000;
                    m_intPages++;
                }
                p_objGrp.PageUnit = gric;

            }

            /// <summary>
            /// Re-arms the line for the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// A null value keeps the earlier row array.
            /// </summary>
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
        private partial class clsPrintLine17 : clsPrintLineBase
        {
            /// <summary>
            /// Holds the row array, a regular and a bold 10.5-point SimSun font, and a 0.1-width
            /// black pen; the constructor sets up nothing else.
            /// </summary>
            object[] m_objDataArr;

            Font m_forPrintFont = new Font("SimSun", 10.5f);
            Font m_forPrintFont2 = new Font("SimSun", 10.5f, FontStyle.Bold);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine17()
            {

            }
        }
    }

}
