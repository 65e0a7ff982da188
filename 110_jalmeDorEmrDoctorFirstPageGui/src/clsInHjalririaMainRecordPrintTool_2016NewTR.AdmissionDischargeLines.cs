/*
 * Draws the admission and discharge rows of an inpatient front-page record, from contact person
 * through admission route, admission date, transfers, discharge date and outpatient diagnosis, to
 * the header of the discharge diagnosis table. The nested line classes take their data through
 * m_ObjPrintLineInfo, either as a patient object or as an object array read by fixed index. A
 * caller assigns that data, calls m_mthReset to set m_blnHaveMoreLine to true, then calls
 * m_mthPrintNextLine with the current vertical position. Printing switches the Graphics to
 * millimetres, draws at p_intPosY, adds the row height to p_intPosY, clears m_blnHaveMoreLine and
 * restores the caller's page unit. The shared flag s_blnPrintTitle decides whether static labels
 * and rules are drawn along with the values.
 */
using System;
using jalmeDor.Base.Control;
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 打印套打首页病案
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2016NewTR:infPrintRecord
    {
        /// <summary>
        /// 联系人关系，地址打印使用，避免用贯牙联系人选择不同行，返回到别的打印类中
        /// </summary>
        private partial class clsPrintLine5 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the contact row. With titles on, it draws the label text at x=15 mm and four
            /// underlines. It then places the contact name at 35 mm, the relation at 73 mm, the
            /// phone at 165 mm and the address at 96 or 98 mm, all in the current row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's page unit is saved so it can be put back on exit. All coordinates
                // below are millimetres, and leaving the unit changed would shift whatever the
                // caller draws next.
                GraphicsUnit Gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // When the shared flag is off, only the values are drawn, with no labels or
                // underlines.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("联系人姓名                关系         地址                                电话 ", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    // Each underline sits 4 mm below the row top under one blank of the label
                    // text, spanning 35–63, 72–86, 96–154 and 162–190 mm.
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 72f, p_intPosY + 4, 86, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 96f, p_intPosY + 4, 154, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 162f, p_intPosY + 4, 190f, p_intPosY + 4);
                }
                // If no patient object has been assigned, the row still advances by 7 mm, so later
                // rows keep their positions.
                if (m_objPeople != null)
                {

                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONFIRSTNAME_VCHR, m_fotPrintFont, Brushes.Black, 35f, p_intPosY);
                    Font font = m_fotPrintFont;
                    // Default relation box: 80 × 25 mm starting at x=73 mm, used for relations of
                    // up to 4 characters.
                    RectangleF rc = new RectangleF(73, p_intPosY, 80, 25);
                    StringFormat srtFm = new StringFormat();
                    // A relation longer than 4 characters switches to 8.5 pt in a 17 mm wide box
                    // so it wraps inside its column. For example, a 6-character relation is drawn
                    // small and wrapped, with the box raised 2 mm.
                    if (m_objPeople.m_strPATIENTRELATION_VCHR.Length > 4)
                    {
                        font = new Font("宋体", 8.5f);
                        rc = new RectangleF(73, p_intPosY, 17, 35);
                        if (m_objPeople.m_strPATIENTRELATION_VCHR.Length > 4)
                        {
                            rc = new RectangleF(73, p_intPosY - 2, 17, 35);
                        }
                        // FitBlackBox lets glyphs overhang the layout rectangle instead of being
                        // moved to avoid the overhang.
                        srtFm.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                     p_objGrp.DrawString(m_objPeople.m_strPATIENTRELATION_VCHR,
                        font, Brushes.Black, rc, srtFm);

                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONPHONE_VCHR, m_fotPrintFont, Brushes.Black, 165f, p_intPosY);

                    // Font, box and format are rebuilt because the relation branch may have
                    // replaced all three.
                    font = m_fotPrintFont;
                    rc = new RectangleF(96, p_intPosY, 80, 25);
                    srtFm = new StringFormat();
                    // An address of 16–19 characters uses 8.5 pt in a 60 mm box at x=98 mm. Above
                    // 19 characters the box is also moved up 2 mm. For example, 18 characters
                    // gives the small font only, while 22 characters gives the small font and the
                    // raised box.
                    if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 15)
                    {
                        font = new Font("宋体", 8.5f);
                        rc = new RectangleF(98, p_intPosY, 60, 35);
                        if (m_objPeople.m_strCONTACTPERSONADDRESS_VCHR.Length > 19)
                        {
                            rc = new RectangleF(98, p_intPosY - 2, 60, 35);
                        }
                        srtFm.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objPeople.m_strCONTACTPERSONADDRESS_VCHR,
                        font, Brushes.Black, rc, srtFm);
                }
                // This row is 7 mm tall.
                p_intPosY += 7;
                // Clearing the flag marks the line as fully printed; m_mthReset must set it again
                // before the next print.
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = Gr;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            /// <summary>
            /// The getter returns the base field m_objPrintLineInfo. The setter casts the value to
            /// clsEmrPatient_VO and keeps it in m_objPeople. A null value is ignored and the
            /// previous patient stays, while a value of another type makes the cast throw
            /// InvalidCastException.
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
                        m_objPeople = (jalmeDor.Emr.ValueObject.clsEmrPatient_VO)value;
                    }
                }
            }
        }
        /// <summary>
        /// 入院途径打印
        /// </summary>
        private class clsPrintLine133 : clsPrintLineBase
        {
            /// <summary>
            /// Rich text context that this class only restarts in m_mthReset.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Element 0 holds the admission route value placed in the tick box.
            /// </summary>
            private object[] m_objDataArr;
            //正文字体
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);
            /// <summary>
            /// Once the page unit is millimetres, a width of 0.1 gives a 0.1 mm hairline.
            /// </summary>
            private Pen m_pen = new System.Drawing.Pen(Brushes.Black, .1f);
            public clsPrintLine133()
            {
                // The context uses black 11 pt text.
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 11f));
            }
            /// <summary>
            /// Draws the admission route row, but only when titles are on: the option list at 15
            /// mm, a 3 × 3 mm box at 32 mm, and element 0 written over the box. With titles off
            /// nothing is drawn, but the row still takes 6 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit Gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院途径   1.急诊  2.门诊  3.其他医疗机构转入  9.其他", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                    // ToString is called on element 0, so a null first element would throw
                    // NullReferenceException whenever titles are printed.
                    if (m_objDataArr[0].ToString() != "")
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 32f, p_intPosY);

                    }
                    else
                    {
                        p_objGrp.DrawLine(m_pen, 32f, p_intPosY + 1.5f, 32f, p_intPosY + 1.5f);
                    }
                }
                
                m_blnHaveMoreLine = false;
                // This row is 6 mm tall.
                p_intPosY += 6;
                p_objGrp.PageUnit = Gr;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Restarting the context together with the flag lets the line be printed again
                // from its start.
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
                        // The array is stored as given, so its elements must follow the index
                        // order the print method reads. A null value leaves the earlier array in
                        // place.
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 入院日期打印
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Element 0 is the admission date text, element 1 the admission department, element 2
            /// the ward and element 3 the transfer department.
            /// </summary>
            private object[] m_objDataArr;
            //正文字体
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);
            private Pen m_pen = new System.Drawing.Pen(Brushes.Black, .1f);
            public clsPrintLine6()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 11f));
            }
            /// <summary>
            /// Draws the admission date row. Everything, values included, is inside the title
            /// branch, so with titles off the row only advances 6 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit Gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                Font font = m_fotPrintFont;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院日期________年____月____日____时____分 入院科别_____________病房________转科科别__________", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    // The date text goes at 35 mm, over the blank year to minute fields of the
                    // label. It is converted with ToString without a null check, so element 0 must
                    // be present.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 35f, p_intPosY);
                    if (m_objDataArr[1] != null)
                    {
                        // A department name longer than 6 characters drops to 8 pt so it fits the
                        // blank starting at 112 mm. For example, 5 characters stay at 10.5 pt and
                        // 7 characters use 8 pt.
                        if (m_objDataArr[1].ToString().Length > 6) font = new Font("宋体", 8f);
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), font, Brushes.Black, 112f, p_intPosY);
                    }
                    // The font is reset so the ward text does not inherit the smaller department
                    // font.
                    font = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        // A ward of 5 or more characters is drawn at 8 pt, starting at 147 mm.
                        if (m_objDataArr[2].ToString().Length >= 5) font = new Font("宋体", 8f);
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), font, Brushes.Black, 147f, p_intPosY);
                    }
                    if (m_objDataArr[3] != null)
                    {
                        // A transfer department of 12 or more characters switches to 8 pt; it is
                        // drawn at 165 mm.
                        if (m_objDataArr[3].ToString().Length >= 12) font = new Font("宋体", 8f);
                        p_objGrp.DrawString(m_objDataArr[3].ToString(), font, Brushes.Black, 165f, p_intPosY);
                    }
                }
                m_blnHaveMoreLine = false;
                p_intPosY += 6;
                p_objGrp.PageUnit = Gr;
            }

            public override void m_mthReset()
            {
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
        /// 转科日期及科别
        /// </summary>
        private class clsPrintLine6a : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Element 0 is a comma-separated list of up to three transfer entries.
            /// </summary>
            private object[] m_objDataArr;
            //正文字体
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);
            private Pen m_pen = new System.Drawing.Pen(Brushes.Black, .1f);
            public clsPrintLine6a()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 11f));
            }
            /// <summary>
            /// Draws the transfer row in 9 pt. The label for three transfers is drawn only with
            /// titles, but the transfer values are drawn whenever element 0 is not null.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit Gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                Font font = new Font("宋体", 9f);
               
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("转科1.____年__月__日__时转______________2.____年__月__日__时转______________3.____年__月__日__时转______________ ", font, Brushes.Black, 15f, p_intPosY);
                }
                if (m_objDataArr[0] != null)
                {
                    // aa is the trimmed text of element 0; Substring over its whole length returns
                    // it unchanged.
                    string aa = m_objDataArr[0].ToString().Trim().Substring(0, m_objDataArr[0].ToString().Trim().Length);
                    string[] aaarr = aa.Split(',');
                    // Each entry ends in a 13-character tail read by offsets from its end: the
                    // name is everything before that tail. Year is 4 characters at length−12,
                    // month at length−8, day at length−6 and hour at length−3. For example, in a
                    // 20-character entry the name is characters 0–6, year 8–11, month 12–13, day
                    // 14–15 and hour 17–18. An entry shorter than 13 characters makes Substring
                    // throw ArgumentOutOfRangeException.
                    if (aaarr.Length > 1)
                    {
                        // First transfer: name at 58 mm, year at 26, month at 36, day at 42 and
                        // hour at 48 mm.
                        p_objGrp.DrawString(aaarr[0].Substring(0, aaarr[0].Length - 13), font, Brushes.Black, 58f, p_intPosY);
                        p_objGrp.DrawString(aaarr[0].Substring(aaarr[0].Length - 12, 4), font, Brushes.Black, 26f, p_intPosY);
                        p_objGrp.DrawString(aaarr[0].Substring(aaarr[0].Length - 8, 2), font, Brushes.Black, 36f, p_intPosY);
                        p_objGrp.DrawString(aaarr[0].Substring(aaarr[0].Length - 6, 2), font, Brushes.Black, 42f, p_intPosY);
                        p_objGrp.DrawString(aaarr[0].Substring(aaarr[0].Length - 3, 2), font, Brushes.Black, 48f, p_intPosY);
                    }
                    // The check is against one more than the entry's index, so each entry needs a
                    // following comma. "a," splits into two pieces and prints one transfer, and
                    // "a,b,c," prints all three.
                    if (aaarr.Length > 2)
                    {
                        // The second transfer uses the middle blank: name at 116 mm, date parts
                        // from 82 to 105 mm.
                        p_objGrp.DrawString(aaarr[1].Substring(0, aaarr[1].Length - 13), font, Brushes.Black, 116f, p_intPosY);
                        p_objGrp.DrawString(aaarr[1].Substring(aaarr[1].Length - 12, 4), font, Brushes.Black, 82f, p_intPosY);
                        p_objGrp.DrawString(aaarr[1].Substring(aaarr[1].Length - 8, 2), font, Brushes.Black, 93f, p_intPosY);
                        p_objGrp.DrawString(aaarr[1].Substring(aaarr[1].Length - 6, 2), font, Brushes.Black, 99f, p_intPosY);
                        p_objGrp.DrawString(aaarr[1].Substring(aaarr[1].Length - 3, 2), font, Brushes.Black, 105f, p_intPosY);
                    }
                    if (aaarr.Length > 3)
                    {
                        // The third transfer uses the right-hand blank: name at 172 mm, date parts
                        // from 140 to 162 mm.
                        p_objGrp.DrawString(aaarr[2].Substring(0, aaarr[2].Length - 13), font, Brushes.Black, 172f, p_intPosY);
                        p_objGrp.DrawString(aaarr[2].Substring(aaarr[2].Length - 12, 4), font, Brushes.Black, 140f, p_intPosY);
                        p_objGrp.DrawString(aaarr[2].Substring(aaarr[2].Length - 8, 2), font, Brushes.Black, 150f, p_intPosY);
                        p_objGrp.DrawString(aaarr[2].Substring(aaarr[2].Length - 6, 2), font, Brushes.Black, 157f, p_intPosY);
                        p_objGrp.DrawString(aaarr[2].Substring(aaarr[2].Length - 3, 2), font, Brushes.Black, 162f, p_intPosY);
                    }
                }
              
                m_blnHaveMoreLine = false;
                // This row is 6 mm tall whether or not anything was drawn.
                p_intPosY += 6;
                p_objGrp.PageUnit = Gr;
            }

            public override void m_mthReset()
            {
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
        /// 出院日期
        /// </summary>
        private class clsPrintLine7 : clsPrintLineBase
        {
            /// <summary>
            /// Element 0 is the discharge time, element 1 the department, element 2 the ward and
            /// element 3 the number of days in hospital.
            /// </summary>
            private object[] m_objDataArr;
            //正文字体
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);
            private Pen m_pen = new System.Drawing.Pen(Brushes.Black, .1f);
            public clsPrintLine7()
            {
            }
            /// <summary>
            /// Draws the discharge row. Labels and seven underlines depend on the title flag, but
            /// all four values are drawn in every case. Elements 0 and 3 are converted without null
            /// checks, so they must be present.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit Gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("出院时间      年    月    日    时 出院科别                病房        实际住院      天", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    // The first four underlines sit under the year, month, day and hour blanks;
                    // the rest sit under department, ward and days.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97f, p_intPosY + 4, 124f, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33f, p_intPosY);
                Font font = m_fotPrintFont;
                if (m_objDataArr[1] != null)
                {
                    // A department name longer than 6 characters is drawn at 8 pt from 98 mm.
                    if (m_objDataArr[1].ToString().Length > 6) font = new Font("宋体", 8f);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), font, Brushes.Black, 98f, p_intPosY);
                }
                // The font is reset so the ward width check starts again from 10.5 pt.
                font = m_fotPrintFont;
                if (m_objDataArr[2] != null)
                {
                    // A ward of 7 or more characters is drawn at 8 pt from 135 mm.
                    if (m_objDataArr[2].ToString().Length >= 7) font = new Font("宋体", 8f);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), font, Brushes.Black, 135f, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165f, p_intPosY);
                // This row is 7 mm tall, one more than the admission rows.
                p_intPosY += 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = Gr;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
        /// 门(急)诊诊断
        /// </summary>
        private class clsPrintLine8 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Element 0 is the diagnosis text and element 1 its code.
            /// </summary>
            private object[] m_objDataArr;
            //正文字体
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);
            private Pen m_pen = new System.Drawing.Pen(Brushes.Black, .1f);
            public clsPrintLine8()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }
            /// <summary>
            /// Draws the outpatient diagnosis row. The code at 138 mm appears only with titles on,
            /// while the diagnosis text in element 0 is always drawn in a box that may wrap.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit Gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("门(急)诊诊断                                             疾病编码         ", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 119, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 137, p_intPosY + 4, 175, p_intPosY + 4);
                    if (m_objDataArr[1] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 138f, p_intPosY);
                    }
                }
                Font font = m_fotPrintFont;
                RectangleF rc = new RectangleF(43, p_intPosY, 90, 40);
                StringFormat srtFm = new StringFormat();
                // Up to 21 characters: 10.5 pt in a 90 × 40 mm box at 43 mm. For 22–27 characters:
                // 8.5 pt, with the box moved left to 39 mm. Over 27 characters: the box also
                // narrows to 83 mm and rises 2 mm so the text wraps. For example, 25 characters
                // take the second layout and 30 take the third.
                if (m_objDataArr[0].ToString().Length > 21)
                {
                    font = new Font("宋体", 8.5f);
                    rc = new RectangleF(39, p_intPosY, 90, 35);
                    if (m_objDataArr[0].ToString().Length > 27)
                    {
                        rc = new RectangleF(39, p_intPosY - 2, 83, 35);
                    }
                    srtFm.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(),
                    font, Brushes.Black, rc, srtFm);
                m_blnHaveMoreLine = false;
                // This row is 6 mm tall, even if the wrapped text runs lower.
                p_intPosY += 6;
                p_objGrp.PageUnit = Gr;
            }

            public override void m_mthReset()
            {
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
        /// 出院诊断（标题行）
        /// </summary>
        private class clsPrintLine10 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            //正文字体
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);
            private Font m_fotPrintFonts = new System.Drawing.Font("宋体", 9f);
            private Pen m_pen = new System.Drawing.Pen(Brushes.Black, .1f);
            public clsPrintLine10()
            {
            }
            /// <summary>
            /// Draws the column header of the two-column discharge diagnosis table and keeps the
            /// starting position in m_intPosY.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit Gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                m_intPosY = p_intPosY;
                if (s_blnPrintTitle)
                {
                    // Top rule across the full table width from 13 to 197 mm.
                    p_objGrp.DrawLine(m_pen, 13f, p_intPosY, 197f, p_intPosY);
                    // The side borders use fixed page coordinates from 39 to 283 mm, not the row
                    // position, so they frame the whole page body.
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, 283);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, 283);
                    // Left column set: diagnosis at 25 mm, code at 78 mm, and admission condition
                    // at 97 mm on two stacked lines. The right set repeats this at 120, 169 and
                    // 188 mm.
                    p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 25f, p_intPosY + 4);
                    p_objGrp.DrawString("疾病编码", m_fotPrintFont, Brushes.Black, 78f, p_intPosY + 4);
                    p_objGrp.DrawString("入院", m_fotPrintFont, Brushes.Black, 97f, p_intPosY + 2);
                    p_objGrp.DrawString("病情", m_fotPrintFont, Brushes.Black, 97f, p_intPosY + 6);
                    p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 120f, p_intPosY + 4);
                    p_objGrp.DrawString("疾病编码", m_fotPrintFont, Brushes.Black, 169f, p_intPosY + 4);
                    p_objGrp.DrawString("入院", m_fotPrintFont, Brushes.Black, 188f, p_intPosY + 2);
                    p_objGrp.DrawString("病情", m_fotPrintFont, Brushes.Black, 188f, p_intPosY + 6);
                    // The header takes 12 mm whether or not titles are drawn, so the diagnosis
                    // rows below stay in the same place.
                    p_intPosY += 12;
                }
                else p_intPosY += 12;

                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = Gr;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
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
        /// 出院诊断（主诊断）
        /// </summary>
        private class clsPrintLine11 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            //正文字体
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);
            private Pen m_pen = new System.Drawing.Pen(Brushes.Black, .1f);

            /// <summary>
            /// Reset to true by m_mthReset.
            /// </summary>
            private bool m_blnFirstPrint = true; //是否不是第一次打印
            private string strMainDiagnose = "";
            public clsPrintLine11()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }
            /// <summary>
            /// Only switches the page unit and restores it, so nothing is drawn and p_intPosY is
            /// unchanged; the line takes no height.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit Gr = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = Gr;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Reset clears the first-print state together with the flag and the text context.
                m_blnFirstPrint = true;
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
        /// 出院诊断（其他诊断）
        /// </summary>
        private partial class clsPrintLine12 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Holds the array given through the property; m_objSubDataArr is a separate array
            /// field.
            /// </summary>
            private object[] m_objDataArr;
            private object[] m_objSubDataArr;
            private int m_intobjdatamus;
            //正文字体
            private Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5f);
            private Font m_fotPrintFontSmall = new System.Drawing.Font("宋体", 9f);
            private Pen m_pen = new System.Drawing.Pen(Brushes.Black, .1f);
            /// <summary>
            /// Starts as true for a new instance.
            /// </summary>
            private bool m_blnFirstPrint = true; //是否不是第一次打印
            private string strOtherDiagnose = "";
            /// <summary>
            /// The rich text context uses black 10.5 pt text, the same size as the main print font.
            /// </summary>
            public clsPrintLine12()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }
        }
    }
}
