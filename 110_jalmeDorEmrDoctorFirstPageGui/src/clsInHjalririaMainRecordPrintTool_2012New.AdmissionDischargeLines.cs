/*
 * Prints the admission-to-discharge block of a record's first page. Each nested line class draws
 * one row of a form onto a Graphics, working in millimetres. It takes its values as an object
 * array through m_ObjPrintLineInfo and prints when m_mthPrintNextLine is called with the running
 * vertical position, which it advances by ref for the next row. The shared s_blnPrintTitle flag
 * controls whether captions, underlines and grid lines are drawn. Some rows still print their
 * values without it, while others print nothing. Most rows clear m_blnHaveMoreLine after one call,
 * and m_mthReset sets it again before a new pass.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2012New : jalmeDor.Emr.Base.Gui.infPrintRecord
    {
        #region 成员变量
        private partial class clsPrintLine133 : clsPrintLineBase//说明
        {
            /// <summary>
            /// Draws the admission route caption, a 3 mm box at x 32 and the route value over that
            /// box; nothing at all is drawn unless s_blnPrintTitle is set.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // All coordinates below are millimetres; the caller's page unit is kept here and
                // put back at the end so rows drawn afterwards keep their own unit.
                GraphicsUnit previousPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle == true)
                {
                    p_objGrp.DrawString("入院途径   1.急诊  2.门诊  3.其他医疗机构转入  9.其他", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                    if (m_objDataArr[0].ToString() != "")
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_pen, 32, p_intPosY + 1.5f, 32, p_intPosY + 1.5f);
                    }
                }
                // The row finishes in a single call; 6 mm is the row step shared by the other
                // single-line rows of this block.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = previousPageUnit;
            }
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter keeps the value only when it is not null, so assigning null leaves the
            /// previous array in place; the getter reads the base class field, not the array kept
            /// here.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null) m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Admission time, admission department and ward row; all of it, values included, is drawn
        /// only when s_blnPrintTitle is set.
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase//说明
        {
            private clsPrintRichTextContext m_objText1;
            public clsPrintLine6()
            {
                // The rich text context is touched only by m_mthReset in this class.
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 11F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit previousPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Starts from the 10.5 pt row font; each value below may swap in a smaller font of
                // its own.
                Font p_fotPrintFont = m_fotPrintFont;
                if (s_blnPrintTitle == true)
                {
                    // The runs of spaces in the caption are the blanks marked by the underlines
                    // below: year 31–41, month 45–52, day 57–63, hour 68–75, department 97–124 and
                    // ward 133–146 mm, each 4 mm below the row top.
                    p_objGrp.DrawString("入院时间      年    月    日    时 入院科别                病房         ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);  
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);  
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);  
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);  

                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);  
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);  
                    
                    // The whole admission time string is drawn from x 33, so its own spacing has
                    // to line up with the year, month, day and hour blanks of the caption.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    if (m_objDataArr[1] != null)
                    {
                        // A department name longer than 6 characters drops to 8 pt to fit the 27
                        // mm underline; a 7-character name prints at 8 pt, a 6-character one stays
                        // at 10.5 pt.
                        if (m_objDataArr[1].ToString().Length > 6)
                        {
                            p_fotPrintFont = new Font("宋体", 8);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), p_fotPrintFont, Brushes.Black, 98, p_intPosY);
                    }
                    // Resetting here keeps the ward's font choice independent of the department's.
                    p_fotPrintFont = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                        {
                            // The ward underline is only 13 mm, so the ward shrinks from 5
                            // characters on, one less than the department's limit.
                            if (m_objDataArr[2].ToString().Length >= 5)
                        {
                            p_fotPrintFont = new Font("宋体", 8);
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), p_fotPrintFont, Brushes.Black, 135, p_intPosY);
                    }

                }
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = previousPageUnit;
            }
            /// <summary>
            /// Element 0 is the admission time, element 1 the department and element 2 the ward.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null) m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Row for up to three department transfers, each with year, month, day, hour and the
        /// department moved to.
        /// </summary>
        private class clsPrintLine6a : clsPrintLineBase//说明
        {
            private clsPrintRichTextContext m_objText1;
            public clsPrintLine6a()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 11F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit previousPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // A 9 pt font is used for the whole row so the three transfer slots of the caption
                // fit across the page.
                Font Fonts = new Font("宋体", 9);
                if (s_blnPrintTitle == true)
                {
                    p_objGrp.DrawString("转科1.____年__月__日__时转______________2.____年__月__日__时转______________3.____年__月__日__时转______________ ", Fonts, Brushes.Black, 15, p_intPosY);
                }
                // Unlike the admission row, the transfer values are printed whether or not the
                // caption is.
                if (m_objDataArr[0]!= null)
                {
                  
                    // The trimmed text is split on commas; Substring from 0 over the full trimmed
                    // length yields the whole trimmed string.
                    string[] _ShiftData = m_objDataArr[0].ToString().Trim().Substring(0,m_objDataArr[0].ToString().Trim().Length).Split(',');
                    // Entry k is printed only when the split gives more than k+1 pieces, so the
                    // last piece never prints: "a,b," gives three pieces and prints a and b, while
                    // a lone "a" prints nothing.
                    if (_ShiftData.Length>1)
                    {
                        // Each entry is read from its end: for a 20-character entry, characters
                        // 0–6 are the department, 8–11 the year, 12–13 the month, 14–15 the day
                        // and 17–18 the hour, with 7, 16 and 19 skipped. Every printed entry must
                        // be at least 13 characters long.
                        p_objGrp.DrawString(_ShiftData[0].Substring(0, _ShiftData[0].Length - 13), Fonts, Brushes.Black, 58, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[0].Substring(_ShiftData[0].Length - 12, 4), Fonts, Brushes.Black, 26, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[0].Substring(_ShiftData[0].Length - 8, 2), Fonts, Brushes.Black, 36, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[0].Substring(_ShiftData[0].Length - 6, 2), Fonts, Brushes.Black, 42, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[0].Substring(_ShiftData[0].Length - 3, 2), Fonts, Brushes.Black, 48, p_intPosY);
                    }
                    if (_ShiftData.Length > 2)
                    {
                        // The second transfer uses the middle slot of the caption: department at
                        // 116, year at 82, month 93, day 99, hour 105.
                        p_objGrp.DrawString(_ShiftData[1].Substring(0, _ShiftData[1].Length - 13), Fonts, Brushes.Black, 116, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[1].Substring(_ShiftData[1].Length - 12, 4), Fonts, Brushes.Black, 82, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[1].Substring(_ShiftData[1].Length - 8, 2), Fonts, Brushes.Black, 93, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[1].Substring(_ShiftData[1].Length - 6, 2), Fonts, Brushes.Black, 99, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[1].Substring(_ShiftData[1].Length - 3, 2), Fonts, Brushes.Black, 105, p_intPosY);
                    }
                    if (_ShiftData.Length > 3)
                    {
                        // The third transfer uses the right slot: department at 172, year at 140,
                        // month 150, day 157, hour 162.
                        p_objGrp.DrawString(_ShiftData[2].Substring(0, _ShiftData[2].Length - 13), Fonts, Brushes.Black, 172, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[2].Substring(_ShiftData[2].Length - 12, 4), Fonts, Brushes.Black, 140, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[2].Substring(_ShiftData[2].Length - 8, 2), Fonts, Brushes.Black, 150, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[2].Substring(_ShiftData[2].Length - 6, 2), Fonts, Brushes.Black, 157, p_intPosY);
                        p_objGrp.DrawString(_ShiftData[2].Substring(_ShiftData[2].Length - 3, 2), Fonts, Brushes.Black, 162, p_intPosY);
                    }
                }
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = previousPageUnit;
            }
            /// <summary>
            /// Element 0 holds the comma-separated transfer entries.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null) m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Discharge time, discharge department, ward and length of stay row.
        /// </summary>
        private class clsPrintLine7 : clsPrintLineBase//说明
        {
            public clsPrintLine7()
            {
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit previousPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                Font p_fotPrintFont;
                if (s_blnPrintTitle == true)
                {
                    // The same layout as the admission row, plus a days blank underlined from 163
                    // to 172 mm.
                    p_objGrp.DrawString("出院时间      年    月    日    时 出院科别                病房        实际住院      天", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);  
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);  
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);  
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);  

                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);  
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);  

                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }
                // Discharge values are printed even when the caption is not, so element 0 must be
                // set on every call.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                p_fotPrintFont = m_fotPrintFont;
                if (m_objDataArr[1] != null)
                    {
                        // The department shrinks to 8 pt above 6 characters, the same rule as on
                        // the admission row.
                        if (m_objDataArr[1].ToString().Length > 6)
                    {
                        p_fotPrintFont = new Font("宋体", 8);
                    }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), p_fotPrintFont, Brushes.Black, 98, p_intPosY);
                }
                p_fotPrintFont = m_fotPrintFont;
                if (m_objDataArr[2] != null)
                    {
                        // The ward here keeps 10.5 pt up to 6 characters and shrinks from 7, a
                        // looser limit than the admission row's 5.
                        if (m_objDataArr[2].ToString().Length >= 7)
                    {
                        p_fotPrintFont = new Font("宋体", 8);
                    }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), p_fotPrintFont, Brushes.Black, 135, p_intPosY);
                }
                // Element 3, the days in hospital, sits in the days blank.
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                // This row steps 7 mm rather than 6, which places the following row 1 mm lower.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = previousPageUnit;
            }
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null) m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Outpatient or emergency diagnosis row with its disease code and outpatient doctor.
        /// </summary>
        private class clsPrintLine8 : clsPrintLineBase//说明
        {
            private clsPrintRichTextContext m_objText1;
            public clsPrintLine8()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit previousPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle == true)
                {
                    p_objGrp.DrawString("门(急)诊诊断                                             疾病编码         门(急)诊医生__________", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 119, p_intPosY + 4);  
                    p_objGrp.DrawLine(m_pen, 137, p_intPosY + 4, 155, p_intPosY + 4);  
                    // The code, drawn at 138 over the 137–155 underline, and the doctor, at 177,
                    // are printed only together with the caption.
                    if (m_objDataArr[1] != null)
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 138, p_intPosY);
                    if (m_objDataArr[2] != null)
                            p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 177, p_intPosY);
                }
                Font p_fotPrintFont = m_fotPrintFont;
                // The diagnosis is drawn into a rectangle, so text wider than 90 mm wraps within
                // it instead of running on.
                RectangleF rectf = new RectangleF(43, p_intPosY, 90, 40);
                StringFormat format = new StringFormat();
                // Up to 21 characters print at 10.5 pt from x 43. From 22 the font drops to 8.5 pt
                // and the box starts at x 39. Beyond 27 the box also rises 2 mm and narrows to 83
                // mm, e.g. a 30-character diagnosis fills (39, y−2, 83, 35).
                if (m_objDataArr[0].ToString().Length > 21)
                {
                    p_fotPrintFont = new Font("宋体", 8.5f);
                    rectf = new RectangleF(39, p_intPosY, 90, 35);
                    if (m_objDataArr[0].ToString().Length > 27)
                    {
                        rectf = new RectangleF(39, p_intPosY - 2, 83, 35);
                    }
                    // FitBlackBox lets glyphs that overhang the rectangle still be drawn.
                    format.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), p_fotPrintFont, Brushes.Black, rectf, format);

                m_blnHaveMoreLine = false;
                // The step stays 6 mm however many lines the wrapped diagnosis took.
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = previousPageUnit;
            }
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null) m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Header of the discharge diagnosis table, with its grid and the four admission condition
        /// columns.
        /// </summary>
        private class clsPrintLine10 : clsPrintLineBase//总标题
        {
            public clsPrintLine10()
            {
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit previousPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Records where the table starts in the base class position field before the local
                // position moves.
                m_intPosY = p_intPosY;
                if (s_blnPrintTitle == true)
                {
                    #region 画线
                    // The top rule follows the current position, but the side borders at 13 and
                    // 197 always run from 39 to 280 mm on the page.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, 280);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, 280);
                    // Column dividers at 138 and 157 run 99 mm down, splitting diagnosis, code and
                    // admission condition.
                    p_objGrp.DrawLine(m_pen, 138, p_intPosY, 138, p_intPosY + 99);
                    // This short rule under the admission condition heading sets off the four
                    // sub-columns at 157, 167, 177 and 187 mm.
                    p_objGrp.DrawLine(m_pen, 157, p_intPosY + 5, 197, p_intPosY + 5);
                    p_objGrp.DrawLine(m_pen, 157, p_intPosY, 157, p_intPosY + 99);
                    p_objGrp.DrawLine(m_pen, 167, p_intPosY + 5, 167, p_intPosY + 99);
                    p_objGrp.DrawLine(m_pen, 177, p_intPosY + 5, 177, p_intPosY + 99);
                    p_objGrp.DrawLine(m_pen, 187, p_intPosY + 5, 187, p_intPosY + 99);
                    #endregion
                    #region 画字
                    p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 58, p_intPosY + 6);
                    p_objGrp.DrawString("疾病编码", m_fotPrintFont, Brushes.Black, 140, p_intPosY + 6);
                    p_objGrp.DrawString("入院病情", m_fotPrintFont, Brushes.Black, 169, p_intPosY + 1);
                    p_objGrp.DrawString("有", m_fotPrintFont, Brushes.Black, 159, p_intPosY + 8);
                    p_objGrp.DrawString("临床", m_fotPrintFont, Brushes.Black, 168, p_intPosY + 6);
                    p_objGrp.DrawString("未确定", m_fotPrintFonts, Brushes.Black, 167, p_intPosY + 10);
                    p_objGrp.DrawString("情况", m_fotPrintFont, Brushes.Black, 178, p_intPosY + 6);
                    p_objGrp.DrawString("不明", m_fotPrintFont, Brushes.Black, 178, p_intPosY + 10);
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 189, p_intPosY + 8);
                    #endregion
                    // Eighteen row rules are drawn 7 mm apart from y+15 to y+134; the loop leaves
                    // the position at y+141 and subtracting 124 brings it back to y+17.
                    p_intPosY = p_intPosY + 15;
                    for (int i = 1; i <= 18; i++)
                    {
                        p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                        p_intPosY = p_intPosY + 7;
                    }
                    p_intPosY = p_intPosY - 124;
                }
                else
                {
                    // Without the grid the position still moves 17 mm, so the diagnosis rows land
                    // in the same place either way.
                    p_intPosY = p_intPosY + 17;
                }

                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = previousPageUnit;
            }
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Font m_fotPrintFonts = new Font("宋体", 9F);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null) m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Main diagnosis row: prints the diagnosis 27 characters per 7 mm row and can carry its
        /// remainder onto the next page.
        /// </summary>
        private class clsPrintLine11 : clsPrintLineBase//主要诊断
        {
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Set by m_mthReset and cleared after the first call, so the label, tick and code
            /// print only once per pass.
            /// </summary>
            private bool m_blnFirstPrint = true;
            /// <summary>
            /// Holds the diagnosis text still to be printed; it shrinks as rows are drawn.
            /// </summary>
            private string strMainDiagnose = "";
            public clsPrintLine11()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit previousPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (m_blnFirstPrint == true)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主要诊断：", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // The tick goes in the admission condition column that matches the code: "0"
                    // at 159, "1" at 169, "2" at 179, "3" at 189. Any other value draws no tick.
                    switch (m_objDataArr[1].ToString())
                    {
                        case "0"://有
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 159, p_intPosY);
                            break;
                        case "1"://临床
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 169, p_intPosY);
                            break;
                        case "2"://情况不明
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 179, p_intPosY);
                            break;
                        case "3"://无
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 189, p_intPosY);
                            break;
                    }
                    // The disease code falls in the 138–157 code column of the table header.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 139, p_intPosY);
                    m_blnFirstPrint = false;
                }                

                // Full 27-character rows are printed first; a 60-character diagnosis prints two
                // full rows here and leaves 6 characters for the last row.
                while (strMainDiagnose.Length > 27)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 27), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    m_intRows++;
                    p_intPosY = p_intPosY + 7;
                    // Reaching 270 mm ends the page: the position is set to 1000 and the page
                    // count is raised, while the rest of the text stays in strMainDiagnose.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        m_intPages++;
                        strMainDiagnose = strMainDiagnose.Substring(27);
                        break;
                    }
                    else
                        strMainDiagnose = strMainDiagnose.Substring(27);
                }
                // With the position at 1000 the last row is skipped and m_blnHaveMoreLine stays
                // set, so the next call resumes from the remainder without repeating the label.
                if (p_intPosY != 1000)
                {
                    if (strMainDiagnose.Length <= 27)
                    {
                        p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                        m_intRows++;
                        m_blnHaveMoreLine = false;
                        p_intPosY = p_intPosY + 7;
                        // Even after the last row a page end still sets the 1000 position, though
                        // the line already reports no more content.
                        if (p_intPosY >= 270)
                        {
                            p_intPosY = 1000;
                            m_intPages++;
                        }
                    }
                    p_objGrp.PageUnit = previousPageUnit;
                }
            }
            private object[] m_objDataArr;
             private Font m_fotPrintFont = new Font("宋体", 10.5f);
             private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Restarts the main diagnosis so the next pass reloads the text from the data array
            /// and prints the label again.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null) m_objDataArr = (object[])value;
                }
                get
                {
                    return this.m_objPrintLineInfo;
                }
            }
        }
        private partial class clsPrintLine12 : clsPrintLineBase//其他诊断
        {
            private clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            /// <summary>
            /// Starts true on a new instance, as on the main diagnosis row.
            /// </summary>
            private bool m_blnFirstPrint = true;
            private object[] m_objSubDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Starts empty and holds other diagnosis text for the rows of this line.
            /// </summary>
            private string strOtherDiagnose = "";
            public clsPrintLine12()
            {
                // Uses the same 10.5 pt 宋体 font as the main diagnosis row's rich text context.
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
        }           
        #endregion 成员变量
    }
}
