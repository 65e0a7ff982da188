/*
 * Nested print-line classes that each draw one band of a hospital record front page onto a GDI+
 * Graphics, working in millimetres. A band receives its values as an object array through the
 * m_ObjPrintLineInfo setter, then draws them in m_mthPrintNextLine, advancing the shared p_intPosY
 * cursor by a fixed step. Static flags on the outer class drive every band: s_blnPrintTitle &&
 * m_blnQO gates the printed labels and underlines, m_blnQO gates the data, and ChangeDept switches
 * the transfer column. clsPrintLine10 also records its start position in m_intPosY, and
 * clsPrintLine11 counts m_intRows and m_intPages while wrapping the main diagnosis. m_mthReset
 * re-arms a band by setting m_blnHaveMoreLine back to true before a new print run.
 */
using com.obsania.Utility;
using System;
using System.Drawing.Printing;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_sz : infPrintRecord
    {
        partial class clsPrintLine133 : clsPrintLineBase
        {
            /// <summary>
            /// 10.5 pt fixed-size font (the Font constructor defaults to points) used for both
            /// labels and values in this band.
            /// </summary>
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            /// <summary>
            /// Pen width is in world units, so once PageUnit is Millimeter this draws 0.1 mm rules.
            /// </summary>
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);
            public clsPrintLine133()
            {
                // Text context kept only so m_mthReset can restart it; m_mthPrintNextLine draws
                // directly with DrawString.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 11f));
            }
            /// <summary>
            /// Draws the admission-route line: the label with a code box, then the route code
            /// inside the box, and always advances 6 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                // The caller's unit is saved here and restored at the end, because every
                // coordinate below is in millimetres and later drawing must not inherit that unit.
                GraphicsUnit sunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // The label and the box print only when both outer flags are set; otherwise
                // nothing is drawn but the cursor still moves.
                if (clsInHjalririaMainRecordPrintTool_sz.s_blnPrintTitle && clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                {
                    p_objGrp.DrawString("入院途径   1.急诊  2.门诊  3.其他医疗机构转入  9.其他", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    // A 3 x 3 mm box at x = 32 mm; the route code in element 0 is drawn at the
                    // same x, so it lands inside the box.
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                    // Element 0 must be non-null here, since ToString is called on it directly.
                    if (m_objDataArr[0].ToString() != "")
                    {
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                    }
                    else
                    {
                        p_objGrp.DrawLine(m_pen, 32, p_intPosY + 1.5f, 32, p_intPosY + 1.5f);
                    }
                }
                // One call prints the whole band, so it reports no further lines right away.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = sunit;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// The setter ignores null, keeping the previously stored array, while the getter
            /// returns m_objPrintLineInfo and not m_objDataArr.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        // The cast throws if the value is not an object array.
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Admission band: date, department, ward and transfer department on one 6 mm line.
        /// </summary>
        class clsPrintLine6 : clsPrintLineBase
        {
            #region "成员变量"
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            #endregion

            object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);
            public clsPrintLine6()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 11f));
            }
            /// <summary>
            /// Elements 0 to 2 are admission date, department and ward; element 3 holds the
            /// transfer departments, separated by spaces, and must be non-null.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit sunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Working font variable, shrunk per column for long values and reset between
                // columns.
                Font font=m_fotPrintFont;
                if (clsInHjalririaMainRecordPrintTool_sz.s_blnPrintTitle && clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                {
                    p_objGrp.DrawString("入院日期      年    月    日    时 入院科别                病房        转科科别 ", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    // Underlines sit 4 mm below the line top, under the year, month, day, hour,
                    // department, ward and transfer fields that the label's spacing leaves blank.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    if (m_objDataArr[1] != null)
                    {
                        // Department names longer than 6 characters drop to 8 pt to fit the 27 mm
                        // field; a 7-character name prints at 8 pt and a 6-character one at 10.5
                        // pt.
                        if (m_objDataArr[1].ToString().Length >6)
                        {
                            font = new Font("宋体", 8F);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), font, Brushes.Black, 98, p_intPosY);
                    }
                    // Reset so the ward column does not inherit the reduced size chosen for the
                    // department.
                    font = m_fotPrintFont;
                        
                    if (m_objDataArr[2] != null)
                    {
                        // The ward field is narrower, so the cut-off is 5 characters or more.
                        if (m_objDataArr[2].ToString().Length >= 5)
                        {
                            font = new Font("宋体", 8F);
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), font, Brushes.Black, 135, p_intPosY);

                    }
                }
                if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                {
                    // Default for the transfer column is 9 pt; only a single short name switches
                    // back to 10.5 pt.
                    font = new Font("宋体", 9F);
                    // An empty transfer value prints a dash instead of a department.
                    if (m_objDataArr[3].ToString() == "")
                    {
                        p_objGrp.DrawString("—", m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                    }
                    else
                    {
                        String strDeptData = m_objDataArr[3].ToString().Trim();
                        strDeptData = strDeptData.Substring(0, strDeptData.Length);
                        // Splitting on single spaces keeps empty entries, so two spaces in a row
                        // produce an empty name that still takes a 3 mm slot.
                        String[] p_strDeptArray = strDeptData.Split(new char[] { ' ' });
                        // When ChangeDept is set only an arrow is printed, whatever the department
                        // list contains.
                        if (clsInHjalririaMainRecordPrintTool_sz.ChangeDept)
                        {
                            p_objGrp.DrawString("→", font, Brushes.Black, 165, p_intPosY);
                        }
                        else if (p_strDeptArray.Length == 1)
                        {
                            // A single name under 13 characters uses 10.5 pt; 13 or more stays at
                            // 9 pt.
                            if (p_strDeptArray[0].Length < 13)
                            { 
                                font = m_fotPrintFont;
                                
                            }
                            p_objGrp.DrawString(p_strDeptArray[0], font, Brushes.Black, 165, p_intPosY);

                        }
                        else
                        {
                            // Several names are stacked 3 mm apart starting 3 mm above the line,
                            // so three names print at y − 3, y and y + 3.
                            int p_intI = 0;
                            for (int p_intJ = 0; p_intJ < p_strDeptArray.Length; p_intJ++)
                            {
                                p_objGrp.DrawString(p_strDeptArray[p_intJ], font, Brushes.Black, 165, p_intPosY - 3 + p_intI);
                                p_intI = p_intI + 3;
                            }
                        }
                    }
                }
                // Advancing only 6 mm means a stack of more than three names overlaps the next
                // band.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = sunit;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Discharge band, laid out like the admission band but with days in hospital in the last
        /// field.
        /// </summary>
        class clsPrintLine7 : clsPrintLineBase
        {
            object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);
            public clsPrintLine7()
            {
            }
            /// <summary>
            /// Expects at least four elements: date, discharge department, ward and days in
            /// hjalriria.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit sunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_sz.s_blnPrintTitle && clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                {
                    p_objGrp.DrawString("出院日期      年    月    日    时 出院科别                病房        实际住院      天", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    // The last underline stops at 172 mm to leave room for the trailing unit
                    // character of the days field.
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);

                }
                if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                {
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    Font font = m_fotPrintFont;
                    if (m_objDataArr[1] != null)
                    {
                        if (m_objDataArr[1].ToString().Length >6)
                        {
                            font = new Font("宋体", 8F);
                        }
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), font , Brushes.Black, 98, p_intPosY);
                    }
                    font = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        // Here the ward shrinks to 8 pt only from 7 characters, unlike the
                        // 5-character cut-off in the admission band.
                        if (m_objDataArr[2].ToString().Length >= 7)
                        {
                            font = new Font("宋体", 8F);
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), font, Brushes.Black, 135, p_intPosY);
                    }
                    // Days in hospital are printed with ToString, so element 3 must not be null.
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                }
                // This band advances 7 mm, one more than the admission band.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = sunit;
            }
            /// <summary>
            /// No text context exists in this class, so reset only re-arms the line.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }

        /// <summary>
        /// Outpatient diagnosis band with a wrapping text area for the diagnosis.
        /// </summary>
        class clsPrintLine8 : clsPrintLineBase
        {
            #region "成员变量"
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            #endregion

            object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);
            public clsPrintLine8()
            {
                // Text context is only restarted by m_mthReset; drawing below uses DrawString.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f));
            }
            /// <summary>
            /// Element 0 is the outpatient diagnosis and element 1 its disease code. Both print
            /// whenever m_blnQO is set, with or without the title.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit sunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (clsInHjalririaMainRecordPrintTool_sz.s_blnPrintTitle && clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                {
                    p_objGrp.DrawString("门（急）诊诊断                                               疾病编码                          ", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    // Underlines for the diagnosis (43–129 mm) and the code (145–190 mm) fields.
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 129, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 145, p_intPosY + 4, 190, p_intPosY + 4);
                }
                if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                {
                    if (m_objDataArr[1] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 148, p_intPosY);
                    }
                    Font font = m_fotPrintFont;
                    // Diagnosis text wraps inside a 90 mm wide box starting at x = 43 mm, so long
                    // text spills onto further lines rather than one long run.
                    RectangleF rect = new RectangleF(43, p_intPosY, 90, 40);
                    StringFormat strFormat = new StringFormat();
                    // Over 22 characters the text drops to 8.5 pt in a 35 mm tall box; over 28 it
                    // is also raised 2 mm. A 25-character diagnosis prints at 8.5 pt from y; a
                    // 30-character one from y − 2.
                    if (m_objDataArr[0].ToString().Length > 22)
                    {
                        font = new Font("宋体", 8.5F);
                        rect = new RectangleF(43, p_intPosY, 90, 35);
                        if (m_objDataArr[0].ToString().Length > 28)
                        {
                            rect = new RectangleF(43, p_intPosY-2, 90, 35);
                        }
                        // FitBlackBox lets glyph parts overhang the layout box instead of being
                        // clipped.
                        strFormat.FormatFlags = StringFormatFlags.FitBlackBox;
                    }
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), font, Brushes.Black, rect, strFormat);
                }
                m_blnHaveMoreLine = false;
                // The cursor still moves only 6 mm, so wrapped diagnosis lines extend into the
                // space of the following bands.
                p_intPosY = p_intPosY + 6;
                p_objGrp.PageUnit = sunit;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Draws the discharge-diagnosis table frame; it reads no values from its data array.
        /// </summary>
        class clsPrintLine10 : clsPrintLineBase
        {
            object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);
            public clsPrintLine10()
            {
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit sunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // The table's top edge is published in the shared m_intPosY before the cursor
                // moves.
                clsInHjalririaMainRecordPrintTool_sz.m_intPosY = p_intPosY;
                if (clsInHjalririaMainRecordPrintTool_sz.s_blnPrintTitle)
                {
                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                    {
                        p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                        // The page side borders use absolute positions from 39 to 269 mm,
                        // independent of the cursor.
                        p_objGrp.DrawLine(m_pen, 13, 39, 13, 269);
                        p_objGrp.DrawLine(m_pen, 197, 39, 197, 269);
                        // Column dividers: code and admission-condition columns run 87 mm down on
                        // the left half, 94 mm on the right half.
                        p_objGrp.DrawLine(m_pen, 76, p_intPosY, 76, p_intPosY + 87);
                        p_objGrp.DrawLine(m_pen, 97, p_intPosY, 97, p_intPosY + 87);
                        p_objGrp.DrawLine(m_pen, 107, p_intPosY, 107, p_intPosY + 94);
                        p_objGrp.DrawLine(m_pen, 167, p_intPosY, 167, p_intPosY + 94);
                        p_objGrp.DrawLine(m_pen, 187, p_intPosY, 187, p_intPosY + 94);
                        // The headings repeat for the left and right halves; the two-line
                        // admission-condition heading sits at +2 and +6 mm.
                        p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 39, p_intPosY + 3);
                        p_objGrp.DrawString("疾病编码", m_fotPrintFont, Brushes.Black, 78, p_intPosY + 3);
                        p_objGrp.DrawString("入院", m_fotPrintFont, Brushes.Black, 98, p_intPosY + 2);
                        p_objGrp.DrawString("病情", m_fotPrintFont, Brushes.Black, 98, p_intPosY + 6);
                        p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 130, p_intPosY + 3);
                        p_objGrp.DrawString("疾病编码", m_fotPrintFont, Brushes.Black, 169, p_intPosY + 3);
                        p_objGrp.DrawString("入院", m_fotPrintFont, Brushes.Black, 188, p_intPosY + 2);
                        p_objGrp.DrawString("病情", m_fotPrintFont, Brushes.Black, 188, p_intPosY + 6);
                    }
                    // A 10 mm header row, then 18 body rows 7 mm apart whose top rules print only
                    // when m_blnQO is set.
                    p_intPosY = p_intPosY + 10;
                    for (int i = 1; i <= 18; i++)
                    {
                        if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                        {
                            p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                        }
                        p_intPosY = p_intPosY + 7;
                    }
                    // Pulls the cursor back so the next band starts inside the table: from y0, +10
                    // +18×7 = y0 + 136, minus 124 leaves y0 + 12, 2 mm below the first row rule.
                    p_intPosY = p_intPosY - 124;
                }
                else
                {
                    // Without the title the frame is skipped, but the cursor still jumps 17 mm so
                    // data bands keep the same positions.
                    p_intPosY = p_intPosY + 17;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = sunit;
            }
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        /// <summary>
        /// Main-diagnosis band that wraps the diagnosis into 11-character lines and can carry the
        /// rest over a page break.
        /// </summary>
        class clsPrintLine11 : clsPrintLineBase
        {
            /// <summary>
            /// True until the first call after a reset, so the label and codes print once even if
            /// the diagnosis spans several calls.
            /// </summary>
            private bool m_blnFirstPrint = true;
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);
            /// <summary>
            /// Holds the diagnosis text not yet printed; each chunk that is drawn is cut off the
            /// front.
            /// </summary>
            string strMainDiagnose = "";
            public clsPrintLine11()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f));
            }
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit sunit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (m_blnFirstPrint)
                {
                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                    {
                        // Element 0 is the diagnosis, element 1 the admission condition code and
                        // element 2 the disease code.
                        strMainDiagnose = m_objDataArr[0].ToString();
                        p_objGrp.DrawString("主要诊断：", m_fotPrintFont, Brushes.Black, 15F, p_intPosY);
                        // Stored condition codes 0–3 print as 1–4; any other value prints nothing
                        // in that column.
                        switch (m_objDataArr[1].ToString())
                        {
                            case "0":
                                p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 101, p_intPosY);
                                break;
                            case "1":
                                p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 101, p_intPosY);
                                break;
                            case "2":
                                p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 101, p_intPosY);
                                break;
                            case "3":
                                p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 101, p_intPosY);
                                break;
                        }
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 78, p_intPosY);
                    }
                    // Cleared even when m_blnQO is off, in which case strMainDiagnose keeps its
                    // earlier value.
                    m_blnFirstPrint = false;
                }
                // Chunks of 11 characters go at x = 33 mm, 7 mm apart, each counted in m_intRows.
                // A 25-character diagnosis at y = 100 prints 11 at 100, 11 at 107 and the last 3
                // at 114, leaving y at 121 and adding 3 rows.
                while (strMainDiagnose.Length > 11)
                {
                    if (clsInHjalririaMainRecordPrintTool_sz.m_blnQO)
                    {
                        p_objGrp.DrawString(strMainDiagnose.Substring(0, 11), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    }
                    clsInHjalririaMainRecordPrintTool_sz.m_intRows++;
                    p_intPosY = p_intPosY + 7;
                    // Reaching 270 mm ends the page: the cursor is set to 1000, m_intPages goes
                    // up, and the unprinted remainder is kept for the next call while
                    // m_blnHaveMoreLine stays as it was.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                        strMainDiagnose = strMainDiagnose.Substring(11);
                        break;
                    }
                    strMainDiagnose = strMainDiagnose.Substring(11);
                }
                // A cursor of 1000 marks the page break taken above, so the tail is not drawn on
                // this page.
                if (p_intPosY != 1000)
                {
                    // The final piece of at most 11 characters is drawn without checking m_blnQO.
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    clsInHjalririaMainRecordPrintTool_sz.m_intRows++;
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 7;
                    // If the last line also fills the page, the same 1000 marker and page count
                    // apply, but the band is already finished.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        clsInHjalririaMainRecordPrintTool_sz.m_intPages++;
                    }
                    p_objGrp.PageUnit = sunit;
                }
            }
            /// <summary>
            /// Reset also re-enables the one-time label and codes for the next print run.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
                get
                {
                    return m_objPrintLineInfo;
                }
            }
        }
        partial class clsPrintLine12 : clsPrintLineBase
        {
            private bool m_blnFirstPrint = true;
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            object[] m_objDataArr;
            /// <summary>
            /// A second array alongside m_objDataArr, held for other-diagnosis data.
            /// </summary>
            object[] m_objSubDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("宋体", 10.5F);
            System.Drawing.Pen m_pen = new System.Drawing.Pen(Brushes.Black, 0.1F);
            /// <summary>
            /// Other-diagnosis text, empty until set.
            /// </summary>
            string strOtherDiagnose = "";
            public clsPrintLine12()
            {
                // Same 10.5 pt black text context as the main-diagnosis band.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f));
            }
        }
    }
}
