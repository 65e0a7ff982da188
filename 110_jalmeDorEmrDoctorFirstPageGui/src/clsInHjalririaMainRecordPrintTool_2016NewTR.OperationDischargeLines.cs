/*
 * Draws fixed bands of a printed medical-record front page: the record-quality sign-off row, a
 * two-part header for the operation table, the operation rows, and the rows for how the patient
 * left hospital. Each class is a print line. The caller resets it so m_blnHaveMoreLine is true,
 * passes its data through m_ObjPrintLineInfo, then calls m_mthPrintNextLine. That call draws at
 * the shared vertical position p_intPosY, moves the position down through the ref parameter, and
 * clears the flag so the line prints once per reset. The shared s_blnPrintTitle flag decides
 * whether labels and ruling are drawn; when it is false, mainly the data values are drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Emr.Doctor.FirstPage.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2016NewTR : infPrintRecord
    {
        #region  程序集变量

        private partial class clsPrintLine21 : clsPrintLineBase
        {
            /// <summary>
            /// Prints the quality row: the grade from element 0, the physician and nurse names from
            /// elements 1 and 2, and the date from element 3. All coordinates are in millimetres.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The caller's page unit is saved and restored at the end, so lines printed later
                // keep their own unit even though this one draws in millimetres.
                System.Drawing.GraphicsUnit tempPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

                // Labels, the separator and the grade box are drawn only when titles are on. The
                // underlines, bottom rule and data below are drawn either way.
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病案质量     1.甲  2.乙  3.丙   质控医师          质控护士          质控日期：_____年____月____日", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // The rule 1 mm above the row is added only once m_intPages is above 1.
                    if (m_intPages > 1)
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);

                    // A 3 mm box at x=35 is where element 0 is written.
                    p_objGrp.DrawRectangle(m_pen, 35, p_intPosY, 3, 3);
                }
                //1号线
                p_objGrp.DrawLine(m_pen, 91, p_intPosY + 4, 107, p_intPosY + 4);

                //2号线
                p_objGrp.DrawLine(m_pen, 125, p_intPosY + 4, 141, p_intPosY + 4);

                //3号线
                p_objGrp.DrawLine(m_pen, 13, p_intPosY + 7, 197, p_intPosY + 7);
                // Element 0 must not be null, because ToString is called on it without a check.
                // Elements 1 and 2 are checked, and element 3 is not.
                if (m_objDataArr[0].ToString() != "")
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                else
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 1.5f, 35, p_intPosY + 1.5f);

                //内容医师
                if (m_objDataArr[1] != null)
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 93, p_intPosY);

                //内容护士
                if (m_objDataArr[2] != null)
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 125, p_intPosY);

                //内容日期
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 162, p_intPosY);

                // Seven millimetres is the row height, matching the bottom rule drawn at +7.
                p_intPosY = p_intPosY + 7;
                // Pushes the position to 1000 and counts a page either on page 1 or once the row
                // ends at 280 mm or lower. For example, 275 becomes 282, which is at least 280, so
                // the position becomes 1000 and m_intPages goes up by one.
                if (m_intPages == 1 || p_intPosY >= 280)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Clearing the flag marks this line as done until m_mthReset sets it again.
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = tempPageUnit;
            }


            /// <summary>
            /// Re-arms the line so the next m_mthPrintNextLine call prints it again.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The getter returns the base m_objPrintLineInfo. The setter casts the value to
            /// object[] and keeps it in m_objDataArr. A null value leaves the previous array in
            /// place, and a value of another type throws InvalidCastException.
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
        /// First half of the operation table header: the top rule, the column dividers and the
        /// first word of each two-line column label.
        /// </summary>
        private class clsPrintLine100 : clsPrintLineBase
        {
            /// <summary>
            /// Uses the same typeface as the other lines at 10.5 points, with a 0.1-wide black pen.
            /// </summary>
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine100()
            {
            }


            /// <summary>
            /// Draws only when titles are on, and does not move p_intPosY. The next header line
            /// therefore draws at the same Y and puts the second word of each label at +7, below
            /// the words drawn here at +2.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {

                    // Dividers start at Y-1 and end at Y+59. With Y0 as this line's position, the
                    // next header line moves down 11, and the row grid then draws rules from Y0+11
                    // to Y0+59, so these dividers end level with the grid's last rule.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY - 1, m_intRightX, p_intPosY - 1);
                    //1列线
                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 78), p_intPosY + 5, (m_intLeftX + 78), p_intPosY + 5 + 54);
                    //2列线
                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 94), p_intPosY + 5, (m_intLeftX + 94), p_intPosY + 5 + 54);
                    p_objGrp.DrawString("手术及", m_fotPrintFont, Brushes.Black, (m_intLeftX + 3), (p_intPosY + 2));

                    // Column dividers sit at left offsets 19, 50, 62, 110, 120, 138, 156 and 170.
                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 19), p_intPosY - 1, (m_intLeftX + 19), p_intPosY + 5 + 54);
                    p_objGrp.DrawString("手术及", m_fotPrintFont, Brushes.Black, (m_intLeftX + 28), (p_intPosY + 2));

                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 50), p_intPosY - 1, (m_intLeftX + 50), p_intPosY + 5 + 54);
                    p_objGrp.DrawString("手术", m_fotPrintFont, Brushes.Black, (m_intLeftX + 52), (p_intPosY + 2));

                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 62), p_intPosY - 1, (m_intLeftX + 62), p_intPosY + 5 + 54);
                    // The label spans the surgeon block from 62 to 110. That block is split only
                    // below Y+5 by the dividers at 78 and 94.
                    p_objGrp.DrawString("手术及操作医师", m_fotPrintFont, Brushes.Black, (m_intLeftX + 75), (p_intPosY + 1));

                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 110), p_intPosY - 1, (m_intLeftX + 110), p_intPosY + 5 + 54);
                    p_objGrp.DrawString("切口", m_fotPrintFont, Brushes.Black, (m_intLeftX + 111), (p_intPosY + 2));

                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 120), p_intPosY - 1, (m_intLeftX + 120), p_intPosY + 5 + 54);
                    p_objGrp.DrawString("择期", m_fotPrintFont, Brushes.Black, (m_intLeftX + 125), (p_intPosY + 2));

                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 138), p_intPosY - 1, (m_intLeftX + 138), p_intPosY + 5 + 54);
                    p_objGrp.DrawString("麻醉", m_fotPrintFont, Brushes.Black, (m_intLeftX + 142), (p_intPosY + 2));

                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 156), p_intPosY - 1, (m_intLeftX + 156), p_intPosY + 5 + 54);
                    p_objGrp.DrawString("麻醉", m_fotPrintFont, Brushes.Black, (m_intLeftX + 158), (p_intPosY + 2));

                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 170), p_intPosY - 1, (m_intLeftX + 170), p_intPosY + 5 + 54);
                    p_objGrp.DrawString("手术及", m_fotPrintFont, Brushes.Black, (m_intLeftX + 174), (p_intPosY + 2));

                }
                // Cleared whether or not titles were drawn, so the line is finished after one
                // call.
                m_blnHaveMoreLine = false;
            }



            /// <summary>
            /// Re-arms the header line for the next print pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The header has no data, so the setter ignores the value and the getter returns the
            /// base field.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {

                }
            }
        }

        /// <summary>
        /// Second half of the operation table header. It closes the header with a full-width rule
        /// and writes the sub-column labels.
        /// </summary>
        private class clsPrintLine101 : clsPrintLineBase
        {
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// Set only through the constructor. The value "1" makes the header write the "无"
            /// marker in the first data row.
            /// </summary>
            string strOperation;
            public clsPrintLine101(string p_strOpertion)
            {
                this.strOperation = p_strOpertion;
            }
            /// <summary>
            /// Uses the same Y as the first header line, because that line does not move it. This
            /// line then moves Y down 11 to the start of the row grid.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // The full-width rule at +11 is the bottom of the header and the top of the
                    // first data row.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 11, m_intRightX, p_intPosY + 11);
                    p_objGrp.DrawString("操作日期", m_fotPrintFont, Brushes.Black, (m_intLeftX + 1), (p_intPosY + 7));
                    // The marker is drawn at +12 in the date column, just below the header rule,
                    // inside the first data row.
                    if (strOperation == "1")
                        p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, (m_intLeftX + 7), (p_intPosY + 12));

                    p_objGrp.DrawString("操作名称", m_fotPrintFont, Brushes.Black, (m_intLeftX + 26), (p_intPosY + 7));

                    p_objGrp.DrawString("级别", m_fotPrintFont, Brushes.Black, (m_intLeftX + 52), (p_intPosY + 7));

                    // This short rule spans the surgeon block from 62 to 110, and the surgeon,
                    // first-assistant and second-assistant labels sit beneath it.
                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 62), p_intPosY + 5, (m_intLeftX + 62 + 48), p_intPosY + 5);
                    p_objGrp.DrawString("术者", m_fotPrintFont, Brushes.Black, (m_intLeftX + 64), (p_intPosY + 6));
                    p_objGrp.DrawString("I助", m_fotPrintFont, Brushes.Black, (m_intLeftX + 82), (p_intPosY + 6));
                    p_objGrp.DrawString("II助", m_fotPrintFont, Brushes.Black, (m_intLeftX + 98), (p_intPosY + 6));

                    p_objGrp.DrawString("/愈合", m_fotPrintFont, Brushes.Black, (m_intLeftX + 111), (p_intPosY + 7));

                    p_objGrp.DrawString("手术", m_fotPrintFont, Brushes.Black, (m_intLeftX + 125), (p_intPosY + 7));
                    p_objGrp.DrawString("方式", m_fotPrintFont, Brushes.Black, (m_intLeftX + 142), (p_intPosY + 7));
                    p_objGrp.DrawString("医师", m_fotPrintFont, Brushes.Black, (m_intLeftX + 158), (p_intPosY + 7));
                    p_objGrp.DrawString("操作编码", m_fotPrintFont, Brushes.Black, (m_intLeftX + 172), (p_intPosY + 7));


                }

                // Moves down 11 whether or not titles are on, so the rows always start below the
                // header.
                p_intPosY = p_intPosY + 11;
                m_blnHaveMoreLine = false;
            }



            /// <summary>
            /// Re-arms the header line for the next print pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// This line carries no data. Its option comes from the constructor, so the setter
            /// ignores the value.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {

                }
            }
        }

        /// <summary>
        /// Prints the operation rows. Each element of the data array is itself an object[]
        /// describing one operation.
        /// </summary>
        private class clsPrintLine102 : clsPrintLineBase
        {
            /// <summary>
            /// These two rich-text contexts are created in the constructor and restarted in
            /// m_mthReset.
            /// </summary>
            clsPrintRichTextContext m_objText1;
            clsPrintRichTextContext m_objText2;
            /// <summary>
            /// Keeps the array passed through m_ObjPrintLineInfo. It stays null until a non-null
            /// value is set.
            /// </summary>
            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine102()
            {
                m_objText1 = new clsPrintRichTextContext(System.Drawing.Color.Black,
                                                new System.Drawing.Font("宋体", 10.5f));
                m_objText2 = new clsPrintRichTextContext(System.Drawing.Color.Black,
                                                new System.Drawing.Font("宋体", 10.5f));
            }
       

            /// <summary>
            /// Draws the row grid and then one entry per operation. Nested arrays are read at
            /// indices 0 to 10, so each must have at least 11 elements. ToString is called on each
            /// of those elements without a null check.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // Nine rules 6 units apart run from Y to Y+48, giving eight rows. The dividers
                    // from the first header line end at Y+48.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 6, m_intRightX, p_intPosY + 6);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 12, m_intRightX, p_intPosY + 12);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 18, m_intRightX, p_intPosY + 18);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 24, m_intRightX, p_intPosY + 24);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 30, m_intRightX, p_intPosY + 30);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 36, m_intRightX, p_intPosY + 36);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 42, m_intRightX, p_intPosY + 42);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 48, m_intRightX, p_intPosY + 48);
                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 117), p_intPosY - 5, (m_intLeftX + 117), p_intPosY - 5);
                    p_objGrp.DrawLine(m_pen, (m_intLeftX + 205), p_intPosY - 5, (m_intLeftX + 205), p_intPosY - 5);

                }


                // Text starts 1 unit below the row rule so it sits inside the row.
                p_intPosY = p_intPosY + 1;

                // With no data or an empty array, only the grid is drawn.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    // incPosY keeps growing across operations. Each operation therefore starts
                    // below the last wrapped line of the one before, not on a fixed row.
                    int incPosY = 0;
                    for (int i = 0; i < m_objDataArr.Length; i++)
                    {
                        Object[] arr = (Object[])m_objDataArr[i];
                        //术日期
                        p_objGrp.DrawString(arr[1].ToString(), m_fotPrintFont, Brushes.Black, (m_intLeftX), (p_intPosY + incPosY));
                        p_objGrp.DrawString((arr[7].ToString()), new System.Drawing.Font("宋体", 8f), Brushes.Black, (m_intLeftX + 110), (p_intPosY + incPosY));

                        //术者
                        p_objGrp.DrawString((arr[3].ToString()), m_fotPrintFont, Brushes.Black, (m_intLeftX + 62), (p_intPosY + incPosY));
                        //Ⅰ助
                        p_objGrp.DrawString((arr[4].ToString()), m_fotPrintFont, Brushes.Black, (m_intLeftX + 78), (p_intPosY + incPosY));
                        //Ⅱ助
                        p_objGrp.DrawString((arr[5].ToString()), m_fotPrintFont, Brushes.Black, (m_intLeftX + 94), (p_intPosY + incPosY));

                        // The level is written as a single digit at offset 53. It is accepted both
                        // in the long form ending in "手术" and in the short form, so either
                        // spelling of level two prints "2". Any other text prints nothing.
                        if (arr[9].ToString() != null)
                        {

                            switch (arr[9].ToString())
                            {
                                case "一级手术":
                                    p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, (m_intLeftX + 53), (p_intPosY + incPosY));
                                    break;
                                case "二级手术":
                                    p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, (m_intLeftX + 53), (p_intPosY + incPosY));
                                    break;
                                case "三级手术":
                                    p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, (m_intLeftX + 53), (p_intPosY + incPosY));
                                    break;
                                case "四级手术":
                                    p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, (m_intLeftX + 53), (p_intPosY + incPosY));
                                    break;
                            }
                            if (arr[9].ToString() == "一级")
                            {
                                p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, (m_intLeftX + 53), (p_intPosY + incPosY));
                            }
                            if (arr[9].ToString() == "二级")
                            {
                                p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, (m_intLeftX + 53), (p_intPosY + incPosY));
                            }
                            if (arr[9].ToString() == "三级")
                            {
                                p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, (m_intLeftX + 53), (p_intPosY + incPosY));
                            }
                            if (arr[9].ToString() == "四级")
                            {
                                p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, (m_intLeftX + 53), (p_intPosY + incPosY));
                            }
                        }


                        //择期
                        if (arr[10].ToString().Length <= 6)
                        {
                            p_objGrp.DrawString((arr[10].ToString()), new System.Drawing.Font("宋体", 8f), Brushes.Black, (m_intLeftX + 125), (p_intPosY + incPosY));
                        }
                        else
                        {
                            p_objGrp.DrawString((arr[10].ToString().Substring(0, 6)), new System.Drawing.Font("宋体", 8f), Brushes.Black, (m_intLeftX + 120), (p_intPosY + incPosY - 1));
                            p_objGrp.DrawString((arr[10].ToString().Substring(6)), new System.Drawing.Font("宋体", 8f), Brushes.Black, (m_intLeftX + 120), (p_intPosY + incPosY + 2));
                        }
                        p_objGrp.DrawString((arr[8].ToString()), m_fotPrintFont, Brushes.Black, (m_intLeftX + 155), (p_intPosY + incPosY));
                        p_objGrp.DrawString((arr[0].ToString()), m_fotPrintFont, Brushes.Black, (m_intLeftX + 171), (p_intPosY + incPosY));
                        // Uses the same 6-character split as the elective column, at offset 138
                        // for both forms.
                        if (arr[6].ToString().Length <= 6)
                        {
                            p_objGrp.DrawString((arr[6].ToString()), new System.Drawing.Font("宋体", 8f), Brushes.Black, (m_intLeftX + 138), (p_intPosY + incPosY));
                        }
                        else if (arr[6].ToString().Length > 6)
                        {
                            p_objGrp.DrawString((arr[6].ToString().Substring(0, 6)), new System.Drawing.Font("宋体", 8f), Brushes.Black, (m_intLeftX + 138), (p_intPosY + incPosY - 1));
                            p_objGrp.DrawString((arr[6].ToString().Substring(6)), new System.Drawing.Font("宋体", 8f), Brushes.Black, (m_intLeftX + 138), (p_intPosY + incPosY + 2));
                        }

                        // The name is trimmed and wrapped every 10 characters, and each piece
                        // moves incPosY down 6. For example, a 23-character name prints as 10, 10
                        // and 3 characters, and incPosY grows by 18 including the final piece.
                        string lstrContent = arr[2].ToString().Trim();
                        while (lstrContent.Length > 10)
                        {

                            p_objGrp.DrawString(lstrContent.Substring(0, 10),
                                new System.Drawing.Font("宋体", 8f),
                                Brushes.Black,
                                (m_intLeftX + 19),
                                (p_intPosY + incPosY));

                            lstrContent = lstrContent.Substring(10);
                            incPosY = incPosY + 6;
                        }
                        p_objGrp.DrawString(lstrContent,
                            new System.Drawing.Font("宋体", 8f),
                            Brushes.Black,
                            (m_intLeftX + 19),
                            (p_intPosY + incPosY));
                        // Each operation takes at least one 6-unit step even when its name fits on
                        // one line.
                        incPosY = incPosY + 6;
                    }
                }

                // Together with the earlier +1, the position moves 18 in total, however many
                // operations or wrapped lines were drawn.
                p_intPosY = p_intPosY + 17;
                m_blnHaveMoreLine = false;
            }



            /// <summary>
            /// Re-arms the line and also restarts both rich-text contexts.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
                m_objText2.m_mthRestartPrint();
            }

            /// <summary>
            /// Same contract as the other data lines: non-null values are cast to object[], null is
            /// ignored, and the getter returns the base field.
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
        /// First row of the discharge-mode section. It writes options 1 and 2, a box for the chosen
        /// code, and the receiving institution's name.
        /// </summary>
        private class clsPrintLine134 : clsPrintLineBase
        {
            /// <summary>
            /// Element 0 is the discharge-mode code and element 1 the institution name. Element 0
            /// must not be null.
            /// </summary>
            object[] m_objDataArr;

            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);
            public clsPrintLine134()
            {
            }


            /// <summary>
            /// Draws in millimetres at Y+32 and restores the caller's unit at the end.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit tempPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("离院方式    1.医嘱离院  2.医嘱转院，拟接收医疗机构名称：                                   ", m_fotPrintFont, Brushes.Black, (m_intLeftX + 2), (p_intPosY + 32));
                    // Underline for the receiving institution's name under option 2, from 115 to
                    // 185 mm, placed 4 mm below the text.
                    p_objGrp.DrawLine(m_pen, 115, p_intPosY + 36, 185, p_intPosY + 36);
                    p_objGrp.DrawRectangle(m_pen, 29, p_intPosY + 32, 3, 3);

                }
                //离院方式
                if (!string.IsNullOrEmpty(m_objDataArr[0].ToString()))
                {
                    // Stored codes 0 to 5 are printed as option numbers 1, 2, 3, 4, 5 and 9,
                    // matching the numbering in this label and the next line's label. Other codes
                    // leave the box blank.
                    switch (m_objDataArr[0].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 29, (p_intPosY + 32));
                            break;
                        case "1":
                            p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 29, (p_intPosY + 32));
                            // For option 2, the name goes on this row at 115, above the underline
                            // drawn here.
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 115, (p_intPosY + 32));
                            break;
                        case "2":
                            p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 29, (p_intPosY + 32));
                            // For option 3, the name goes 7 mm lower at 117. That is the next
                            // line's row, because this line moves Y down 7, and its text then sits
                            // above the underline the next line draws from 117 to 149.
                            p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 117, (p_intPosY + 32 + 7));
                            break;
                        case "3":
                            p_objGrp.DrawString("4", m_fotPrintFont, Brushes.Black, 29, (p_intPosY + 32));
                            break;
                        case "4":
                            p_objGrp.DrawString("5", m_fotPrintFont, Brushes.Black, 29, (p_intPosY + 32));
                            break;
                        case "5":
                            p_objGrp.DrawString("9", m_fotPrintFont, Brushes.Black, 29, (p_intPosY + 32));
                            break;
                    }
                }
                else
                {
                    p_objGrp.DrawLine(m_pen, 29, p_intPosY + 1.5f, 29, p_intPosY + 1.5f);
                }

                // Uses a 270 mm limit, lower than the quality row's 280 mm. For example, 265
                // becomes 272, so the position becomes 1000 and the page count goes up.
                p_intPosY = p_intPosY + 7;
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                // Cleared so the row prints once per reset.
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = tempPageUnit;
            }


            /// <summary>
            /// Re-arms the discharge row for the next print pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// Stores non-null values as the object[] read by the discharge switch, and ignores
            /// null.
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
        /// Second row of the discharge-mode section. It lists options 3, 4, 5 and 9 and closes the
        /// section.
        /// </summary>
        private class clsPrintLine135 : clsPrintLineBase
        {

            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);
            public clsPrintLine135()
            {
            }


            /// <summary>
            /// Draws in millimetres, using the same Y+32 offset as the previous line, and restores
            /// the caller's unit at the end.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                System.Drawing.GraphicsUnit tempPageUnit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = System.Drawing.GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("3.医嘱转社区卫生服务机构/乡镇卫生院，拟接收医疗机构名称：                4.非医嘱离院5.死亡9.其他", m_fotPrintFont, Brushes.Black, (m_intLeftX + 2), (p_intPosY + 32));
                }
                // These two rules are drawn even when titles are off. The short one underlines the
                // option-3 institution name, and the full-width one at +37 closes the section.
                p_objGrp.DrawLine(m_pen, 117, p_intPosY + 36, 149, p_intPosY + 36);
                p_objGrp.DrawLine(m_pen, 10, p_intPosY + 37, 200, p_intPosY + 37);
                p_intPosY = p_intPosY + 7;
                // Uses the same 7 mm step and 270 mm page limit as the previous discharge row.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = tempPageUnit;
            }


            /// <summary>
            /// Re-arms the closing row for the next print pass.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// This row has no data, so the setter ignores the value.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {

                }
            }
        }

        private partial class clsPrintLine136 : clsPrintLineBase
        {
            object[] m_objDataArr;

            /// <summary>
            /// Same typeface and pen as the other discharge lines, plus a 16-point bold font.
            /// </summary>
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            Font m_fotCheckFont = new Font("宋体", 16, FontStyle.Bold);
            public clsPrintLine136()
            {
            }
        }

        #endregion

    }
}
