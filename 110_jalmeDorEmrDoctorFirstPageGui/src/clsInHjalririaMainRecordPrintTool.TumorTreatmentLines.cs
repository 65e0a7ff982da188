/*
 * Draws the tumor-specialty patient treatment record table onto a System.Drawing Graphics surface,
 * as nested print-line objects derived from clsPrintLineBase. Each line object gets its values as
 * an object array through m_ObjPrintLineInfo, then draws them in m_mthPrintNextLine at fixed
 * offsets from m_intLeftX and the caller's p_intPosY. Fixed captions, grid rules and checkbox
 * labels are drawn only when s_blnPrintTitle is true, while values are drawn either way. Every
 * m_mthPrintNextLine finishes in one call by clearing m_blnHaveMoreLine, and m_mthReset sets it
 * back to true. Only clsPrintLine110 changes p_intPosY; clsPrintLine111 to clsPrintLine117 leave
 * it as is and place their text at offsets inside the grid that clsPrintLine111 draws.
 */
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainRecordPrintTool : infPrintRecord
    {
        #region 内部类

        private partial class clsPrintLine109 : clsPrintLineBase
        {
            #region RePrintLine 方法

            /// <summary>
            /// Prints m_objDataArr as a numbered table. Row numbers 1 to 4 go at x+3, 6 units apart
            /// from offset 23, and data row i goes at p_intPosY + 24 + 6*i, one unit below its
            /// number. A fifth row or later is drawn but gets no number. p_intPosY is not advanced.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // Offsets 23, 29, 35 and 41 follow the same 6-unit pitch that the data loop
                    // below uses.
                    p_objGrp.DrawString("1", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 3), (float)(p_intPosY + 23));
                    p_objGrp.DrawString("2", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 3), (float)(p_intPosY + 29));
                    p_objGrp.DrawString("3", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 3), (float)(p_intPosY + 35));
                    p_objGrp.DrawString("4", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 3), (float)(p_intPosY + 41));
                }

                // A null or empty array skips the data block, but m_blnHaveMoreLine is still
                // cleared, so the line ends either way.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    // Offset of the current row from the first one, growing by 6 per row: row 0
                    // prints at p_intPosY+24, row 1 at +30, row 2 at +36.
                    int intGapLength = 0;
                    for (int i = 0; i < m_objDataArr.Length; i++)
                    {
                        // Each element must be an object array of at least 18 entries. Entry 0 is
                        // never printed, and entries 1 to 17 go to fixed columns. A shorter array
                        // throws IndexOutOfRangeException, and a null entry throws on ToString.
                        object[] m_objData = (object[])(m_objDataArr[i]);
                        // Column positions run from m_intLeftX+9 to +174. The widest gap in the
                        // row lies between entry 14 at +119 and entry 15 at +152.
                        p_objGrp.DrawString(m_objData[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 9), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 17), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 25), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 33), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[5].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 40), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[6].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 49), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[7].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 60), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[8].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 68), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[9].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 76), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[10].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 84), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[11].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 93), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[12].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 100), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[13].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 108), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[14].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 119), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[15].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 152), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[16].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 166), (float)(p_intPosY + 24 + intGapLength));
                        p_objGrp.DrawString(m_objData[17].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 174), (float)(p_intPosY + 24 + intGapLength));

                        intGapLength += 6;
                    }
                }
                // It is set without condition, so one call always completes this line. m_mthReset
                // is the only member shown that sets it back.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Readies the line for another pass by setting m_blnHaveMoreLine back to true and
            /// restarting m_objText1 through m_mthRestartPrint, so both start over together.
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get { return this.m_objPrintLineInfo; }
                set
                {
                    // A null assignment is ignored, and the array stored earlier stays in place.
                    if (value != null)
                    {
                        // The value must be an object[]; any other type throws
                        // InvalidCastException.
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Prints the heading of the tumor treatment record table and is the only line here that
        /// moves the caller's Y position.
        /// </summary>
        private class clsPrintLine110 : clsPrintLineBase
        {
            #region 变量
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region RePrintLine 方法

            /// <summary>
            /// The heading is drawn 50 below the incoming Y. Y then moves down by 55 whether or not
            /// the heading was printed, so later lines land in the same place with titles on or
            /// off.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("肿瘤专科病人治疗记录表：", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 50));
                }
                p_intPosY = p_intPosY + 55;

                // If the advanced position reaches 277 or more, it is replaced by 1000. For
                // example, entering at 215 gives 270, which is kept; entering at 222 gives 277,
                // which becomes 1000.
                if (p_intPosY >= 277)
                {
                    p_intPosY = 1000;
                }
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// This line prints no data, so the setter discards whatever is assigned.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get { return this.m_objPrintLineInfo; }
                set
                {
                }
            }

            #endregion
        }

        /// <summary>
        /// Draws the frame of the treatment table and the radiotherapy row. The rules drawn when
        /// titles are on set the vertical offsets that clsPrintLine112 to clsPrintLine117 use for
        /// their own rows, and none of these lines moves p_intPosY.
        /// </summary>
        private class clsPrintLine111 : clsPrintLineBase
        {
            #region 变量
            /// <summary>
            /// Holds the values assigned through m_ObjPrintLineInfo. It needs at least six non-null
            /// entries before printing. If no non-null value has been assigned, it stays null and
            /// printing throws.
            /// </summary>
            object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            /// <summary>
            /// This bold 16-point font draws the check marks and, in this line, the four values on
            /// the right.
            /// </summary>
            System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("SimSun", 16f, System.Drawing.FontStyle.Bold);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region RePrintLine 方法

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // The rules at 0, 6, 12, 18 and 24 bound the first four text rows, each 6
                    // units high.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 3 * 2, m_intRightX, p_intPosY + 3 * 2);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 3 * 4, m_intRightX, p_intPosY + 3 * 4);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 3 * 6, m_intRightX, p_intPosY + 3 * 6);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 3 * 8, m_intRightX, p_intPosY + 3 * 8);
                    // The band from 24 to 36 is twice as high and holds the two chemotherapy rows
                    // at offsets 26 and 31. The band from 36 to 46 holds the header captions at
                    // offset 40. Three 6-unit entry rows follow up to 64, and a 2-unit strip
                    // closes the table at 66.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 3 * 12, m_intRightX, p_intPosY + 3 * 12);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 46, m_intRightX, p_intPosY + 46);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 52, m_intRightX, p_intPosY + 52);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 58, m_intRightX, p_intPosY + 58);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 64, m_intRightX, p_intPosY + 64);
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 66, m_intRightX, p_intPosY + 66);

                    // Only the left border spans the whole table. The separators at x+22, +130 and
                    // +140 run just from 36 to 64, which splits the header and entry rows into
                    // four columns.
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intLeftX, p_intPosY + 66);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 22, p_intPosY + 3 * 12, m_intLeftX + 22, p_intPosY + 64);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 130, p_intPosY + 3 * 12, m_intLeftX + 130, p_intPosY + 64);
                    p_objGrp.DrawLine(m_pen, m_intLeftX + 140, p_intPosY + 3 * 12, m_intLeftX + 140, p_intPosY + 64);

                    // Radiotherapy caption on the first band: mode is curative, palliative or
                    // adjuvant; schedule is continuous, interrupted or split; device is cobalt,
                    // linear accelerator, X-ray or afterloading.
                    p_objGrp.DrawString("I. 放疗：方式： 根治性、姑息性、辅助性   程式： 连续、间断、分段  装置： 钴、直加、X线、后装", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 3 * 0 + 2));
                }

                // Entry 0 selects the mode: "0", "1" and "2" place a check at x+35, +50 and +65,
                // which are 15 apart. Any other value draws no check.
                switch (m_objDataArr[0].ToString())
                {
                    case "0":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 35), (float)(p_intPosY + 3 * 0 + 0));
                        break;
                    case "1":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 35 + 15), (float)(p_intPosY + 3 * 0 + 0));
                        break;
                    case "2":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 35 + 30), (float)(p_intPosY + 3 * 0 + 0));
                        break;
                    default:
                        break;
                }
                // Entry 1 selects the schedule the same way, with checks at x+93, +104 and +115,
                // which are 11 apart.
                switch (m_objDataArr[1].ToString())
                {
                    case "0":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 58 + 35), (float)(p_intPosY + 3 * 0 + 0));
                        break;
                    case "1":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 58 + 35 + 11), (float)(p_intPosY + 3 * 0 + 0));
                        break;
                    case "2":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 58 + 35 + 22), (float)(p_intPosY + 3 * 0 + 0));
                        break;
                    default:
                        break;
                }

                // Entries 2 to 5 are printed as given, in the bold font, at x+139, +148, +159 and
                // +170, to the right of the schedule options.
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 139), (float)(p_intPosY + 3 * 0 + 1));
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 139 + 9), (float)(p_intPosY + 3 * 0 + 1));
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 139 + 20), (float)(p_intPosY + 3 * 0 + 1));
                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 139 + 31), (float)(p_intPosY + 3 * 0 + 1));

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get { return this.m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Primary-lesion radiotherapy row on the band from 6 to 12, with text at offset 7. It
        /// shows a first-or-repeat check and four values placed along the dose and date caption.
        /// </summary>
        private class clsPrintLine112 : clsPrintLineBase
        {
            #region 变量
            object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("SimSun", 16f, System.Drawing.FontStyle.Bold);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region RePrintLine 方法

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("1. 原发灶（首次、复次） 剂量：   Gy/    次/     天：起止日期： 20  年   月   至 20  年   月   日", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 3 * 2 + 1));
                }
                // "0" places a check at x+24 and "1" at x+31; any other value leaves both
                // unmarked.
                switch (m_objDataArr[0].ToString())
                {
                    case "0":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24), (float)(p_intPosY + 3 * 2));
                        break;
                    case "1":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 7), (float)(p_intPosY + 3 * 2));
                        break;
                    default:
                        break;
                }
                // The four values go to x+60, +74, +88 and +125. clsPrintLine113 and
                // clsPrintLine114 use the same columns, so these figures line up down the table.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36), (float)(p_intPosY + 3 * 2 + 1));
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36 + 14), (float)(p_intPosY + 3 * 2 + 1));
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36 + 28), (float)(p_intPosY + 3 * 2 + 1));
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36 + 65), (float)(p_intPosY + 3 * 2 + 1));

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get { return this.m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Regional lymph node row, laid out like clsPrintLine112 but one band lower, at offset 13.
        /// Its first-or-repeat checks sit at x+32 and x+43 to match this caption.
        /// </summary>
        private class clsPrintLine113 : clsPrintLineBase
        {
            #region 变量
            object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("SimSun", 16f, System.Drawing.FontStyle.Bold);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region RePrintLine 方法

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("2.区域淋巴结（首次、复次）剂量： Gy/    次/     天：起止日期： 20  年   月   至 20  年   月   日", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 3 * 4 + 1));
                }
                // Only "0" and "1" draw a check, and entries 1 to 4 must be present and non-null.
                switch (m_objDataArr[0].ToString())
                {
                    case "0":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 31 + 1), (float)(p_intPosY + 3 * 4));
                        break;
                    case "1":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 31 + 12), (float)(p_intPosY + 3 * 4));
                        break;
                    default:
                        break;
                }
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36), (float)(p_intPosY + 3 * 4 + 1));
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36 + 14), (float)(p_intPosY + 3 * 4 + 1));
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36 + 28), (float)(p_intPosY + 3 * 4 + 1));
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36 + 65), (float)(p_intPosY + 3 * 4 + 1));

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get { return this.m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Metastasis row on the band from 18 to 24. It has no check mark, and entries 0 to 3 fill
        /// the same four columns as the two rows above.
        /// </summary>
        private class clsPrintLine114 : clsPrintLineBase
        {
            #region 变量
            object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("SimSun", 16f, System.Drawing.FontStyle.Bold);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region RePrintLine 方法

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("3.         转移灶剂量：          Gy/    次/     天：起止日期： 20  年   月   至 20  年   月   日", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 3 * 6 + 1));
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36), (float)(p_intPosY + 3 * 6 + 1));
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36 + 14), (float)(p_intPosY + 3 * 6 + 1));
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36 + 28), (float)(p_intPosY + 3 * 6 + 1));
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 24 + 36 + 65), (float)(p_intPosY + 3 * 6 + 1));

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get { return this.m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// First chemotherapy row at offset 26, inside the double-height band. Its caption font is
        /// 9 points, smaller than the 10.5 used by the radiotherapy rows.
        /// </summary>
        private class clsPrintLine115 : clsPrintLineBase
        {
            #region 变量
            object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 9f);
            System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("SimSun", 16f, System.Drawing.FontStyle.Bold);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region RePrintLine 方法

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    // Caption options: mode is curative, palliative, neoadjuvant, adjuvant or new
                    // drug. The method list begins on this row and continues on clsPrintLine116's
                    // row.
                    p_objGrp.DrawString("II.化疗：方式：根治性、姑息性、新辅助性、辅助性、新药  化疗方法：全化、半化、A插管、胸腔注、腹腔注、髓注、其他", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 2), (float)(p_intPosY + 3 * 8 + 2));
                }
                // Entry 0 picks one of five modes: "0" to "4" place a check at x+28, +41, +56, +70
                // and +81. Any other value draws no check.
                switch (m_objDataArr[0].ToString())
                {
                    case "0":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 27 + 1), (float)(p_intPosY + 3 * 8 + 1));
                        break;
                    case "1":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 27 + 14), (float)(p_intPosY + 3 * 8 + 1));
                        break;
                    case "2":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 27 + 29), (float)(p_intPosY + 3 * 8 + 1));
                        break;
                    case "3":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 27 + 43), (float)(p_intPosY + 3 * 8 + 1));
                        break;
                    case "4":
                        p_objGrp.DrawString("√", m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 27 + 54), (float)(p_intPosY + 3 * 8 + 1));
                        break;
                    default:
                        break;
                }

                // Entries 1 to 4 are drawn in the bold font at x+108, +118, +129 and +140, along
                // the same text row as the method options.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 108), (float)(p_intPosY + 3 * 8 + 2));
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 108 + 10), (float)(p_intPosY + 3 * 8 + 2));
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 108 + 21), (float)(p_intPosY + 3 * 8 + 2));
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 108 + 32), (float)(p_intPosY + 3 * 8 + 2));

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get { return this.m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Second chemotherapy row. Its caption continues the method list on a new row at offset
        /// 31. Its first three values are drawn back on clsPrintLine115's row at offset 26 and
        /// continue that row's columns.
        /// </summary>
        private class clsPrintLine116 : clsPrintLineBase
        {
            #region 变量
            object[] m_objDataArr;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 9f);
            System.Drawing.Font m_fotCheckFont = new System.Drawing.Font("SimSun", 16f, System.Drawing.FontStyle.Bold);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion
            #region RePrintLine 方法

            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("         试用、其他", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 3), (float)(p_intPosY + 3 * 10 + 1));
                }
                // 3*8+2 = 26 is clsPrintLine115's row, not this caption's row, so entries 0 to 2
                // land at x+157, +167 and +178, right after that line's +140.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 157), (float)(p_intPosY + 3 * 8 + 2));
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 157 + 10), (float)(p_intPosY + 3 * 8 + 2));
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 157 + 21), (float)(p_intPosY + 3 * 8 + 2));
                // Entry 3 goes to this line's own row at 3*10+1 = 31, below the first mode check
                // position at x+28.
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotCheckFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 27 + 1), (float)(p_intPosY + 3 * 10 + 1));

                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get { return this.m_objPrintLineInfo; }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Header row of the chemotherapy detail table. It prints only captions, and its one
        /// setting comes through the constructor, not through m_ObjPrintLineInfo.
        /// </summary>
        private class clsPrintLine117 : clsPrintLineBase
        {
            #region 变量
            /// <summary>
            /// Only the exact string "1" has any effect, so null or any other value prints nothing
            /// extra.
            /// </summary>
            string strChemotherapy;
            System.Drawing.Font m_fotPrintFont = new System.Drawing.Font("SimSun", 10.5f);
            System.Drawing.Pen m_pen = new Pen(Brushes.Black, 0.1f);
            #endregion

            public clsPrintLine117(string p_strChemotherapy)
            {
                this.strChemotherapy = p_strChemotherapy;
            }

            #region RePrintLine 方法

            /// <summary>
            /// With titles off, this line draws nothing. The captions sit at offset 40, inside the
            /// header band from 36 to 46. Each x position falls between clsPrintLine111's
            /// separators: the date caption at +7 is left of 22, the drug name and dose caption at
            /// +62 lies between 22 and 130, the course caption at +131 lies between 130 and 140,
            /// and the efficacy caption at +142 is right of 140.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, System.Drawing.Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("日期", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 7), (float)(p_intPosY + 40));
                    // When the flag is "1", the word "none" is printed under the date caption at
                    // offset 47, in the first entry row below the rule at 46.
                    if (this.strChemotherapy=="1")
                    {
                        p_objGrp.DrawString("无", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 7), (float)(p_intPosY + 40 + 7));
                    }
                    p_objGrp.DrawString("药物名称（剂量）", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 62), (float)(p_intPosY + 40));
                    p_objGrp.DrawString("疗程", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 62 + 67 + 2), (float)(p_intPosY + 40));
                    // The efficacy options are disappeared, marked effect, improved, unchanged,
                    // worse and undetermined. They are split over two lines at offsets 37 and 41,
                    // both inside the header band from 36 to 46.
                    p_objGrp.DrawString("疗效（消失、显效、好转、", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 62 + 67 + 13), (float)(p_intPosY + 40 - 3));
                    p_objGrp.DrawString("不变、恶化、未定）", m_fotPrintFont, System.Drawing.Brushes.Black, (float)(m_intLeftX + 62 + 67 + 13), (float)(p_intPosY + 40 + 1));
                }
                m_blnHaveMoreLine = false;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
            }

            /// <summary>
            /// The setter discards its value, because this line prints no data.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get { return this.m_objPrintLineInfo; }
                set
                {
                }
            }

            #endregion
        }

        #endregion 内部类
    }
}
