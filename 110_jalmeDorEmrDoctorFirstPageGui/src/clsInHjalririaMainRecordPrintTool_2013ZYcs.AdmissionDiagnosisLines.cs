/*
 * Draws the admission, transfer, discharge, outpatient-diagnosis and Chinese-medicine-diagnosis
 * parts of a printed record page, each as a nested print-line class derived from clsPrintLineBase.
 * A caller first hands each class its values as an object array through m_ObjPrintLineInfo, then
 * calls m_mthPrintNextLine, which switches the Graphics to millimetres and draws labels,
 * underlines, boxes and values at fixed coordinates. The static s_blnPrintTitle decides whether
 * the form skeleton (and, in several classes, the data) is drawn. Many classes overwrite p_intPosY
 * with an absolute form row instead of flowing from the previous line, and each clears
 * m_blnHaveMoreLine so it prints once until m_mthReset sets it back to true.
 */
using System.Drawing;
using System.Drawing.Text;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool_2013ZYcs : infPrintRecord
    {
        #region  打印栏目 ：入院信息
        /// <summary>
        /// 打印栏目 ：入院途径、治疗类别。
        /// </summary>
        private partial class clsPrintLine133 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the admission-route row only when titles are on, but always draws the
            /// treatment-category row; m_objDataArr[0] is the route, [1] the category code and [2]
            /// the Chinese-medicine sub-category code.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                // Saved so the caller's unit can be restored at the end; every coordinate below is
                // in millimetres.
                GraphicsUnit _unitOld = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // The row is pinned to 82 mm from the top, whatever position the caller passed
                    // in.
                    p_intPosY = 82;
                    p_objGrp.DrawString("入院途径   1.急诊  2.门诊  3.其他医疗机构转入  9.其他", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // A 3 x 3 mm box at x = 32 receives the chosen route code.
                    p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                    // Element 0 must be non-null because ToString is called on it; a non-empty
                    // value is written inside the box.
                    if (m_objDataArr[0].ToString() != "")
                        p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                    else
                        p_objGrp.DrawLine(m_pen, 32, p_intPosY + 1.5f, 32, p_intPosY + 1.5f);
                }

                // Marks this line as finished so the caller will not ask for it again until
                // m_mthReset.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;

                // The treatment-category row is pinned to 86 mm, 4 mm below the admission-route
                // row.
                p_intPosY = 86;


                p_objGrp.DrawString("治疗类别          1.中医（1.1 中医   1.2民族医）    2.中西医     3.西医", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                // Stored category codes are zero-based while the printed options are one-based:
                // "0" prints 1, "1" prints 2, "2" prints 3; any other value leaves the box empty.
                if (m_objDataArr[1].ToString() == "0")
                    p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                if (m_objDataArr[1].ToString() == "1")
                    p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                if (m_objDataArr[1].ToString() == "2")
                    p_objGrp.DrawString("3", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                // The sub-category maps "0" to 1.1 and "1" to 1.2, written at the same box
                // position as the category code.
                if (m_objDataArr[2].ToString() == "0")
                    p_objGrp.DrawString("1.1", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                if (m_objDataArr[2].ToString() == "1")
                    p_objGrp.DrawString("1.2", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                // Leaves the caller at 92 mm (86 + 6).
                p_intPosY = p_intPosY + 6;

                p_objGrp.PageUnit = _unitOld;
            }

            /// <summary>
            /// Re-arms the line for another print pass and restarts its rich-text context.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter ignores null and keeps the previous array; a non-null value must be an
            /// object[] or the cast throws InvalidCastException. The getter returns the base-class
            /// field, not the array stored here.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
                get { return this.m_objPrintLineInfo; }
            }
        }

        /// <summary>
        /// 打印栏目 ：7.入院时间、入院科别、病房。
        /// </summary>
        private class clsPrintLine6 : clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            /// <summary>
            /// Default 10.5 pt font; long department or ward names switch to an 8 pt font created
            /// on demand.
            /// </summary>
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            /// <summary>
            /// The rich-text context is created here so that m_mthReset can restart it.
            /// </summary>
            public clsPrintLine6()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black,
                    new System.Drawing.Font("宋体", 11.0f));
            }

            /// <summary>
            /// Prints admission time ([0]), department ([1]) and ward ([2]); everything is inside
            /// the title check, so with titles off only the position moves.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit _unitOld = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                Font _FontTemp = m_fotPrintFont;
                if (s_blnPrintTitle)
                {
                    // Fixed form row at 90 mm.
                    p_intPosY = 90;
                    p_objGrp.DrawString("入院时间      年    月    日    时 入院科别                病房         ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    // Underlines sit 4 mm below the text top: four short segments under the year,
                    // month, day and hour blanks, then 97–124 mm for the department and 133–146 mm
                    // for the ward.
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    // The whole time string is drawn as one piece from x = 33, over the date
                    // blanks; element 0 must be non-null.
                    p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    if (m_objDataArr[1] != null)
                    {
                        // A department name longer than 6 characters drops to 8 pt to fit the 27
                        // mm underline; for example 7 characters prints at 8 pt, 6 at 10.5 pt.
                        if (m_objDataArr[1].ToString().Length > 6)
                            _FontTemp = new Font("宋体", 8f);
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), _FontTemp, Brushes.Black, 98, p_intPosY);
                    }
                    // Resets the font so the ward's size is decided on its own length, not the
                    // department's.
                    _FontTemp = m_fotPrintFont;
                    if (m_objDataArr[2] != null)
                    {
                        // The ward uses a threshold of 5 or more characters for the 13 mm
                        // underline; 4 characters stays at 10.5 pt.
                        if (m_objDataArr[2].ToString().Length >= 5)
                            _FontTemp = new Font("宋体", 8f);
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), _FontTemp, Brushes.Black, 135, p_intPosY);
                    }

                }
                m_blnHaveMoreLine = false;
                // With titles on, the caller continues at 96 mm (90 + 6).
                p_intPosY = p_intPosY + 6;

                p_objGrp.PageUnit = _unitOld;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
                get { return this.m_objPrintLineInfo; }
            }
        }

        /// <summary>
        /// 打印栏目 ：转科
        /// </summary>
        private class clsPrintLine6a : clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine6a()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black,
                    new System.Drawing.Font("宋体", 11.0f));
            }
            /// <summary>
            /// Prints up to three department transfers from one comma-separated string in
            /// m_objDataArr[0]; each entry holds a department name followed by a fixed-width
            /// 13-character time tail that is cut apart by offsets from the entry's end.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit _unitOld = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // The transfer row uses 9 pt for every piece, the label text included.
                Font _FontTemp = new Font("宋体", 9f);
                if (s_blnPrintTitle)
                {
                    // Fixed row at 95 mm; with titles off the data below is drawn at whatever
                    // p_intPosY the caller passed.
                    p_intPosY = 95;
                    p_objGrp.DrawString("转科1.____年__月__日__时转______________2.____年__月__日__时转______________3.____年__月__日__时转______________ ", _FontTemp, Brushes.Black, 15, p_intPosY);

                }
                if (m_objDataArr[0] != null)
                {
                    // The trimmed text is taken whole; Substring over the full length keeps every
                    // character.
                    string _strZK = m_objDataArr[0].ToString().Trim().Substring(0, m_objDataArr[0].ToString().Trim().Length);
                    // The k-th transfer is printed only when the split gives more than k pieces,
                    // so each entry needs a comma after it; for example "A...,B...," splits into
                    // three pieces and prints two transfers, while a single entry with no comma
                    // prints nothing.
                    string[] _arrZK = _strZK.Split(',');

                    if (_arrZK.Length > 1)
                    {

                        // For an entry of length L, the name is characters 0 to L-14, the year is
                        // 4 characters from L-12, month 2 from L-8, day 2 from L-6 and hour 2 from
                        // L-3. With L = 20, the name is characters 0–6 and the year is characters
                        // 8–11. An entry shorter than 13 characters makes Substring throw
                        // ArgumentOutOfRangeException.
                        p_objGrp.DrawString(_arrZK[0].Substring(0, _arrZK[0].Length - 13), _FontTemp, Brushes.Black, 58, p_intPosY);
                        p_objGrp.DrawString(_arrZK[0].Substring(_arrZK[0].Length - 12, 4), _FontTemp, Brushes.Black, 26, p_intPosY);
                        p_objGrp.DrawString(_arrZK[0].Substring(_arrZK[0].Length - 8, 2), _FontTemp, Brushes.Black, 36, p_intPosY);
                        p_objGrp.DrawString(_arrZK[0].Substring(_arrZK[0].Length - 6, 2), _FontTemp, Brushes.Black, 42, p_intPosY);
                        p_objGrp.DrawString(_arrZK[0].Substring(_arrZK[0].Length - 3, 2), _FontTemp, Brushes.Black, 48, p_intPosY);
                    }
                    if (_arrZK.Length > 2)
                    {
                        // The second transfer uses the same offsets, placed in the middle third of
                        // the row (year at 82 mm, name at 116 mm).
                        p_objGrp.DrawString(_arrZK[1].Substring(0, _arrZK[1].Length - 13), _FontTemp, Brushes.Black, 116, p_intPosY);
                        p_objGrp.DrawString(_arrZK[1].Substring(_arrZK[1].Length - 12, 4), _FontTemp, Brushes.Black, 82, p_intPosY);
                        p_objGrp.DrawString(_arrZK[1].Substring(_arrZK[1].Length - 8, 2), _FontTemp, Brushes.Black, 93, p_intPosY);
                        p_objGrp.DrawString(_arrZK[1].Substring(_arrZK[1].Length - 6, 2), _FontTemp, Brushes.Black, 99, p_intPosY);
                        p_objGrp.DrawString(_arrZK[1].Substring(_arrZK[1].Length - 3, 2), _FontTemp, Brushes.Black, 105, p_intPosY);
                    }
                    if (_arrZK.Length > 3)
                    {
                        // The third transfer fills the right third (year at 140 mm, name at 172
                        // mm).
                        p_objGrp.DrawString(_arrZK[2].Substring(0, _arrZK[2].Length - 13), _FontTemp, Brushes.Black, 172, p_intPosY);
                        p_objGrp.DrawString(_arrZK[2].Substring(_arrZK[2].Length - 12, 4), _FontTemp, Brushes.Black, 140, p_intPosY);
                        p_objGrp.DrawString(_arrZK[2].Substring(_arrZK[2].Length - 8, 2), _FontTemp, Brushes.Black, 150, p_intPosY);
                        p_objGrp.DrawString(_arrZK[2].Substring(_arrZK[2].Length - 6, 2), _FontTemp, Brushes.Black, 157, p_intPosY);
                        p_objGrp.DrawString(_arrZK[2].Substring(_arrZK[2].Length - 3, 2), _FontTemp, Brushes.Black, 162, p_intPosY);
                    }



                }
                // Advances 6 mm, for example 95 to 101 when titles are on.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;

                p_objGrp.PageUnit = _unitOld;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint(); ;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
                get { return this.m_objPrintLineInfo; }
            }
        }
        #endregion

        #region 7.【出院情况】
        /// <summary>
        /// 打印栏目 ：7.出院时间、出院科别、病房。
        /// </summary>
        private class clsPrintLine7 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// Prints discharge time ([0]), department ([1]), ward ([2]) and actual days in
            /// hospital ([3]). Only the skeleton depends on s_blnPrintTitle, so the array must be
            /// set and elements 0 and 3 must be non-null even when titles are off.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit _unitOld = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // Fixed row at 98 mm, 8 mm below the admission-time row.
                    p_intPosY = 98;
                    p_objGrp.DrawString("出院时间      年    月    日    时 出院科别                病房        实际住院      天", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 41, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 45, p_intPosY + 4, 52, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 57, p_intPosY + 4, 63, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 68, p_intPosY + 4, 75, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 97, p_intPosY + 4, 124, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 133, p_intPosY + 4, 146, p_intPosY + 4);
                    // An extra underline at 163–172 mm holds the day count drawn at x = 165.
                    p_objGrp.DrawLine(m_pen, 163, p_intPosY + 4, 172, p_intPosY + 4);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                Font _FontTemp = m_fotPrintFont;
                if (m_objDataArr[1] != null)
                {
                    if (m_objDataArr[1].ToString().Length > 6)
                        _FontTemp = new Font("宋体", 8f);
                    p_objGrp.DrawString(m_objDataArr[1].ToString(), _FontTemp, Brushes.Black, 98, p_intPosY);
                }
                _FontTemp = m_fotPrintFont;
                if (m_objDataArr[2] != null)
                {
                    // The ward threshold here is 7 or more characters, looser than the admission
                    // row's 5.
                    if (m_objDataArr[2].ToString().Length >= 7)
                        _FontTemp = new Font("宋体", 8f);
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), _FontTemp, Brushes.Black, 135, p_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 165, p_intPosY);
                // This row advances 7 mm rather than 6; with titles on the caller continues at 105
                // mm.
                p_intPosY = p_intPosY + 7;
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = _unitOld;
            }

            /// <summary>
            /// There is no rich-text context in this class, so only the flag is re-armed.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
                get { return this.m_objPrintLineInfo; }
            }
        }

        /// <summary>
        /// 打印栏目 ：8.门（急）诊诊断中医诊断、西医诊断；门（急）诊治疗类别；门诊诊断疾病编码。
        /// </summary>
        private class clsPrintLine8 : clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            private object[] m_objDataArr;

            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine8()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black,
                    new System.Drawing.Font("宋体", 10.5f));
            }

            /// <summary>
            /// Draws the outpatient (emergency) diagnosis block. Array slots read: [1] and [10] at
            /// the code column (x = 138), [2], [11] and [12] on the next row, [3] to [5] yes/no
            /// flags, and [9] the diagnosis text; slots 6–8 are not read here.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit _unitOld = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    // The title row is at 103 mm; values offset by +5, +8 and +13 land on the rows
                    // drawn below at 108, 112 and 116 mm.
                    p_intPosY = 103;
                    p_objGrp.DrawString("门(急)诊诊断                                             疾病编码         ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 43, p_intPosY + 4, 119, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 137, p_intPosY + 4, 155, p_intPosY + 4);
                    if (m_objDataArr[1] != null)//疾病编码
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 138, p_intPosY);
                    if (m_objDataArr[2] != null)
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 177, p_intPosY + 5);
                    // Flag "1" prints option 1 (yes) and "0" prints option 2 (no); any other value
                    // leaves the box blank. The same element [3] fills both the preparation box at
                    // 55 mm and the equipment box at 120 mm.
                    if (m_objDataArr[3].ToString() == "1")
                        p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 55, p_intPosY + 8);//中药
                    if (m_objDataArr[3].ToString() == "0")
                        p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 55, p_intPosY + 8);//中药
                    if (m_objDataArr[3].ToString() == "1")
                        p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 120, p_intPosY + 8);//诊疗设备
                    if (m_objDataArr[3].ToString() == "0")
                        p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 120, p_intPosY + 8);//诊疗设备
                    // Element [4] fills the technique box at 48 mm, and element [5] fills the
                    // nursing box at 105 mm, on the 116 mm row.
                    if (m_objDataArr[4].ToString() == "1")
                        p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 48, p_intPosY + 13);//诊疗技术
                    if (m_objDataArr[4].ToString() == "0")
                        p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 48, p_intPosY + 13);//诊疗技术
                    if (m_objDataArr[5].ToString() == "1")
                        p_objGrp.DrawString("1", m_fotPrintFont, Brushes.Black, 105, p_intPosY + 13);//辨证施护
                    if (m_objDataArr[5].ToString() == "0")
                        p_objGrp.DrawString("2", m_fotPrintFont, Brushes.Black, 105, p_intPosY + 13);//辨证施护
                    // The diagnosis is cut to its first 23 characters so it stays on the 43–119 mm
                    // underline; shorter text prints whole.
                    if (m_objDataArr[9] != null)//门(急)诊诊断
                    {
                        if (m_objDataArr[9].ToString().Length > 23)
                            p_objGrp.DrawString(m_objDataArr[9].ToString().Substring(0, 23), m_fotPrintFont, Brushes.Black, 45, p_intPosY);
                        else
                            p_objGrp.DrawString(m_objDataArr[9].ToString(), m_fotPrintFont, Brushes.Black, 45, p_intPosY);
                    }
                    if (m_objDataArr[10] != null)
                        p_objGrp.DrawString(m_objDataArr[10].ToString(), m_fotPrintFont, Brushes.Black, 138, p_intPosY);
                    if (m_objDataArr[11] != null)
                        p_objGrp.DrawString(m_objDataArr[11].ToString(), m_fotPrintFont, Brushes.Black, 65, p_intPosY + 5);
                    if (m_objDataArr[12] != null)
                        p_objGrp.DrawString(m_objDataArr[12].ToString(), m_fotPrintFont, Brushes.Black, 123, p_intPosY + 5);


                }
                // Advances 6 mm, but the next statement places the rest of the block at fixed
                // rows.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;

                // These three rows are drawn whether or not titles are on, at absolute positions
                // 108, 112 and 116 mm.
                p_intPosY = 108;
                p_objGrp.DrawString("门（急）诊诊断（中医诊断）____________________   疾病编码______________门（急）诊医生___________", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                p_intPosY = p_intPosY + 6;

                p_intPosY = 112;
                p_objGrp.DrawString("使用医疗机构中药制剂：  1.是  2. 否    使用中医诊疗设备：   1.是 2. 否", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                // These boxes receive the yes/no codes drawn in the title branch.
                p_objGrp.DrawRectangle(m_pen, 55, p_intPosY, 3, 3);
                p_objGrp.DrawRectangle(m_pen, 120, p_intPosY, 3, 3);
                p_intPosY = p_intPosY + 6;

                p_intPosY = 116;
                p_objGrp.DrawString("使用中医诊疗技术：  1. 是  2. 否       辨证施护：  1.是  2. 否", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                p_objGrp.DrawRectangle(m_pen, 48, p_intPosY, 3, 3);
                p_objGrp.DrawRectangle(m_pen, 105, p_intPosY, 3, 3);
                // Leaves the caller at 122 mm (116 + 6).
                p_intPosY = p_intPosY + 6;

                p_objGrp.PageUnit = _unitOld;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
                get { return this.m_objPrintLineInfo; }
            }
        }

        /// <summary>
        /// 打印栏目 ：8.出院诊断、出入院情况．
        /// </summary>
        private class clsPrintLine10 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Font m_fotPrintFonts = new Font("宋体", 9f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Draws only the ruled grid of the discharge-diagnosis table; no value from
            /// m_objDataArr is printed here. Later lines write their values into its columns.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp,
                System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit _unitOld = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Records the table's starting top in the base-class m_intPosY before p_intPosY is
                // moved.
                m_intPosY = p_intPosY;
                if (s_blnPrintTitle)
                {
                    // The top border is at the incoming position; every relative line below is
                    // measured from it.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);//横线1
                    
                    p_objGrp.DrawLine(m_pen, 35, p_intPosY + 15, 35, p_intPosY + 99);//序号竖线
                    // The page's side borders run at fixed positions from 39 to 280 mm,
                    // independent of p_intPosY.
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, 280);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, 280);
                    p_objGrp.DrawLine(m_pen, 138, p_intPosY , 138, p_intPosY + 99);//疾病编码竖线


                    // The admission-condition header is split at +5 mm into four 10 mm columns
                    // (157, 167, 177, 187 up to 197) for its four options.
                    p_objGrp.DrawLine(m_pen, 157, p_intPosY + 5, 197, p_intPosY + 5);//入院情况竖线
                    p_objGrp.DrawLine(m_pen, 157, p_intPosY , 157, p_intPosY + 99);
                    p_objGrp.DrawLine(m_pen, 167, p_intPosY + 5, 167, p_intPosY + 99);
                    p_objGrp.DrawLine(m_pen, 177, p_intPosY + 5, 177, p_intPosY + 99);
                    p_objGrp.DrawLine(m_pen, 187, p_intPosY + 5, 187, p_intPosY + 99);
                    p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 58, p_intPosY + 6);
                    p_objGrp.DrawString("疾病编码", m_fotPrintFont, Brushes.Black, 140, p_intPosY + 6);
                    p_objGrp.DrawString("入院病情", m_fotPrintFont, Brushes.Black, 169, p_intPosY + 1);
                    p_objGrp.DrawString("有", m_fotPrintFont, Brushes.Black, 159, p_intPosY + 8);
                    p_objGrp.DrawString("临床", m_fotPrintFont, Brushes.Black, 168, p_intPosY + 6);
                    p_objGrp.DrawString("未确定", m_fotPrintFonts, Brushes.Black, 167, p_intPosY + 10);
                    p_objGrp.DrawString("情况", m_fotPrintFont, Brushes.Black, 178, p_intPosY + 6);
                    p_objGrp.DrawString("不明", m_fotPrintFont, Brushes.Black, 178, p_intPosY + 10);
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 189, p_intPosY + 8);
                    // The header band is 15 mm tall; the body starts below it.
                    p_intPosY = p_intPosY + 15;
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);//出院诊断第1行横线

                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 42, 197, p_intPosY + 42);//门诊诊断第3行横线

                    p_objGrp.DrawLine(m_pen, 13, p_intPosY + 84, 197, p_intPosY + 84);//出院医嘱横线
                    // Five full-width rules, 6 mm apart, from 78 to 102 mm below the header.
                    int _intPosYTemp = p_intPosY + 78;
                    for (int _intLine = 1; _intLine < 6; _intLine++)
                    {
                        p_objGrp.DrawLine(new Pen(Brushes.Black, 0.1f), 13, _intPosYTemp, 197, _intPosYTemp);
                        _intPosYTemp = _intPosYTemp + 6;
                    }
                    // Fifteen rules from x = 35 at 6 mm spacing; the loop moves p_intPosY down 90
                    // mm in total.
                    for (int _intLine = 1; _intLine <= 15; _intLine++)
                    {
                        p_objGrp.DrawLine(m_pen, 35, p_intPosY, 197, p_intPosY);//出院诊断横线
                        p_intPosY = p_intPosY + 6;
                    }                   
                    // Three absolute rules at 247, 254 and 261 mm, 7 mm apart.
                    _intPosYTemp = 247; //入院情况横线 3条
                    for (int _intLine = 1; _intLine < 4; _intLine++)
                    {
                        p_objGrp.DrawLine(new Pen(Brushes.Black, 0.1f), 13, _intPosYTemp, 197, _intPosYTemp);
                        _intPosYTemp = _intPosYTemp + 7;
                    }
                    p_objGrp.DrawLine(new Pen(Brushes.Black, 0.1f), 13, 280, 197, 280);//表尾线
                    // Net change is +15 + 90 − 124 = −19, so a table started at 130 mm returns 111
                    // to the caller.
                    p_intPosY = p_intPosY - 124;
                }
                else
                {
                    // Without titles, nothing is drawn and the position only moves down 17 mm.
                    p_intPosY = p_intPosY + 17;
                }
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = _unitOld;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
                get { return this.m_objPrintLineInfo; }
            }
        }
        #endregion
        #region 8.中医诊断
        /// <summary>
        /// 打印栏目 ：5.中医诊断，主病，主症，证候
        /// </summary>
        private class clsPrintLine99 : clsPrintLineBase
        {
            jalmeDor.Base.Control.clsPrintRichTextContext m_objText1;
            Font m_fotPrintFont = new Font("宋体", 10.5f);
            Pen m_pen = new Pen(Brushes.Black, 0.1f);
            private object[] m_objDataArr;
            /// <summary>
            /// Makes the block draw once per print pass; m_mthReset sets it back to true.
            /// </summary>
            private bool m_blnFirstPrint = true;
            private string strMainDiagnose = "";
            public clsPrintLine99()
            {
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(System.Drawing.Color.Black, new System.Drawing.Font("宋体", 10.5f));
            }

            /// <summary>
            /// Writes the Chinese-medicine main disease ([0]) and main symptom ([1]) rows, their
            /// codes ([2], [3]) and condition marks ([4], [5]). The page unit is not switched back
            /// here, and p_intPosY is left at 160.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                GraphicsUnit _unitOld = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (m_blnFirstPrint)
                {
                    strMainDiagnose = m_objDataArr[0].ToString();
                    // The rows are drawn at 160 − 22 = 138 mm and 160 − 15 = 145 mm, above the
                    // label itself.
                    p_intPosY = 160;
                    p_objGrp.DrawString("中医诊断：", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawString("主病：", m_fotPrintFont, Brushes.Black, 35, p_intPosY - 22);

                    // The disease text is cut to 24 characters; shorter text prints whole.
                    if (strMainDiagnose.Length > 24)
                        p_objGrp.DrawString(strMainDiagnose.Substring(0, 24),
                            m_fotPrintFont, Brushes.Black, 45, p_intPosY - 22);
                    else
                        p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 45, p_intPosY - 22);
                    // The codes go at x = 140, inside the code column that clsPrintLine10 rules
                    // between 138 and 157 mm.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 140, p_intPosY - 22);
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 140, p_intPosY - 15);
                    // Condition codes "0" to "3" put a tick at 159, 169, 179 or 189 mm, one per 10
                    // mm column of the condition header; any other value prints no tick.
                    switch (m_objDataArr[4].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 159, p_intPosY - 22);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 169, p_intPosY - 22);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 179, p_intPosY - 22);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 189, p_intPosY - 22);
                            break;
                      
                    }
                    // The same mapping for the symptom row, 7 mm lower.
                    switch (m_objDataArr[5].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 159, p_intPosY - 15);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 169, p_intPosY - 15);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 179, p_intPosY - 15);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 189, p_intPosY - 15);
                            break;
                        
                    }
                    p_objGrp.DrawString("主症：", m_fotPrintFont, Brushes.Black, 35, p_intPosY - 15);

                    // The symptom text is cut to 24 characters, like the disease text.
                    if (m_objDataArr[1].ToString().Length > 24)
                        p_objGrp.DrawString(m_objDataArr[1].ToString().Substring(0, 24),
                            m_fotPrintFont, Brushes.Black, 45, p_intPosY - 15);
                    else
                        p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 45, p_intPosY - 15);

                    // Later calls in this pass draw nothing and leave the flags as they are.
                    m_blnFirstPrint = false;
                    m_blnHaveMoreLine = false;

                }

            }

            /// <summary>
            /// Both flags must be re-armed here, or the block stays blank on the next pass.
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
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
                get { return this.m_objPrintLineInfo; }
            }
        }
        #endregion
    }
}
