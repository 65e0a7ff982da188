/*
 * Draws the admission and diagnosis block of a printed record page with GDI+ calls, one nested
 * clsPrintLineBase subclass per section, all in millimetre page units. Each m_mthPrintNextLine
 * switches the Graphics to millimetres and draws values from an object[] row stored earlier
 * through m_ObjPrintLineInfo. It draws fixed captions, underlines and grid rules only while the
 * shared static s_blnPrintTitle is set. It then moves the ref Y down, clears m_blnHaveMoreLine and
 * restores the caller's page unit. The header clsPrintLine10 publishes its Y in the static
 * m_intPosY and pre-rules the grid that the two diagnosis body lines fill, and both body lines add
 * to the static m_intRowsZY.
 */
using System;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_cydavan : infPrintRecord
    {
        #region 第一行(表头)
        private partial class clsPrintLine133 : clsPrintLineBase
        {
            /// <summary>
            /// Re-arms the line for another pass: m_blnHaveMoreLine goes back to true and the
            /// rich-text context m_objText1 is rewound to its start.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// Carries the row values that the print method reads by index.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // The value must be an object[]; any other non-null type makes the cast throw
                    // InvalidCastException, and null keeps whatever row was stored before.
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }
        #endregion

        #region 第2行
        /// <summary>
        /// 第2行
        /// </summary>
        private class clsPrintLine6B : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;

            /// <summary>
            /// Fonts and pen are created once per line object and reused on every print call.
            /// </summary>
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            Font m_fotPrintFont2 = new Font("SimSun", 14F);
            Font m_fotPrintFontBold = new Font("SimSun", 9.5F, FontStyle.Bold);
            Font m_fotPrintFontBold2 = new Font("SimSun", 8F);
            /// <summary>
            /// Heavier than the 0.1 mm pens used elsewhere in the file; it outlines the answer box.
            /// </summary>
            System.Drawing.Pen m_GridPen = new Pen(Color.Black, 0.3f);
            public clsPrintLine6B()
            {

                m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 11F));
            }

            /// <summary>
            /// Prints the treatment-category row. Both the caption and the chosen value sit inside
            /// the s_blnPrintTitle branch, so with the flag off nothing is drawn but the row still
            /// takes 6 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                                                                Font p_fntNormalText)
            {
                // Keeps the caller's unit so it can be put back at the end; every coordinate below
                // is in millimetres.
                System.Drawing.GraphicsUnit objOriUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (clsInHjalririaMainRecordPrintTool_cydavan.s_blnPrintTitle)
                {
                    //打印 【治疗类别 】
                    p_objGrp.DrawString("治疗类别     1.中医（ 1.1 中医   1.2民族医）    2.中西医     3.西医",
                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Answer box is 4 mm wide and 3 mm high, from x 33 to 37 at the row top.
                    p_objGrp.DrawRectangle(m_GridPen, 33, p_intPosY, 4f, 3f);
                    // A null value leaves the box empty.
                    if (m_objDataArr[0] != null)
                    {
                        string sPrintInfor = m_objDataArr[0].ToString();
                        // Three-character values start 1 mm further left than any other value:
                        // "1.1" is drawn from x 32.5, while a value such as "3" is drawn from x
                        // 33.5.
                        if (sPrintInfor == "1.1" || sPrintInfor == "1.2")
                            p_objGrp.DrawString(sPrintInfor, m_fotPrintFontBold2, Brushes.Black, 32.5f, p_intPosY);
                        else
                            p_objGrp.DrawString(sPrintInfor, m_fotPrintFontBold2, Brushes.Black, 33.5f, p_intPosY);
                    }
                }

                // The whole row is finished in one call; the next row starts 6 mm lower.
                this.m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = objOriUnit;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                }
            }
        }
        #endregion

        #region 第3行
        /// <summary>
        /// 第3行
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);
            /// <summary>
            /// Only the rich-text context is built here; fonts and pen come from the field
            /// initialisers.
            /// </summary>
            public clsPrintLine6()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 11F));
            }

            /// <summary>
            /// Prints the admission row: date, department, ward and transfer department. Labels and
            /// underlines depend on s_blnPrintTitle, but the values are always drawn. Index 3 is
            /// also read without a null check, so it must be set as well; indexes 1 and 2 may be
            /// null and are then skipped.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                                                                Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit objOriUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Working font starts at 10.5 pt and is reassigned before each column, so
                // shrinking one value does not carry over into the next column.
                Font m_fotPrintFontTemp = m_fotPrintFont;
                if (clsInHjalririaMainRecordPrintTool_cydavan.s_blnPrintTitle)
                {
                    //打印【入院日期 年 月 日 时 入院科别 病房 转科科别】
                    p_objGrp.DrawString("入院日期      年    月    日    时 入院科别                病房        转科科别 ",
                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Seven 0.1 mm underlines, 4 mm below the row top, mark the blanks of the
                    // caption; their x ranges must follow the spacing inside the caption string.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 190, p_intPosY + 4);
                }

                    //第一列“入院日期”
                    p_objGrp.DrawString(m_objDataArr[0].ToString(),
                        m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    //第2列“入院科别”
                    if (m_objDataArr[1] != null)
                    {
                        // Department names over 6 characters drop to 8 pt: a 7-character name
                        // prints smaller, while a 6-character one keeps 10.5 pt.
                        if (m_objDataArr[1].ToString().Length > 6)
                        {
                            m_fotPrintFontTemp = new Font("SimSun", 8F);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(),
                            m_fotPrintFontTemp, Brushes.Black, 98, p_intPosY);
                    }

                    //第3列“病房”
                    m_fotPrintFontTemp = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        // The ward switches to 8 pt at 5 characters or more; the discharge row
                        // uses 7. Index 0 must be non-null.
                        if (m_objDataArr[2].ToString().Length >= 5)
                        {
                            m_fotPrintFontTemp = new Font("SimSun", 8F);
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(),
                            m_fotPrintFontTemp, Brushes.Black, 135, p_intPosY);

                    }
                // From here the transfer column defaults to 9 pt; only a single short entry is
                // switched back to 10.5 pt.
                m_fotPrintFontTemp = new Font("SimSun", 9F);
                //键第4列“转科科别”

                if (m_objDataArr[3].ToString() == "")
                {
                    // An empty transfer field prints a fixed placeholder in the normal font
                    // instead of leaving the blank empty.
                    p_objGrp.DrawString("无",
                       m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                }
                else
                {
                    // Trims the value; the Substring over the full trimmed length returns that
                    // same trimmed text.
                    string strPrintInfo = m_objDataArr[3].ToString().Trim().Substring(0, m_objDataArr[3].ToString().Trim().Length);
                    char[] CS = new char[1] { ' ' };
                    // Splits on single spaces, so two adjacent spaces yield an empty piece that
                    // still takes a 3 mm slot below.
                    string[] resultString = strPrintInfo.Split(CS);
                    if (resultString.Length == 1)
                    {
                        // A single entry under 13 characters prints at 10.5 pt; one of 13 or more
                        // stays at 9 pt.
                        if (resultString[0].Length < 13)
                        {
                            m_fotPrintFontTemp = m_fotPrintFont;
                        }
                        p_objGrp.DrawString(resultString[0],
                    m_fotPrintFontTemp, Brushes.Black, 165, p_intPosY);
                    }
                    else
                    {
                        // Several entries are stacked 3 mm apart, starting 3 mm above the row top.
                        // For "A B C" the pieces land at y - 3, y and y + 3, all at x 165 in 9 pt.
                        int i = 0;
                        for (int j = 0; j < resultString.Length; j++)
                        {
                           
                            p_objGrp.DrawString(resultString[j],
                       m_fotPrintFontTemp, Brushes.Black, 165, p_intPosY - 3 + i);
                            i = i + 3;
                        }
                    }
                }



                // Advance stays 6 mm however many transfer entries were stacked.
                this.m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = objOriUnit;
            }

            /// <summary>
            /// Rewinds the rich-text context and re-arms the line so it can be printed again.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                }
            }
        }
        #endregion

        #region 第4行
        /// <summary>
        /// 第4行
        /// </summary>
        private class clsPrintLine7 : clsPrintLineBase
        {

            /// <summary>
            /// Row values read by index: date, department, ward, and the day count.
            /// </summary>
            private object[] m_objDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);
            public clsPrintLine7()
            {
            }

            /// <summary>
            /// Prints the discharge row with the admission row's layout, except that the last
            /// column holds the day count at x 165 over an underline from 163 to 172. Indexes 0 and
            /// 3 are used without a null check and must be set.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                                                                Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit objOriUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_cydavan.s_blnPrintTitle)
                {
                    //打印出院日期 年 月 日 时 出院科别 病房 实际住院 天
                    p_objGrp.DrawString("出院日期      年    月    日    时 出院科别                病房        实际住院      天",
                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }

                //第一列“出院日期”
                p_objGrp.DrawString(m_objDataArr[0].ToString(),
                    m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                //第2列“出院科别”
                Font m_fotPrintFontTemp = m_fotPrintFont;
                if (m_objDataArr[1] != null)
                {
                    // Department names over 6 characters switch to 8 pt, the same rule as on the
                    // admission row.
                    if (m_objDataArr[1].ToString().Length > 6)
                    {
                        m_fotPrintFontTemp = new Font("SimSun", 8F);
                    }
                    p_objGrp.DrawString(m_objDataArr[1].ToString(),
                        m_fotPrintFontTemp, Brushes.Black, 98, p_intPosY);
                }

                //第3列“病房”
                m_fotPrintFontTemp = m_fotPrintFont;
                if (m_objDataArr[2] != null)
                {
                    // A 6-character ward keeps 10.5 pt here, while the admission row would shrink
                    // it.
                    if (m_objDataArr[2].ToString().Length >= 7)
                    {
                        m_fotPrintFontTemp = new Font("SimSun", 8F);
                    }
                    p_objGrp.DrawString(m_objDataArr[2].ToString(),
                        m_fotPrintFontTemp, Brushes.Black, 135, p_intPosY);

                }

                //键第4列“天”
                p_objGrp.DrawString(m_objDataArr[3].ToString(),
                      m_fotPrintFont, Brushes.Black, 165, p_intPosY);

                // Fixed 6 mm advance, the same height as the admission row.
                p_intPosY += 6;
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = objOriUnit;
            }

            /// <summary>
            /// No rich-text context in this class, so resetting only re-arms the flag.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                }
            }
        }
        #endregion

        #region 6"门(急)诊诊断"

        private class clsPrintLine8 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);
            public clsPrintLine8()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5F));
            }

            /// <summary>
            /// Prints two stacked outpatient diagnosis rows, the Chinese-medicine one at y and the
            /// Western one at y + 7. Captions, underlines and the codes at indexes 1 and 3 depend
            /// on s_blnPrintTitle. The names at indexes 0 and 2 are always drawn and must be
            /// non-null.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                                                                Font p_fntNormalText)
            {

                System.Drawing.GraphicsUnit objOriUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (clsInHjalririaMainRecordPrintTool_cydavan.s_blnPrintTitle)
                {
                    //打印门（急）诊诊断（中医诊断）
                    p_objGrp.DrawString("门（急）诊诊断（中医诊断）                                             疾病编码",
                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    //门（急）诊诊断（西医诊断） 
                    p_objGrp.DrawString("门（急）诊诊断（西医诊断）                                             疾病编码",
                        m_fotPrintFont, Brushes.Black, 15, p_intPosY + 7);
                    // Underlines run from x 63 to 190, 4 mm below each of the two rows.
                    p_objGrp.DrawLine(m_pen, 63, p_intPosY + 4, 190, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 63, p_intPosY + 11, 190, p_intPosY + 11);
                    //T17	门（急）诊诊断（中医诊断）编码一
                    if (m_objDataArr[1] != null)
                    {
                        // Codes go at x 170, to the right of the name boxes.
                        p_objGrp.DrawString(m_objDataArr[1].ToString(),
                           m_fotPrintFont, Brushes.Black, 170, p_intPosY);
                    }

                    //T21	门（急）诊诊断（西医诊断）编码一
                    if (m_objDataArr[3] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[3].ToString(),
                           m_fotPrintFont, Brushes.Black, 170, p_intPosY + 7);
                    }
                }

                //“中医字典名称”
                Font m_fotPrintFontTemp = m_fotPrintFont;
                // Each name wraps inside a 90 mm wide box starting at x 65, which ends at x 155,
                // short of the code column at 170.
                RectangleF r1 = new RectangleF(65, p_intPosY, 90, 40);
                StringFormat format1 = new StringFormat();

                RectangleF r2 = new RectangleF(65, p_intPosY + 7, 90, 40);
                StringFormat format2 = new StringFormat();
                // Names over 22 characters use 8.5 pt and a 35 mm tall box. Over 28 characters,
                // the box also starts 2 mm higher. Example: a 25-character name is drawn from y, a
                // 30-character one from y - 2.
                if (m_objDataArr[0].ToString().Length > 22)
                {
                    m_fotPrintFontTemp = new Font("SimSun", 8.5F);
                    r1 = new RectangleF(65, p_intPosY, 90, 35); ;
                    if (m_objDataArr[0].ToString().Length > 28)
                    {
                        r1 = new RectangleF(65, p_intPosY - 2, 90, 35);
                    }
                    // FitBlackBox lets glyphs overhang the layout rectangle instead of being
                    // clipped at its edge.
                    format1.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                // Both names share m_fotPrintFontTemp, so if either one is over 22 characters,
                // both are drawn at 8.5 pt.
                if (m_objDataArr[2].ToString().Length > 22)
                {
                    m_fotPrintFontTemp = new Font("SimSun", 8.5F);
                    r2 = new RectangleF(65, p_intPosY + 7, 90, 35); ;
                    if (m_objDataArr[2].ToString().Length > 28)
                    {
                        r2 = new RectangleF(65, p_intPosY - 2 + 7, 90, 35);
                    }
                    format2.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(),
                        m_fotPrintFontTemp, System.Drawing.Brushes.Black, r1, format1);
                p_objGrp.DrawString(m_objDataArr[2].ToString(),
                        m_fotPrintFontTemp, System.Drawing.Brushes.Black, r2, format2);

                // Total advance is 13 mm: 7 for the first diagnosis row plus the usual 6 for the
                // second.
                p_intPosY += 7;

                this.m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = objOriUnit;
            }

            /// <summary>
            /// Re-arms the flag and rewinds the rich-text context for the next pass.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                }
            }
        }

        private class clsPrintLine8a : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            Font m_fotPrintFontBold = new Font("SimSun", 9.5F, FontStyle.Bold);
            System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);
            public clsPrintLine8a()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5F));
            }

            /// <summary>
            /// Prints the clinical-pathway and in-house preparation answers. The caption and both
            /// values sit inside the s_blnPrintTitle branch, so with the flag off only the 6 mm
            /// advance happens.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                                                                Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit objOriUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_cydavan.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("实施临床路径：□ 1. 中医  2. 西医  3 否     使用医疗机构中药制剂：□ 1.是  2. 否",
                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    //实施临床路径
                    if (m_objDataArr[0] != null && m_objDataArr[0].ToString() != "-1")
                    {
                        // A null or "-1" value means no answer and leaves the space blank; any
                        // other value is drawn in bold at x 42.
                        String sValue = m_objDataArr[0].ToString();
                        p_objGrp.DrawString(sValue,
                        m_fotPrintFontBold, Brushes.Black, 42, p_intPosY);
                    }
                    //使用医疗机构中药制剂
                    if (m_objDataArr[1] != null && m_objDataArr[1].ToString() != "-1")
                    {

                        // Second answer is drawn in bold at x 139, further along the same caption
                        // line.
                        p_objGrp.DrawString(m_objDataArr[1].ToString(),
                         m_fotPrintFontBold, Brushes.Black, 139, p_intPosY);

                    }
                }
                this.m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = objOriUnit;
            }

            /// <summary>
            /// Re-arms the flag and rewinds the rich-text context.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                }
            }
        }

        private class clsPrintLine8b : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            private object[] m_objSubDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            Font m_fotPrintFontBold = new Font("SimSun", 9.5F, FontStyle.Bold);
            public clsPrintLine8b()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5F));
            }

            /// <summary>
            /// Prints three yes/no answers on one caption line. Unlike the two rows before it, the
            /// values are drawn even when s_blnPrintTitle is off.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                                                                Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit objOriUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_cydavan.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("使用中医诊疗设备：□  1.是 2. 否    使用中医诊疗技术：□ 1. 是  2. 否   辨证施护：□ 1.是  2. 否",
                        m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                }

                // A null or empty row still ends the line with the usual 6 mm advance and a
                // restored page unit, so rows below keep their positions. A non-empty row must
                // hold at least three elements, because indexes 0 to 2 are read.
                if (m_objDataArr == null || m_objDataArr.Length <= 0)
                {
                    this.m_blnHaveMoreLine = false;
                    p_intPosY += 6;
                    p_objGrp.PageUnit = objOriUnit;
                    return;
                }
                //使用中医诊疗设备
                if (m_objDataArr[0] != null && m_objDataArr[0].ToString() != "-1")
                {

                    // Each answer is skipped when null or "-1"; the three are drawn in bold at x
                    // 49, 117 and 169 along the caption line.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(),
                 m_fotPrintFontBold, Brushes.Black, 49, p_intPosY);

                }
                //使用中医诊疗技术
                if (m_objDataArr[1] != null && m_objDataArr[1].ToString() != "-1")
                {
                    p_objGrp.DrawString(m_objDataArr[1].ToString(),
                m_fotPrintFontBold, Brushes.Black, 117, p_intPosY);
                }
                //辨证施护
                if (m_objDataArr[2] != null && m_objDataArr[2].ToString() != "-1")
                {
                    p_objGrp.DrawString(m_objDataArr[2].ToString(),
                m_fotPrintFontBold, Brushes.Black, 169, p_intPosY);
                }
                this.m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = objOriUnit;
            }

            /// <summary>
            /// Re-arms the flag and rewinds the rich-text context.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                }
            }
        }
        #endregion

        #region "出院中医诊断"头
        /// <summary>
        /// 打印出院诊断的头
        /// </summary>
        private class clsPrintLine10 : clsPrintLineBase
        {

            private object[] m_objDataArr;

            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            Font m_fotPrintFont2 = new Font("SimSun", 9F);
            Font m_fotPrintFontBold = new Font("SimSun", 9.5F, FontStyle.Bold);
            System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);
            public clsPrintLine10()
            {
            }

            /// <summary>
            /// Draws the heading of the discharge diagnosis grid, which holds two diagnosis columns
            /// side by side, and leaves Y where the first body row must start.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                                                                Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit objOriUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Lifts the heading 2 mm to close the gap after the row above, then publishes that
                // Y through the static m_intPosY.
                p_intPosY -= 2;
                clsInHjalririaMainRecordPrintTool_cydavan.m_intPosY = p_intPosY;
                if (clsInHjalririaMainRecordPrintTool_cydavan.s_blnPrintTitle)
                {
                    // Top rule spans x 13 to 197, the full table width.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                    //打印【出院中医诊断】
                    p_objGrp.DrawString("出院中医诊断",
                        m_fotPrintFont, Brushes.Black, 38, p_intPosY + 3);

                    //打印诊断表头
                    //疾病编码
                    p_objGrp.DrawString("疾病",
                        m_fotPrintFont, Brushes.Black, 89, p_intPosY + 1);
                    //疾病编码
                    p_objGrp.DrawString("疾病",
                        m_fotPrintFont, Brushes.Black, 178, p_intPosY + 1);
                    //入院病情
                    p_objGrp.DrawString("入院",
                        m_fotPrintFont, Brushes.Black, 99, p_intPosY + 1);
                    p_objGrp.DrawString("入院",
                        m_fotPrintFont, Brushes.Black, 189, p_intPosY + 1);
                    //打印【出院西医诊断】
                    p_objGrp.DrawString("出院西医诊断",
                        m_fotPrintFont, Brushes.Black, 122, p_intPosY + 3);


                    p_objGrp.DrawString("病情",
                        m_fotPrintFont, Brushes.Black, 99, p_intPosY + 6);
                    p_objGrp.DrawString("病情",
                        m_fotPrintFont, Brushes.Black, 189, p_intPosY + 6);
                    p_objGrp.DrawString("编码",
                        m_fotPrintFont, Brushes.Black, 89, p_intPosY + 6);
                    p_objGrp.DrawString("编码",
                        m_fotPrintFont, Brushes.Black, 178, p_intPosY + 6);
                    p_objGrp.DrawString("主病",
                        m_fotPrintFont, Brushes.Black, 14, p_intPosY + 12);
                    p_objGrp.DrawString("主要诊断",
                        m_fotPrintFont, Brushes.Black, 108, p_intPosY + 12);

                    p_intPosY += 10;
                    for (int i = 1; i <= 16; i++)
                    {

                        p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                        p_intPosY += 6;
                    }
                    p_intPosY -= 94;
                }
                else
                {
                    // Without the title, the heading still reserves space, but Y ends at Y0 + 17
                    // instead of Y0 + 12, so body rows start 5 mm lower in this mode.
                    p_intPosY = p_intPosY + 17;
                }
                this.m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = objOriUnit;
            }

            /// <summary>
            /// Only the flag is re-armed; the heading keeps no other per-pass state.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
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
                        m_objDataArr = (object[])value;
                }
            }
        }
        #endregion


        #region 打印【出院中医诊断】表体变长行
        /// <summary>
        /// 打印1行数据
        /// </summary>
        private class clsPrintLine1111 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            Font m_fotPrintFontBold = new Font("SimSun", 9.5F, FontStyle.Bold);
            /// <summary>
            /// Gray pen for the rule drawn under each body row.
            /// </summary>
            System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Gray, 0.1f);
            /// <summary>
            /// True until the first print after a reset; it makes the row values be read only once
            /// per pass.
            /// </summary>
            private bool m_blnFirstPrint = true;
            public clsPrintLine1111()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5F));
            }
            /// <summary>
            /// Name still waiting to be printed, taken from index 0 on the first call.
            /// </summary>
            private string strMainDiagnose = "";
            /// <summary>
            /// Prints one diagnosis entry in the left half of the grid: two short values on the
            /// first row, and the name wrapped at 18 characters. Each call adds the rows it filled
            /// to the static m_intRowsZY.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                                                                Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit objOriUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;



                // On the first call after a reset, copies the name and draws index 2 at x 87 and
                // index 1 at x 101, under the heading columns at 89 and 99. Indexes 0 to 2 must be
                // non-null.
                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString(m_objDataArr[2].ToString(),
                        m_fotPrintFontBold, Brushes.Black, 87, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(),
                       m_fotPrintFontBold, Brushes.Black, 101, p_intPosY);
                    m_blnFirstPrint = false;
                }
                
                // Names over 18 characters print the first 18 at x 22 and a rule under them. The
                // rest goes one row lower at x 16, uncut, because m_intCurrentIndex is set to 1
                // for that 6 mm offset. Example: a 25-character name splits 18 + 7, adds 2 to
                // m_intRowsZY and moves Y 12 mm in total.
                if (strMainDiagnose.Length > 18)
                {

                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 18),
                      m_fotPrintFontBold, Brushes.Black, 22, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
                    strMainDiagnose = strMainDiagnose.Substring(18);
                    clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY++;
                    clsInHjalririaMainRecordPrintTool_cydavan.m_intCurrentIndex = 1;
                    p_objGrp.DrawString(strMainDiagnose,
                     m_fotPrintFontBold, Brushes.Black, 16, p_intPosY + clsInHjalririaMainRecordPrintTool_cydavan.m_intCurrentIndex * 6);
                    clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY++;
                    p_intPosY += 6;
                }
                else if (strMainDiagnose.Length > 0 && strMainDiagnose.Length < 19)
                {
                    p_objGrp.DrawString(strMainDiagnose,
                        m_fotPrintFontBold, Brushes.Black, 22, p_intPosY);
                    clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY++;
                }
                

                // For a wrapped name Y has already moved down 6 mm, so this rule lands under the
                // second part.
                p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
                this.m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = objOriUnit;
            }
            /// <summary>
            /// Also re-arms m_blnFirstPrint, so the next pass reads the row values afresh.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;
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
                        m_objDataArr = (object[])value;
                }
            }
        }
        #endregion


        #region 打印【出院西医诊断】表体变长行
        /// <summary>
        /// 打印1行数据
        /// </summary>
        private class clsPrintLine3333 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr;
            Font m_fotPrintFont = new Font("SimSun", 10.5F);
            Font m_fotPrintFontBold = new Font("SimSun", 9.5F, FontStyle.Bold);
            /// <summary>
            /// Black rules, where clsPrintLine1111 draws gray ones.
            /// </summary>
            System.Drawing.Pen m_pen = new Pen(System.Drawing.Brushes.Black, 0.1f);
            private bool m_blnFirstPrint = true;
            public clsPrintLine3333()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new System.Drawing.Font("SimSun", 10.5F));
            }
            private string strMainDiagnose = "";
            /// <summary>
            /// Prints one entry in the same left-half layout as clsPrintLine1111, plus a fixed
            /// label at x 14. That label is drawn on every call, whatever s_blnPrintTitle says.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                                                                Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit objOriUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;


                // First call after a reset copies the name and places indexes 2 and 1 at x 87 and
                // 101. Indexes 0 to 2 must be non-null.
                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString(m_objDataArr[2].ToString(),
                        m_fotPrintFontBold, Brushes.Black, 87, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(),
                       m_fotPrintFontBold, Brushes.Black, 101, p_intPosY);
                    m_blnFirstPrint = false;
                }
                p_objGrp.DrawString("主症",
                       m_fotPrintFont, Brushes.Black, 14, p_intPosY);
                // 第一行只能容纳18个字
                if (strMainDiagnose.Length > 18)
                {

                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 18),
                      m_fotPrintFontBold, Brushes.Black, 22, p_intPosY);

                    // m_intRowsZY is the same static counter that clsPrintLine1111 updates, so
                    // rows from both kinds of line add to one total.
                    clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY++;
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
                    strMainDiagnose = strMainDiagnose.Substring(18);
                    // This line increments m_intCurrentIndex instead of setting it to 1. It also
                    // moves Y before drawing the rest of the name, which still lands that part at
                    // y + 6 from the first row.
                    clsInHjalririaMainRecordPrintTool_cydavan.m_intCurrentIndex++;
                    p_intPosY += 6;
                    p_objGrp.DrawString(strMainDiagnose,
                     m_fotPrintFontBold, Brushes.Black, 16, p_intPosY);
                    
                    clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY++;
                }
                else if (strMainDiagnose.Length > 0 && strMainDiagnose.Length < 19)
                {
                    // A short name takes one row at x 22. An empty one prints only the label and
                    // the rule, and adds no row.
                    p_objGrp.DrawString(strMainDiagnose,
                        m_fotPrintFontBold, Brushes.Black, 22, p_intPosY);
                    clsInHjalririaMainRecordPrintTool_cydavan.m_intRowsZY++;
                }

                // Rule under the last row used. Y then moves 6 mm, or 12 mm in total for a wrapped
                // name.
                p_objGrp.DrawLine(m_pen, 13, p_intPosY + 4, 197, p_intPosY + 4);
                this.m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = objOriUnit;
            }
            /// <summary>
            /// Re-arms both flags and rewinds the rich-text context, so the next pass starts from a
            /// fresh copy of the name.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;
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
                        m_objDataArr = (object[])value;
                }
            }
        }
        #endregion    

    }
}
