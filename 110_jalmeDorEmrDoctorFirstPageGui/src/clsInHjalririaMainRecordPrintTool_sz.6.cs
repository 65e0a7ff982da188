/*
 * Nested print-line classes draw fixed rows of a printed record form: the drug-allergy and autopsy
 * row, blood type and Rh, two signature rows, the record-quality row, and the header and frame of
 * the operation table. Each row receives its data as an object array through the
 * m_ObjPrintLineInfo setter, then draws it when m_mthPrintNextLine is called with a vertical
 * position shared by reference between rows. Most rows switch the Graphics page unit to
 * millimetres for the call. They draw their label text when both the shared title flag and m_blnQO
 * are set, and draw data only under m_blnQO. They then advance the position and restore the
 * caller's unit, and a position of 270 mm or more becomes 1000 while m_intPages is incremented.
 * Each m_mthPrintNextLine defined here clears m_blnHaveMoreLine, so a row prints once until
 * m_mthReset sets the flag again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_sz : infPrintRecord
    {
        #region 第9张表单
        private partial class clsPrintLine16 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the drug-allergy and autopsy row: index 0 of m_objDataArr holds the allergy
            /// text and index 1 the autopsy value. Both are read with ToString(), so a null entry
            /// throws here instead of being skipped. The int position is read as millimetres
            /// because of the unit switch below.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Saved so the caller's unit can be restored at the end; without the restore, rows
                // that never set the unit themselves, such as clsPrintLine100, would inherit
                // millimetres.
                GraphicsUnit em = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle && m_blnQO)//打印标题
                {
                    p_objGrp.DrawString("药物过敏   1.无 2.有，过敏药物：                                     死亡患者尸检   1.是  2.否", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Underline for the allergy drug name, 4 mm below the row top from 73 to 142
                    // mm; index 0 is written on it at 75 mm.
                    p_objGrp.DrawLine(m_pen, 73, p_intPosY + 4, 142, p_intPosY + 4);
                    // Two 3 mm answer boxes: the one at 32 mm receives the 1/2 allergy code, the
                    // one at 167 mm the autopsy value.
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 167, p_intPosY, 3, 3);
                    // The top separator appears only once m_intPages is above 1, which happens
                    // after some row has moved the position to 1000.
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                if (m_blnQO)
                {
                    // Empty text or a lone "-" counts as no allergy and puts 1 in the box; any
                    // drug name puts 2.
                    if (string.IsNullOrEmpty(m_objDataArr[0].ToString()) || m_objDataArr[0].ToString() == "-")
                    {
                        p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                    }
                    else
                        p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                    // The text is drawn at 75 mm whatever the code, so a "-" also shows on the
                    // underline.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 75, p_intPosY);
                    // A value of "-1" is shown as a 3 mm dash through the middle of the 167 mm
                    // box; any other value, including an empty one, is written into the box as
                    // text.
                    if (m_objDataArr[1].ToString() == "-1")
                    {
                        p_objGrp.DrawLine(m_pen, 170f, p_intPosY + 1.5f, 167f, p_intPosY + 1.5f);
                    }
                    else
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 167, p_intPosY);
                }
                // Cleared on every call, so the row counts as done after a single pass; m_mthReset
                // sets it again.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                // Example: a row starting at 265 mm ends at 272, which reaches the 270 mm limit,
                // so the position becomes 1000 and m_intPages rises by one; a row starting at 260
                // ends at 267 and stays.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                p_objGrp.PageUnit = em;
            }

            /// <summary>
            /// Re-arms the row for another pass and restarts m_objText1 so its text is printed from
            /// the beginning next time.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter casts a non-null value to object[] and keeps it in m_objDataArr; null is
            /// ignored and earlier data stays, and a value of any other type throws
            /// InvalidCastException. The getter reads m_objPrintLineInfo, which this setter does
            /// not write.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    if (m_objPrintLineInfo != null)
                    {

                        return m_objPrintLineInfo;
                    }
                    return null;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
            }
        }
        #endregion 第9张表单

        #region 第24张表单
        /// <summary>
        /// Blood type and Rh row: m_objDataArr index 0 is the blood type code and index 1 the Rh
        /// value. It advances 6 mm, one less than the other rows.
        /// </summary>
        private class clsPrintLine124 : clsPrintLineBase
        {
            /// <summary>
            /// Font and pen belong to each instance; the pen width 0.1 is in page units, so 0.1 mm
            /// while the millimetre unit is active.
            /// </summary>
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private object[] m_objDataArr = null;
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine124()
            {
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit em = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle && m_blnQO)//打印标题
                {
                    p_objGrp.DrawString("血型    1.A  2.B  3.O  4.AB  5.不详  6.未查  Rh       1.阴 2.阳 3.不详 4.未查", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Answer boxes for the blood type code at 25 mm and the Rh code at 110 mm.
                    p_objGrp.DrawRectangle(m_pen, 25, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 110, p_intPosY, 3, 3);
                }
                if (m_blnQO)
                {
                    #region 打印数据
                    // An empty code, like an unrecognised one below, is marked with a 3 mm dash
                    // across the box middle at y + 1.5.
                    if (m_objDataArr[0].ToString() == "")
                    {
                        p_objGrp.DrawLine(m_pen, 28f, p_intPosY + 1.5f, 25f, p_intPosY + 1.5f);
                    }
                    else
                    {
                        // Only trimmed codes 1 to 6, matching the title options, are printed, and
                        // the untrimmed string is drawn. Example: " 3" matches and prints at 25
                        // mm; "7" or "A" falls through to the dash.
                        switch (m_objDataArr[0].ToString().Trim())
                        {
                            case "1":
                            case "2":
                            case "3":
                            case "4":
                            case "5":
                            case "6":
                                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 25, p_intPosY);
                                break;
                            default:
                                p_objGrp.DrawLine(m_pen, 28f, p_intPosY + 1.5f, 25f, p_intPosY + 1.5f);
                                break;
                        }

                    }
                    // Any non-empty Rh value is printed as given, without checking it against the
                    // four listed codes.
                    if (m_objDataArr[1].ToString() != "")
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 110, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_pen, 110, p_intPosY + 1.5f, 110, p_intPosY + 1.5f);
                    }
                    #endregion
                }
                //设置打印位置
                p_intPosY = p_intPosY + 6;
                // Same page-limit rule as the other rows: 266 plus 6 gives 272, so the position
                // jumps to 1000 and m_intPages increases.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = em;
            }

            /// <summary>
            /// Only re-arms the row; this class holds no text context to restart.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }


            public override object m_ObjPrintLineInfo
            {
                get
                {
                    if (m_objPrintLineInfo != null)
                    {

                        return m_objPrintLineInfo;
                    }
                    return null;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
            }
        }

        #endregion

        #region 第19张表单
        /// <summary>
        /// Signature row for four physician roles; m_objDataArr indices 0 to 3 fill the four blanks
        /// from left to right.
        /// </summary>
        private class clsPrintLine19 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private object[] m_objDataArr = null;
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine19()
            {
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit em = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle && m_blnQO)//打印标题
                {
                    p_objGrp.DrawString("科主任               主任（副主任）医师            主治医师                住院医师               ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // As in the other rows, the separator above the title is drawn only after the
                    // first page break.
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                if (m_blnQO)
                {
                    #region 打印数据
                    // The four underlines are drawn whenever m_blnQO is set, so blank signature
                    // lines still appear when every name is null.
                    p_objGrp.DrawLine(m_pen, 27, p_intPosY + 4, 53, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 87, p_intPosY + 4, 109, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 155, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 170, p_intPosY + 4, 190, p_intPosY + 4);
                    // Null names are skipped; others are trimmed and drawn just past the start of
                    // their underline: 30 on 27, 92 on 87, 128 on 125, 171 on 170 mm.
                    if (m_objDataArr[0] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString().Trim(), m_fotPrintFont, Brushes.Black, 30, p_intPosY);
                    }
                    if (m_objDataArr[1] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString().Trim(), m_fotPrintFont, Brushes.Black, 92, p_intPosY);
                    }
                    if (m_objDataArr[2] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString().Trim(), m_fotPrintFont, Brushes.Black, 128, p_intPosY);
                    }
                    if (m_objDataArr[3] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[3].ToString().Trim(), m_fotPrintFont, Brushes.Black, 171, p_intPosY);
                    }
                    #endregion
                }
                //设置打印位置
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                //判断有没有打印完
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = em;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }


            public override object m_ObjPrintLineInfo
            {
                get
                {
                    if (m_objPrintLineInfo != null)
                    {

                        return m_objPrintLineInfo;
                    }
                    return null;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
            }
        }
        #endregion

        #region 第20张表单
        /// <summary>
        /// Second signature row for four further roles, with the same array layout as
        /// clsPrintLine19, but names are drawn untrimmed.
        /// </summary>
        private class clsPrintLine20 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private object[] m_objDataArr = null;
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine20()
            {
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit em = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle && m_blnQO)//打印标题
                {
                    p_objGrp.DrawString("责任护士             进修医师                   实习医师                编码员                ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // A full-width rule 5 mm below the row top, from 13 to 197 mm, is drawn with
                    // the title.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 5, 197, p_intPosY + 5);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                }
                if (m_blnQO)
                {
                    // Underlines start at 31, 70, 120 and 162 mm; the matching names start at 35,
                    // 80, 127 and 165 mm.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 53, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 70, p_intPosY + 4, 95, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 120, p_intPosY + 4, 147, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 162, p_intPosY + 4, 190, p_intPosY + 4);
                    // Null entries are skipped, so a missing name leaves only its underline.
                    if (m_objDataArr[0] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                    }
                    if (m_objDataArr[1] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 80, p_intPosY);
                    }
                    if (m_objDataArr[2] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 127, p_intPosY);
                    }
                    if (m_objDataArr[3] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                    }
                }
                //设置打印位置
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                //判断有没有打印完
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = em;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }


            public override object m_ObjPrintLineInfo
            {
                get
                {
                    if (m_objPrintLineInfo != null)
                    {

                        return m_objPrintLineInfo;
                    }
                    return null;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
            }
        }
        #endregion

        #region 第21张表单
        /// <summary>
        /// Record-quality row: index 0 is the grade code for the box at 35 mm, indices 1 and 2 are
        /// the two quality-control names, index 3 is the date text.
        /// </summary>
        private class clsPrintLine21 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private object[] m_objDataArr = null;
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine21()
            {
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                GraphicsUnit em = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle && m_blnQO)//打印标题
                {
                    p_objGrp.DrawString("病案质量     1.甲  2.乙  3.丙   质控医师          质控护士          质控日期：_____年____月____日", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    // 3 mm box at 35 mm for the grade code written there below.
                    p_objGrp.DrawRectangle(m_pen, 35, p_intPosY, 3, 3);
                }
                if (m_blnQO)
                {
                    // Underlines for the two quality-control names, whose text starts at 93 and
                    // 125 mm.
                    p_objGrp.DrawLine(m_pen, 91, p_intPosY + 4, 107, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 141, p_intPosY + 4);
                    // A full-width rule 7 mm down, equal to the row advance, closes the row at its
                    // bottom edge.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 7, 197, p_intPosY + 7);
                    // Index 0 is read with ToString() before any check, so it must be non-null; an
                    // empty grade takes the else branch and prints no text.
                    if (m_objDataArr[0].ToString() != "")
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_pen, 35f, p_intPosY + 1.5f, 35f, p_intPosY + 1.5f);
                    }
                    if (m_objDataArr[1] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 93, p_intPosY);
                    }
                    if (m_objDataArr[2] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                    }
                    // Index 3 has no null check, unlike indices 1 and 2, so a null date entry
                    // throws here.
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 162, p_intPosY);
                }
                //设置打印位置
                p_intPosY = p_intPosY + 7;
                // Unlike the other rows, this one also forces a page break while m_intPages is 1.
                // Example: starting at 150 mm the position becomes 157, then 1000, and m_intPages
                // becomes 2, so rows printed afterwards draw their top separators. On later pages
                // only the 270 mm limit applies.
                if (m_intPages == 1 || p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                //判断有没有打印完
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = em;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }


            public override object m_ObjPrintLineInfo
            {
                get
                {
                    if (m_objPrintLineInfo != null)
                    {

                        return m_objPrintLineInfo;
                    }
                    return null;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])(value);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Header band and page frame of the operation table. It neither switches the page unit nor
        /// moves p_intPosY, so the header is laid out in the caller's unit and the next row starts
        /// at the same position.
        /// </summary>
        private class clsPrintLine100 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine100()
            {
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {

                if (s_blnPrintTitle && m_blnQO)//打印标题
                {
                    // Top rule of the header, one unit above the row, across the table from
                    // m_intLeftX to m_intRightX.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intRightX, p_intPosY - 1);
                    // These two dividers at +102 and +118 start 5 units down, so they split only
                    // the lower part of the doctor column (88 to 136) into three sub-columns.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 102, p_intPosY + 5, m_intLeftX + 102, p_intPosY + 59);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 118, p_intPosY + 5, m_intLeftX + 118, p_intPosY + 59);


                    // Each column gets the first part of its label here, 2 to 4 units down;
                    // clsPrintLine101 draws the continuing labels about 7 units down in the same
                    // columns.
                    p_objGrp.DrawString("手术及", m_fotPrintFont, Brushes.Black, m_intLeftX + 3, p_intPosY + 2);
                    // Each full divider runs from y - 1 to y + 59, covering the header and the
                    // rows beneath it.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 18, p_intPosY - 1, m_intLeftX + 18, p_intPosY + 59);

                    p_objGrp.DrawString("手术及", m_fotPrintFont, Brushes.Black, m_intLeftX + 22, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 37, p_intPosY - 1, m_intLeftX + 37, p_intPosY + 59);

                    p_objGrp.DrawString("手术", m_fotPrintFont, Brushes.Black, m_intLeftX + 41, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 54, p_intPosY - 1, m_intLeftX + 54, p_intPosY + 59);

                    p_objGrp.DrawString("手术及操作名称", m_fotPrintFont, Brushes.Black, m_intLeftX + 57, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 88, p_intPosY - 1, m_intLeftX + 88, p_intPosY + 59);

                    p_objGrp.DrawString("手术及操作医师", m_fotPrintFont, Brushes.Black, m_intLeftX + 99, p_intPosY + 1);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 136, p_intPosY - 1, m_intLeftX + 136, p_intPosY + 59);

                    p_objGrp.DrawString("切口愈", m_fotPrintFont, Brushes.Black, m_intLeftX + 137, p_intPosY + 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 153, p_intPosY - 1, m_intLeftX + 153, p_intPosY + 59);

                    p_objGrp.DrawString("麻醉方式", m_fotPrintFont, Brushes.Black, m_intLeftX + 154, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 171, p_intPosY - 1, m_intLeftX + 171, p_intPosY + 59);

                    p_objGrp.DrawString("麻醉医师", m_fotPrintFont, Brushes.Black, m_intLeftX + 172, p_intPosY + 4);

                    //底边框
                    p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, 274);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, 274);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, 274, m_intRightX, 274);
                }

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset() { m_blnHaveMoreLine = true; }

            /// <summary>
            /// The setter discards any value; this row draws only fixed header text and lines.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    if (m_objPrintLineInfo != null)
                    {

                        return m_objPrintLineInfo;
                    }
                    return null;
                }
                set
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Second header band of the operation table, with a flag string fixed at construction.
        /// </summary>
        private class clsPrintLine101 : clsPrintLineBase
        {
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private string strOperation;
            public clsPrintLine101(string p_strOpertion)
            {
                // Kept for the life of the row: "1" adds a marker under the operation-code column,
                // and any other value adds nothing.
                strOperation = p_strOpertion;
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle && m_blnQO)//打印标题
                {
                    // Rule 11 units down marks the bottom of the header; the position advances by
                    // the same 11 so the next row starts on it.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 11, m_intRightX, p_intPosY + 11);

                    p_objGrp.DrawString("操作编码", m_fotPrintFont, Brushes.Black, m_intLeftX + 1, p_intPosY + 7);
                    if (strOperation == "1")
                    {
                        p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, m_intLeftX + 7, p_intPosY + 12);
                    }
                    p_objGrp.DrawString("操作日期", m_fotPrintFont, Brushes.Black, m_intLeftX + 20, p_intPosY + 7);
                    p_objGrp.DrawString("级别", m_fotPrintFont, Brushes.Black, m_intLeftX + 41, p_intPosY + 7);
                    // Line at +5 from 88 to 136 meets the tops of the +102 and +118 dividers drawn
                    // by clsPrintLine100, forming the three doctor sub-headings under the shared
                    // label.
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 88, p_intPosY + 5, m_intLeftX + 136, p_intPosY + 5);
                    p_objGrp.DrawString("术者", m_fotPrintFont, Brushes.Black, m_intLeftX + 90, p_intPosY + 6);
                    p_objGrp.DrawString("I助", m_fotPrintFont, Brushes.Black, m_intLeftX + 106, p_intPosY + 6);
                    p_objGrp.DrawString("II助", m_fotPrintFont, Brushes.Black, m_intLeftX + 122, p_intPosY + 6);
                    p_objGrp.DrawString("合等级", m_fotPrintFont, Brushes.Black, m_intLeftX + 137, p_intPosY + 7);
                }
                // The advance happens even when the title is not drawn, so the header space is
                // reserved either way.
                p_intPosY = p_intPosY + 11;
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset() { m_blnHaveMoreLine = true; }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    if (m_objPrintLineInfo != null)
                    {

                        return m_objPrintLineInfo;
                    }
                    return null;
                }
                set
                {
                    return;
                }
            }
        }

        private partial class clsPrintLine102 : clsPrintLineBase
        {
            /// <summary>
            /// Two separate rich-text print contexts, each given its own 10.5-point font instance
            /// in the constructor.
            /// </summary>
            private clsPrintRichTextContext m_objText1 = null;
            private clsPrintRichTextContext m_objText2 = null;
            private object[] m_objDataArr = null;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine102()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
                m_objText2 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }
        }



    }
}
