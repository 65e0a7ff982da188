/*
 * Prints the operation-record section of an inpatient record page. clsPrintLine102 draws a ruled
 * table with one block per operation row, wrapping long names and splitting date-time values over
 * two text lines, then either closes the table or pads it with a blank grid. clsPrintLine102a
 * prints one labelled risk-grade value in millimetre units and counts pages, and clsPrintLine102b
 * sets up two rich text contexts. Data reaches clsPrintLine102 and clsPrintLine102a through the
 * m_ObjPrintLineInfo setter before m_mthPrintNextLine runs; that method prints everything in one
 * call and clears m_blnHaveMoreLine, and m_mthReset sets the flag again for another pass.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

using jalmeDor;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Base.Control;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 住院病历打印基础类
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_talvibex : infPrintRecord
    {
        #region 打印线的类

        #region 手术/操作记录

        private partial class clsPrintLine102 : clsPrintLineBase
        {
            /// <summary>
            /// 表格各竖线相对左边界的位置
            /// </summary>
            private static readonly int[] s_intColumnOffsets = new int[] { 15, 53, 59, 71, 83, 95, 107, 119, 131, 143, 155, 167, 179 };

            /// <summary>
            /// Each element of m_objDataArr must be an object[] with at least 14 entries, since
            /// indices 1 to 13 are read. intOffsetY carries the running height across rows, so each
            /// row starts at the bottom rule of the one before it.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY, m_intRightX, p_intPosY);
                }
                // The one-unit step keeps the first row's text below the top rule.
                p_intPosY = p_intPosY + 1;

                int intOffsetY = 0;
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    for (int i = 0; i < m_objDataArr.Length; i++)
                    {
                        object[] objRow = (object[])m_objDataArr[i];
                        int intRowY = p_intPosY + intOffsetY;

                        p_objGrp.DrawString(objRow[1].ToString().Substring(0, 10), m_fotPrintFont2, Brushes.Black, m_intLeftX, intRowY);
                        p_objGrp.DrawString(objRow[1].ToString().Substring(10), m_fotPrintFont2, Brushes.Black, m_intLeftX, intRowY + 3);
                        p_objGrp.DrawString(objRow[9].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 54, intRowY + 2);
                        p_objGrp.DrawString(objRow[3].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 59, intRowY + 2);
                        p_objGrp.DrawString(objRow[4].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 71, intRowY + 2);
                        p_objGrp.DrawString(objRow[5].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 83, intRowY + 2);
                        p_objGrp.DrawString(objRow[7].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 96, intRowY + 2);
                        p_objGrp.DrawString(objRow[11].ToString().Substring(0, 10), m_fotPrintFont3, Brushes.Black, m_intLeftX + 107, intRowY);
                        p_objGrp.DrawString(objRow[11].ToString().Substring(10), m_fotPrintFont3, Brushes.Black, m_intLeftX + 107, intRowY + 3);
                        p_objGrp.DrawString(objRow[12].ToString().Substring(0, 10), m_fotPrintFont3, Brushes.Black, m_intLeftX + 119, intRowY);
                        p_objGrp.DrawString(objRow[12].ToString().Substring(10), m_fotPrintFont3, Brushes.Black, m_intLeftX + 119, intRowY + 3);
                        // Index 13 is the only split column that may be empty; in that case its
                        // cell stays blank.
                        if (!string.IsNullOrEmpty(objRow[13].ToString()))
                        {
                            p_objGrp.DrawString(objRow[13].ToString().Substring(0, 10), m_fotPrintFont3, Brushes.Black, m_intLeftX + 131, intRowY);
                            p_objGrp.DrawString(objRow[13].ToString().Substring(10), m_fotPrintFont3, Brushes.Black, m_intLeftX + 131, intRowY + 3);
                        }
                        p_objGrp.DrawString(objRow[8].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 167, intRowY + 2);
                        p_objGrp.DrawString(objRow[10].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 156, intRowY + 2);
                        // A value of up to 7 characters fits on one line at the row's text height;
                        // a longer one starts 3 units higher, and its remainder is drawn where a
                        // short value would be.
                        if (objRow[6].ToString().Length <= 7)
                        {
                            p_objGrp.DrawString(objRow[6].ToString(), new Font("宋体", 8.0f), Brushes.Black, m_intLeftX + 144, intRowY + 2);
                        }
                        else if (objRow[6].ToString().Length > 7)
                        {
                            p_objGrp.DrawString(objRow[6].ToString().Substring(0, 7), new Font("宋体", 8.0f), Brushes.Black, m_intLeftX + 144, intRowY - 1);
                            // The second line starts at index 7, right after the first line.
                            p_objGrp.DrawString(objRow[6].ToString().Substring(7), new Font("宋体", 8.0f), Brushes.Black, m_intLeftX + 144, intRowY + 2);
                        }

                        //手术名称，每行10个字
                        string strName = objRow[2].ToString().Trim();
                        // Names are cut into 10-character pieces, each 6 units below the last; a
                        // 23-character name prints as 10, 10 and 3 characters and adds 18 to
                        // intOffsetY, so that row is 18 units tall.
                        while (strName.Length > 10)
                        {
                            p_objGrp.DrawString(strName.Substring(0, 10), m_fotPrintFont, Brushes.Black, m_intLeftX + 15, p_intPosY + intOffsetY + 2);
                            strName = strName.Substring(10);
                            intOffsetY = intOffsetY + 6;
                        }
                        p_objGrp.DrawString(strName, m_fotPrintFont, Brushes.Black, m_intLeftX + 15, p_intPosY + intOffsetY + 2);
                        intOffsetY = intOffsetY + 6;

                        // The bottom rule and column rules are drawn at the row's final height, so
                        // each row grows to fit its wrapped name.
                        p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + intOffsetY, m_intRightX, p_intPosY + intOffsetY);
                        m_mthDrawColumnLines(p_objGrp, p_intPosY + intOffsetY);
                    }

                    // With fewer than four rows that fit in 24 units, p_intPosY is not advanced past
                    // the data rows. The fixed 24-unit blank grid below then starts from that same position.
                    if (m_objDataArr.Length >= 4 || intOffsetY > 24)
                    {
                        // Outer borders run from y 16 down to the last row, and only this branch
                        // moves p_intPosY past the data rows.
                        p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY + intOffsetY);
                        p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY + intOffsetY);
                        p_intPosY = p_intPosY + intOffsetY;
                    }
                }

                // Null data, or few short rows, gets the fixed four-row blank grid instead, so the
                // section keeps a minimum height.
                if (m_objDataArr == null || (m_objDataArr.Length < 4 && intOffsetY <= 24))
                {
                    m_mthDrawEmptyRows(ref p_intPosY, p_objGrp);
                }

                // All rows go out in one call, so the caller is told there is nothing more to
                // print.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// 画一行的各条竖线
            /// </summary>
            private void m_mthDrawColumnLines(Graphics p_objGrp, int p_intBottomY)
            {
                // Each segment is 7 units tall and ends at p_intBottomY.
                foreach (int intOffset in s_intColumnOffsets)
                {
                    p_objGrp.DrawLine(m_pen, m_intLeftX + intOffset, p_intBottomY - 7, m_intLeftX + intOffset, p_intBottomY);
                }
            }

            /// <summary>
            /// 画空白表格行
            /// </summary>
            private void m_mthDrawEmptyRows(ref int p_intPosY, Graphics p_objGrp)
            {
                // Five passes put column rules with bottoms at 0, 6, 12, 18 and 24 below
                // p_intPosY; the first sits above p_intPosY, over the gap left after the top rule.
                for (int j = 0; j < 5; j++)
                {
                    m_mthDrawColumnLines(p_objGrp, p_intPosY + j * 6);
                }
                // Inner rules split the 24 units into four 6-unit rows; the borders and the bottom
                // rule then close the grid.
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 6, m_intRightX, p_intPosY + 6);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 12, m_intRightX, p_intPosY + 12);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 18, m_intRightX, p_intPosY + 18);
                p_objGrp.DrawLine(m_pen, m_intRightX, 16, m_intRightX, p_intPosY + 24);
                p_objGrp.DrawLine(m_pen, m_intLeftX, 16, m_intLeftX, p_intPosY + 24);
                p_objGrp.DrawLine(m_pen, m_intLeftX, p_intPosY + 24, m_intRightX, p_intPosY + 24);
                p_intPosY = p_intPosY + 24;
            }

            public override void m_mthReset()
            {
                // Setting the flag again lets the line print once more, and both text contexts
                // restart from their beginning.
                m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
                m_objText2.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored, so the array from an earlier set stays; a non-null
                    // value must be an object[].
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }
        }
        #endregion

        #region 主要手术风险分级
        private class clsPrintLine102a : clsPrintLineBase
        {
            protected object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//笔
            private Font m_fotCheckFont = new Font("宋体", 16.0f, FontStyle.Bold);

            public clsPrintLine102a()
            {
            }

            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // The page unit is saved and switched to millimetres for this drawing, then
                // restored at the end so later lines keep the caller's unit.
                GraphicsUnit objage = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("主要手术风险分级（NNIS评分）", m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 2);
                    // The value in m_objDataArr[0] starts at the same point as the title and is
                    // pushed right by the leading spaces; it needs a non-empty array set through
                    // m_ObjPrintLineInfo.
                    p_objGrp.DrawString("　　　　　　　　　    　　　  " + m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, m_intLeftX + 2, p_intPosY + 2);
                    // The separator uses the fixed x range 10 to 200 rather than m_intLeftX and
                    // m_intRightX.
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY+7, 200, p_intPosY + 7);
                }
                p_intPosY = p_intPosY + 7;

                // Once the position reaches 270 mm it is set to 1000, and m_intPages counts one
                // more page.
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = objage;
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
        #endregion

        private partial class clsPrintLine102b : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private clsPrintRichTextContext m_objText2;
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("宋体", 10.5f);
            private Font m_fotPrintFont1 = new Font("宋体", 8.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//笔

            public clsPrintLine102b()
            {
                // Each context gets its own 10.5-point font instance.
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
                m_objText2 = new clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5f));
            }
        }

        #endregion

    }
}
