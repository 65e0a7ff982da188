/*
 * Draws several bands of a printed inpatient record page with GDI+, each band a nested print-line
 * class that advances a shared vertical cursor passed by reference. Each band's data comes in as
 * an object array through m_ObjPrintLineInfo and is read by index, so it has to be set before
 * printing. Each print call switches the Graphics to millimetres, draws fixed labels only when
 * s_blnPrintTitle is set, draws the values, clears m_blnHaveMoreLine and puts the caller's page
 * unit back. m_mthReset sets the flag again for the next pass. The diagnosis bands wrap text at 15
 * characters per 7 mm underlined row, count rows in m_intRowsXY, and the other-diagnosis band pads
 * the table to ten rows and draws its vertical lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// [功能描述: 个人基本信息打印工具]<br></br>
    /// </summary>
    public partial class clsInHjalririaMainRecord_XJPrintTool_2 : infPrintRecord
    {
        #region 打印行

        #region 入出院日期及科室
        /// <summary>
        /// 入出院日期及科室
        /// </summary>
        private partial class clsPrintLine7 : clsPrintLineBase
        {
            /// <summary>
            /// 打印初始化
            /// </summary>
            /// <param name="p_intPosY">行坐标</param>
            /// <param name="p_objGrp">绘图图面</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {

                // Every coordinate below is in millimetres. The caller's page unit is saved here
                // and restored at the end, so drawing done afterwards in other units is
                // unaffected.
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Element 3 holds one or more department names separated by spaces. More than one
                // token moves it to its own labelled row below. Consecutive spaces produce empty
                // tokens, and these still count toward the length.
                string s1 = m_objDataArr[3].ToString().Trim();
                string[] temp;
                string strchangeOne = string.Empty;
                string strchangeTwo = string.Empty;
                string strchangeThree = string.Empty;
                char[] c = new char[] { ' ' };
                temp = s1.Split(c);
                Font f;
                if (s_blnPrintTitle)
                {
                    // The header differs by layout. With several tokens the transfer label is left
                    // off this row, because a separate labelled row follows. With a single token
                    // the label stays on this row.
                    if (temp.Length > 1)
                        p_objGrp.DrawString("出院日期      年    月    日    时     出院科别", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    else
                        p_objGrp.DrawString("出院日期      年    月    日    时     出院科别                  转科科别", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                // Element 0 goes after the date label at x 33, on the same row as the header.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold, Brushes.Black, 33, p_intPosY);
                f = m_fotPrintFontBold;
                if (m_objDataArr[1] != null)
                {
                    // Texts longer than six characters switch to a 9.5 pt bold font so they fit
                    // before the next column. Shorter texts keep the 10.5 pt bold font.
                    if (m_objDataArr[1].ToString().Length > 6)
                    {
                        f = new Font("SimSun", 9.5f, FontStyle.Bold);
                    }
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), f, Brushes.Black, 105, p_intPosY);
                }
                f = m_fotPrintFontBold;
                if (temp.Length > 1)
                {
                    // The transfer row sits 7 mm below the date row. Its label is drawn even when
                    // titles are off.
                    p_intPosY = p_intPosY + 7;
                    p_objGrp.DrawString("转科科别", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (temp.Length > 3)
                    {
                        // Tokens are grouped three per row and joined without separators: tokens 0
                        // to 2, then 3 to 5, then all the rest. For example, five tokens A B C D E
                        // give "ABC" on this row and "DE" 6 mm below, and the third row stays
                        // empty.
                        for (int i = 0; i < temp.Length; i++)
                        {
                            if (i < 3)
                                strchangeOne += temp[i];
                            else if (i < 6)
                                strchangeTwo += temp[i];
                            else
                                strchangeThree += temp[i];
                        }
                        p_objGrp.DrawString(strchangeOne, m_fotPrintFontBold, Brushes.Black, 33, p_intPosY);
                        // A later row is drawn, and the cursor moved, only when its group is
                        // non-empty. A group made only of empty tokens is therefore skipped.
                        if (strchangeTwo.Length != 0)
                        {
                            p_intPosY = p_intPosY + 6;
                            p_objGrp.DrawString(strchangeTwo, m_fotPrintFontBold, Brushes.Black, 33, p_intPosY);
                            if (strchangeThree.Length != 0)
                            {
                                p_intPosY = p_intPosY + 6;
                                p_objGrp.DrawString(strchangeThree, m_fotPrintFontBold, Brushes.Black, 33, p_intPosY);
                            }
                        }
                    }
                    else
                    {
                        // With two or three tokens, the original text is drawn on one row with its
                        // spaces kept.
                        p_objGrp.DrawString(m_objDataArr[3].ToString().Trim(), m_fotPrintFontBold, Brushes.Black, 33, p_intPosY);
                    }
                }
                else
                {
                    // A single department name goes on the date row at x 155, in the column after
                    // the transfer label of the header.
                    p_objGrp.DrawString(m_objDataArr[3].ToString().Trim(), m_fotPrintFontBold, Brushes.Black, 155, p_intPosY);
                }

                // The cursor ends 6 mm below the last row drawn. That is 6 mm in total for a
                // single department, 13 with one transfer row, 19 with two and 25 with three.
                p_intPosY = p_intPosY + 6;
                // Marks the line as fully drawn. m_mthReset sets the flag back.
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gu;
            }
            /// <summary>
            /// 重新初始化
            /// </summary>
            public override void m_mthReset()
            {
                // Re-arms the line so that a later print pass draws it again. This class keeps no
                // other state between calls.
                m_blnHaveMoreLine = true;
            }
            /// <summary>
            /// 设置打印数据[数据个数、顺序必须与打印格式文本一致]
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, so the previously assigned array stays in use.
                    // Otherwise the value must be an object[] or the cast throws.
                    if (value != null)
                        m_objDataArr = (object[])value;
                }
            }
        }
        #endregion

        #region 个人基本情况
        /// <summary>
        /// 个人基本情况
        /// </summary>
        private class clsPrintLine8 : clsPrintLineBase
        {
            /// <summary>
            /// 绘图格式
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;

            /// <summary>
            /// 数据数组
            /// </summary>
            private object[] m_objDataArr = null;

            /// <summary>
            ///普通字体
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// 加粗小字体
            /// </summary>
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            /// <summary>
            /// 绘图线性
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine8()
            {
                // Builds the rich-text context that m_mthReset restarts. The print method itself
                // draws only with DrawString.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 打印初始化
            /// </summary>
            /// <param name="p_intPosY">行坐标</param>
            /// <param name="p_objGrp">绘图图面</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Draws the discharge-mode row at the incoming cursor and the outpatient diagnosis
                // row 6 mm below it.
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Codes [5], [6] and [7], [1] and the two diagnoses print whether or not
                // s_blnPrintTitle is set.
                if (s_blnPrintTitle)
                {

                    // The title rows match the two value rows: codes and doctor at the cursor,
                    // diagnosis labels 6 mm lower.
                    p_objGrp.DrawString("出院方式           治疗类别           自制中药制剂               门诊医生                    ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                    p_objGrp.DrawString("门(急)诊诊断：中医：                            西医：", m_fotPrintFont, Brushes.Black, 15, p_intPosY + 6);
                }
                {
                    // Element 5 is a code from "1" to "4" mapped to a word at x 34. Any other
                    // value, including an empty one, draws nothing, and a null element is skipped.
                    if (m_objDataArr[5] != null)
                    {
                        if (m_objDataArr[5].ToString().Trim() == "1")
                        {
                            p_objGrp.DrawString("常规", m_fotPrintFontBold, Brushes.Black, 34, p_intPosY);
                        }
                        else if (m_objDataArr[5].ToString().Trim() == "2")
                        {
                            p_objGrp.DrawString("自动", m_fotPrintFontBold, Brushes.Black, 34, p_intPosY);
                        }
                        else if (m_objDataArr[5].ToString().Trim() == "3")
                        {
                            p_objGrp.DrawString("转院", m_fotPrintFontBold, Brushes.Black, 34, p_intPosY);
                        }
                        else if (m_objDataArr[5].ToString().Trim() == "4")
                        {
                            p_objGrp.DrawString("死亡", m_fotPrintFontBold, Brushes.Black, 34, p_intPosY);
                        }
                    }
                    // Element 6 is a code from "1" to "3" mapped to a word at x 67. Unlisted codes
                    // print nothing.
                    if (m_objDataArr[6] != null)
                    {
                        if (m_objDataArr[6].ToString().Trim() == "1")
                        {
                            p_objGrp.DrawString("中", m_fotPrintFontBold, Brushes.Black, 67, p_intPosY);
                        }
                        else if (m_objDataArr[6].ToString().Trim() == "2")
                        {
                            p_objGrp.DrawString("西", m_fotPrintFontBold, Brushes.Black, 67, p_intPosY);
                        }
                        else if (m_objDataArr[6].ToString().Trim() == "3")
                        {
                            p_objGrp.DrawString("中西结合", m_fotPrintFontBold, Brushes.Black, 67, p_intPosY);
                        }
                    }
                    // Element 7 is a code from "0" to "2" mapped to a word at x 112. Unlisted
                    // codes print nothing.
                    if (m_objDataArr[7] != null)
                    {
                        if (m_objDataArr[7].ToString().Trim() == "0")
                        {
                            p_objGrp.DrawString("未知", m_fotPrintFontBold, Brushes.Black, 112, p_intPosY);
                        }
                        else if (m_objDataArr[7].ToString().Trim() == "1")
                        {
                            p_objGrp.DrawString("有", m_fotPrintFontBold, Brushes.Black, 112, p_intPosY);
                        }
                        else if (m_objDataArr[7].ToString().Trim() == "2")
                        {
                            p_objGrp.DrawString("无", m_fotPrintFontBold, Brushes.Black, 112, p_intPosY);
                        }
                    }
                }
                // Element 1 is not null-checked, unlike elements 5 to 7, so the array needs a
                // value there.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold, Brushes.Black, 155, p_intPosY);
                // Smaller bold font used for long diagnosis texts in both boxes.
                Font DrawFont = new Font("SimSun", 9.5f, FontStyle.Bold);
                //格式的约束范围
                RectangleF rectOne = new RectangleF(53, p_intPosY + 6, 55, 8);
                // Both boxes start 6 mm down, on the diagnosis row, and are 8 mm tall. DrawString
                // wraps text to the box width, which is 55 mm on the left and 85 mm on the right.
                RectangleF rectTwo = new RectangleF(115, p_intPosY + 6, 85, 8);
                // FitBlackBox lets glyphs overhang the layout box edge rather than being held
                // inside it.
                StringFormat StrFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                string ss = string.Empty;

                ss = m_objDataArr[3].ToString();
                // Element 3 goes in the left box. Up to 13 characters use the normal bold font,
                // and exactly 14 use the 9.5 pt font. Fifteen or more also use the 9.5 pt font,
                // and the box is raised 2 mm to y + 4 to suit wrapped text.
                if (ss.Length > 13)
                {
                    if (ss.Length == 14)
                    {
                        p_objGrp.DrawString(ss, DrawFont, Brushes.Black, rectOne, StrFormat);
                    }
                    else
                    {
                        rectOne = new RectangleF(53, p_intPosY + 4, 55, 8);
                        p_objGrp.DrawString(ss, DrawFont, Brushes.Black, rectOne, StrFormat);
                    }
                }
                else
                {
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold, Brushes.Black, rectOne, StrFormat);
                }

                ss = m_objDataArr[0].ToString();
                // Element 0 goes in the right box. Up to 21 characters use the normal bold font,
                // and 22 to 24 use the 9.5 pt font at y + 6. Twenty-five or more use the 9.5 pt
                // font with the box raised to y + 4, so a 30-character text is drawn small and 2
                // mm higher.
                if (ss.Length > 21)
                {
                    if (ss.Length <= 24)
                    {
                        p_objGrp.DrawString(ss, DrawFont, Brushes.Black, rectTwo, StrFormat);
                    }
                    else
                    {
                        rectTwo = new RectangleF(115, p_intPosY + 4, 85, 8);
                        p_objGrp.DrawString(ss, DrawFont, Brushes.Black, rectTwo, StrFormat);
                    }
                }
                else
                {
                    p_objGrp.DrawString(ss, m_fotPrintFontBold, Brushes.Black, rectTwo, StrFormat);
                }

                m_blnHaveMoreLine = false;
                // Advances only 6 mm even though the diagnosis row is already 6 mm down, so the
                // cursor ends on that row rather than below it.
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = gu;
            }
            /// <summary>
            /// 重新初始化
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                // Restarts the rich-text context as well as re-arming the line.
                this.m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// 设置打印数据[数据个数、顺序必须与打印格式文本一致]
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
                        m_objDataArr = (object[])value;
                }
            }
        }
        #endregion

        #region 入院诊断
        /// <summary>
        /// 入院诊断
        /// </summary>
        private class clsPrintLine9 : clsPrintLineBase
        {
            /// <summary>
            /// 绘图格式
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;

            /// <summary>
            /// 数据数组
            /// </summary>
            private object[] m_objDataArr = null;

            private object[] m_objSubDataArr = null;

            /// <summary>
            ///普通字体
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// 加粗小字体
            /// </summary>
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine9()
            {
                // Builds the rich-text context that m_mthReset restarts. Drawing here uses
                // DrawString only.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 打印初始化
            /// </summary>
            /// <param name="p_intPosY">行坐标</param>
            /// <param name="p_objGrp">绘图图面</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Moves down 6 mm before anything is drawn, even when data is missing. The
                // admission diagnosis row therefore always starts 6 mm below the incoming cursor.
                p_intPosY = p_intPosY + 6;
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院诊断：中医：                                西医：", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }

                // Smaller bold font for texts longer than each box's threshold.
                Font DrawFont = new Font("SimSun", 9.5f, FontStyle.Bold);
                //格式的约束范围
                RectangleF rectOne = new RectangleF(45, p_intPosY, 60, 8);
                // The left box is 60 mm wide from x 45 and the right box is 85 mm wide from x 115.
                // Both are on this row and 8 mm tall.
                RectangleF rectTwo = new RectangleF(115, p_intPosY, 85, 8);
                StringFormat StrFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                string ss = string.Empty;

                // With no data, the title stays printed and the 6 mm already added is kept. The 7
                // mm row advance at the end is skipped.
                if (m_objDataArr == null || m_objDataArr.Length <= 0)
                {
                    m_blnHaveMoreLine = false;
                    p_objGrp.PageUnit = gu;
                    return;
                }

                // Null elements print as empty text. Element 0 goes in the left box and switches
                // to the 9.5 pt font above 15 characters: a 16-character text is drawn smaller, a
                // 15-character one is not.
                ss = m_objDataArr[0] == null ? "" : m_objDataArr[0].ToString();
                if (ss.Length > 15)
                {
                    p_objGrp.DrawString(ss, DrawFont, Brushes.Black, rectOne, StrFormat);
                }
                else
                {
                    p_objGrp.DrawString(ss, m_fotPrintFontBold, Brushes.Black, rectOne, StrFormat);
                }

                // Element 1 goes in the right box and switches to the 9.5 pt font above 21
                // characters.
                ss = m_objDataArr[1] == null ? "" : m_objDataArr[1].ToString();
                if (ss.Length > 21)
                {
                    p_objGrp.DrawString(ss, DrawFont, Brushes.Black, rectTwo, StrFormat);
                }
                else
                {
                    p_objGrp.DrawString(ss, m_fotPrintFontBold, Brushes.Black, rectTwo, StrFormat);
                }

                m_blnHaveMoreLine = false;
                // A full print advances 13 mm in total: 6 before drawing and 7 after.
                p_intPosY = p_intPosY + 7;
                p_objGrp.PageUnit = gu;
            }
            /// <summary>
            /// 重新初始化
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// 设置打印数据[数据个数、顺序必须与打印格式文本一致]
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
                        m_objDataArr = (object[])value;
                }
            }
        }
        #endregion

        #region 出院情况标志线
        /// <summary>
        /// Draws the header of the discharge diagnosis table: rules, column headings and the five
        /// numbered outcome choices.
        /// </summary>
        private class clsPrintLine10 : clsPrintLineBase
        {
            /// <summary>
            /// 数据数组
            /// </summary>
            private object[] m_objDataArr = null;

            /// <summary>
            ///普通字体
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// 加粗小字体
            /// </summary>
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            /// <summary>
            /// 绘图线性
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine10()
            {
            }

            /// <summary>
            /// 打印初始化
            /// </summary>
            /// <param name="p_intPosY">行坐标</param>
            /// <param name="p_objGrp">绘图图面</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // m_intPosY keeps the header's top edge. The frame drawing in clsPrintLine12 uses
                // offsets +8 and +15 from its m_intPosY, and these match the rules drawn here.
                m_intPosY = p_intPosY;
                if (s_blnPrintTitle)
                {
                    // Full-width top rule from x 15 to x 197.
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    // A short rule 8 mm down spans only x 118 to 168. It separates the outcome
                    // heading from the five choices beneath it.
                    p_objGrp.DrawLine(m_pen, 118, p_intPosY + 8, 168, p_intPosY + 8);
                    p_objGrp.DrawString("出院情况", m_fotPrintFont, Brushes.Black, 135, p_intPosY + 2);
                    p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 58, p_intPosY + 6);
                    p_objGrp.DrawString("ICD-10", m_fotPrintFont, Brushes.Black, 175, p_intPosY + 6);
                    // The five outcome choices sit 10 mm apart starting at x 118, one per column.
                    p_objGrp.DrawString("1治愈", m_fotPrintFont, Brushes.Black, 118, p_intPosY + 10);
                    p_objGrp.DrawString("2好转", m_fotPrintFont, Brushes.Black, 128, p_intPosY + 10);
                    p_objGrp.DrawString("3未愈", m_fotPrintFont, Brushes.Black, 138, p_intPosY + 10);
                    p_objGrp.DrawString("4死亡", m_fotPrintFont, Brushes.Black, 148, p_intPosY + 10);
                    p_objGrp.DrawString("5其他", m_fotPrintFont, Brushes.Black, 158, p_intPosY + 10);

                    // The closing rule of the header sits 15 mm down. Two more millimetres leave a
                    // gap before the first diagnosis row.
                    p_intPosY = p_intPosY + 15;
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    p_intPosY = p_intPosY + 2;
                }
                else
                {
                    // Without titles the cursor still moves 17 mm, the same as the titled branch.
                    // Rows below therefore land in the same place either way.
                    p_intPosY = p_intPosY + 17;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = gu;
            }

            /// <summary>
            /// 重新初始化
            /// </summary>
            public override void m_mthReset()
            {
                // Re-arms the line for the next print pass.
                this.m_blnHaveMoreLine = true;
            }
            /// <summary>
            /// 设置打印数据[数据个数、顺序必须与打印格式文本一致]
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
                        m_objDataArr = (object[])value;
                }
            }
        }

        /// <summary>
        /// 主要诊断
        /// </summary>
        private class clsPrintLine11 : clsPrintLineBase
        {
            /// <summary>
            /// 绘图格式
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;

            /// <summary>
            /// 数据数组
            /// </summary>
            private object[] m_objDataArr = null;

            /// <summary>
            ///普通字体
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// 加粗小字体
            /// </summary>
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            /// <summary>
            /// 绘图线性
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 首次打印
            /// </summary>
            private bool m_blnFirstPrint = true;

            /// <summary>
            /// The part of the main diagnosis not yet drawn. It is loaded from element 0 on the
            /// first print and shortened by 15 characters for each wrapped row.
            /// </summary>
            private string strMainDiagnose = "";

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine11()
            {
                // Builds the rich-text context that m_mthReset restarts.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 打印初始化
            /// </summary>
            /// <param name="p_intPosY">行坐标</param>
            /// <param name="p_objGrp">绘图图面</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // The label, check mark and ICD code are drawn only on the first call after
                // construction or m_mthReset. Later calls only continue with the text left in
                // strMainDiagnose.
                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_objGrp.DrawString("主要诊断", m_fotPrintFont, Brushes.Black, 37, p_intPosY);

                    // Element 1 is an outcome code starting at "0". Code "0" puts the mark at x
                    // 120, and each next code moves it 10 mm right, up to "4" at x 160. Any other
                    // value puts no mark.
                    switch (m_objDataArr[1].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 120, p_intPosY);
                            break;

                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 130, p_intPosY);
                            break;

                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 140, p_intPosY);
                            break;

                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 150, p_intPosY);
                            break;

                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 160, p_intPosY);
                            break;
                    }

                    // Element 2 goes in the last column at x 170, on the first row of the
                    // diagnosis.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 170, p_intPosY);

                    m_blnFirstPrint = false;
                }

                // Splits the text into 15-character rows at x 55. Each row is underlined 4 mm
                // below the cursor from x 36 to 197, counted in m_intRowsXY, and followed by a 7
                // mm advance. A 32-character diagnosis gives rows of 15, 15 and 2 characters:
                // three rows and 21 mm.
                while (strMainDiagnose.Length > 15)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 15), m_fotPrintFontBold, Brushes.Black, 55, p_intPosY);
                    m_intRowsXY++;
                    p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);

                    p_intPosY = p_intPosY + 7;
                    strMainDiagnose = strMainDiagnose.Substring(15);
                }

                // The remainder always takes one more row, so text of exactly 15 characters makes
                // one row and an empty diagnosis still leaves one underlined row.
                p_objGrp.DrawString(strMainDiagnose, m_fotPrintFontBold, Brushes.Black, 55, p_intPosY);
                m_intRowsXY++;
                p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);

                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;

                p_objGrp.PageUnit = gu;
            }
            /// <summary>
            /// 重新初始化
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                // Setting m_blnFirstPrint back makes the next print reload strMainDiagnose from
                // the data array.
                this.m_blnFirstPrint = true;
                this.m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// 设置打印数据[数据个数、顺序必须与打印格式文本一致]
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
                        m_objDataArr = (object[])value;
                }
            }
        }

        /// <summary>
        /// 其他诊断
        /// </summary>
        private class clsPrintLine12 : clsPrintLineBase
        {
            /// <summary>
            /// 绘图格式
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;

            /// <summary>
            /// 数据数组
            /// </summary>
            private object[] m_objDataArr = null;

            /// <summary>
            /// The entry currently being drawn. Each element of m_objDataArr must itself be an
            /// object[] whose element 0 is the text, 1 the outcome code and 2 the ICD code.
            /// </summary>
            private object[] m_objSubDataArr = null;

            /// <summary>
            ///普通字体
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// 加粗小字体
            /// </summary>
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            /// <summary>
            /// 绘图线性
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 首次打印
            /// </summary>
            private bool m_blnFirstPrint = true;

            /// <summary>
            /// Remaining text of the entry being drawn, consumed 15 characters per row.
            /// </summary>
            private string strOtherDiagnose = "";

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine12()
            {
                // Builds the rich-text context that m_mthReset restarts.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// 打印初始化
            /// </summary>
            /// <param name="p_intPosY">行坐标</param>
            /// <param name="p_objGrp">绘图图面</param>
            /// <param name="p_fntNormalText">打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // Draws every other-diagnosis entry in one call, then pads the table to ten rows
                // and draws its vertical lines.
                GraphicsUnit gu = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                {
                    // This label is drawn on every call, regardless of s_blnPrintTitle.
                    p_objGrp.DrawString("其他诊断", m_fotPrintFont, Brushes.Black, 37, p_intPosY);

                    if (m_objDataArr != null && m_objDataArr.Length > 0)
                    {
                        for (int i = 0; i < m_objDataArr.Length; i++)
                        {
                            // The cast throws InvalidCastException if an element is not an
                            // object[].
                            m_objSubDataArr = (object[])m_objDataArr[i];
                            // Codes here start at "1": "1" marks x 120 and "5" marks x 160. Any
                            // other value puts no mark.
                            switch (m_objSubDataArr[1].ToString())
                            {
                                case "1":
                                    p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 120, p_intPosY);
                                    break;

                                case "2":
                                    p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 130, p_intPosY);
                                    break;

                                case "3":
                                    p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 140, p_intPosY);
                                    break;

                                case "4":
                                    p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 150, p_intPosY);
                                    break;

                                case "5":
                                    p_objGrp.DrawString("√", m_fotPrintFontBold, Brushes.Black, 160, p_intPosY);
                                    break;
                            }

                            // The ICD code and the mark sit on the entry's first row. Wrapped rows
                            // below carry only text.
                            p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFontBold, Brushes.Black, 170, p_intPosY);
                            strOtherDiagnose = m_objSubDataArr[0].ToString();
                            // An empty text still yields exactly one underlined row. The blank
                            // string and rule are drawn here, then the shared drawing below adds
                            // the same rule again at the same position, and m_intRowsXY is counted
                            // once.
                            if (strOtherDiagnose == "")
                            {
                                p_objGrp.DrawString("  ", m_fotPrintFontBold, Brushes.Black, 55, p_intPosY);
                                p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                            }
                            else
                            {
                                // Same wrapping as the main diagnosis: 15 characters per 7 mm row
                                // at x 55, each row underlined and counted.
                                while (strOtherDiagnose.Length > 15)
                                {
                                    p_objGrp.DrawString(strOtherDiagnose.Substring(0, 15), m_fotPrintFontBold, Brushes.Black, 55, p_intPosY);
                                    m_intRowsXY++;
                                    p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);

                                    p_intPosY = p_intPosY + 7;
                                    strOtherDiagnose = strOtherDiagnose.Substring(15);
                                }
                            }
                            // The last chunk of the entry, 15 characters or fewer.
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFontBold, Brushes.Black, 55, p_intPosY);
                            m_intRowsXY++;
                            p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);

                            // The next entry starts 7 mm lower.
                            p_intPosY = p_intPosY + 7;

                        }

                        m_blnHaveMoreLine = false;
                    }
                    else
                    {
                        // With no entries, one blank underlined row is still drawn and counted.
                        p_objGrp.DrawString("  ", m_fotPrintFontBold, Brushes.Black, 43, p_intPosY);
                        m_blnHaveMoreLine = false;
                        m_intRowsXY++;
                        p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);

                        p_intPosY = p_intPosY + 7;
                    }
                    // Pads the rows counted in m_intRowsXY and m_intRowsZY up to ten. With 3 and
                    // 0, seven filler rows are drawn. The seventh (i == 6) gets a rule from x 15
                    // that also closes the label column, and the others start at x 36.
                    if (m_intRowsXY + m_intRowsZY < 10)
                    {
                        for (int i = 0; i < 10 - m_intRowsXY - m_intRowsZY; i++)
                        {
                            if (i == 9 - m_intRowsXY - m_intRowsZY)
                                p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4, 197, p_intPosY + 4);
                            else
                                p_objGrp.DrawLine(m_pen, 36, p_intPosY + 4, 197, p_intPosY + 4);
                            p_intPosY = p_intPosY + 7;
                        }

                        // Vertical placement uses integer arithmetic. With m_intRowsZY at 0, 7 *
                        // 12 / 2 + 3 puts the label 45 mm above the cursor. With 1, 77 / 2
                        // truncates to 38, giving 41 mm.
                        p_objGrp.DrawString("西医诊断", m_fotPrintFont, Brushes.Black, 17, p_intPosY - 7 * (12 - m_intRowsZY) / 2 - 3);
                    }
                    else
                    {
                        // With ten or more rows no filler is drawn. This short rule at the last
                        // row's underline closes the label column from x 15 to x 36. The label is
                        // then placed by m_intRowsXY: 12 rows give 7 * 12 / 2 + 3, which is 45 mm
                        // above the cursor.
                        p_objGrp.DrawLine(m_pen, 15, p_intPosY + 4 - 7, 36, p_intPosY + 4 - 7);
                        p_objGrp.DrawString("西医诊断", m_fotPrintFont, Brushes.Black, 17, p_intPosY - 7 * (m_intRowsXY) / 2 - 3);
                    }
                    // The outer left and right edges run from the header top down to 4 mm below
                    // the fourth 7 mm row past the cursor.
                    p_objGrp.DrawLine(m_pen, 15, m_intPosY, 15, p_intPosY + 4 + 7 * 4);
                    p_objGrp.DrawLine(m_pen, 197, m_intPosY, 197, p_intPosY + 4 + 7 * 4);
                    // Inner verticals stop at the last row's underline, which is cursor + 4 − 7.
                    // The x 36 line starts 15 mm down, below the header, and the x 118 line starts
                    // at the header top.
                    p_objGrp.DrawLine(m_pen, 36, m_intPosY + 15, 36, p_intPosY + 4 - 7);
                    p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, p_intPosY + 4 - 7);
                    // Lines at x 128 to 158 start 8 mm down, under the short outcome rule, and
                    // separate the five mark columns.
                    p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, p_intPosY + 4 - 7);
                    p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, p_intPosY + 4 - 7);
                    p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, p_intPosY + 4 - 7);
                    p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, p_intPosY + 4 - 7);
                    // The x 168 line runs one row further than the others.
                    p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, p_intPosY + 4 + 7);
                    // These short verticals split the rows below the cursor into cells. This
                    // method draws no horizontal rules or text there, and the cursor is not moved
                    // past them.
                    p_objGrp.DrawLine(m_pen, 154, p_intPosY + 4 + 7, 154, p_intPosY + 4 + 7 * 2);
                    p_objGrp.DrawLine(m_pen, 118, p_intPosY + 4 + 7 * 3, 118, p_intPosY + 4 + 7 * 4);
                    p_objGrp.DrawLine(m_pen, 143, p_intPosY + 4 + 7 * 3, 143, p_intPosY + 4 + 7 * 4);
                    p_objGrp.DrawLine(m_pen, 168, p_intPosY + 4 + 7 * 2, 168, p_intPosY + 4 + 7 * 4);
                    // The page unit is restored only here.
                    p_objGrp.PageUnit = gu;
                }
            }
            /// <summary>
            /// 重新初始化
            /// </summary>
            public override void m_mthReset()
            {
                // Clears m_intCurrentIndex along with the flags. m_blnHaveMoreLine set to true
                // lets the next pass draw the entries again.
                m_intCurrentIndex = 0;
                this.m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;
                this.m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// 设置打印数据[数据个数、顺序必须与打印格式文本一致]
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
                        m_objDataArr = (object[])value;
                }
            }
        }

        /// <summary>
        /// 主要诊断
        /// </summary>
        private partial class clsPrintLine1111 : clsPrintLineBase
        {
            /// <summary>
            /// 绘图格式
            /// </summary>
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;

            /// <summary>
            /// 数据数组
            /// </summary>
            private object[] m_objDataArr = null;

            /// <summary>
            ///普通字体
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// 加粗小字体
            /// </summary>
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            /// <summary>
            /// 绘图线性
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// 首次打印
            /// </summary>
            private bool m_blnFirstPrint = true;

            /// <summary>
            /// Text of the main diagnosis still to be drawn. It starts empty.
            /// </summary>
            private string strMainDiagnose = "";

            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine1111()
            {
                // Builds the rich-text context with the same 10.5 pt font used by the other
                // diagnosis lines.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }
        }
        #endregion
        #endregion
    }
}
