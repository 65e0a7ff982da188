/*
 * Draws a run of rows of the inpatient record front page onto a GDI+ Graphics: the outpatient
 * diagnosis and admission condition, the admission case type, the admission diagnosis with its
 * confirmation date, and the discharge table with its main and other diagnoses. Each nested row
 * class receives an Object[] through m_ObjPrintLineInfo. It switches the page unit to millimetres,
 * draws at the Y position passed by reference, advances that Y and restores the caller's page
 * unit. Labels and rules depend on the shared flag s_blnPrintTitle, while data is drawn either way
 * except in clsPrintLine8a. clsPrintLine10 records the table top in the shared m_intPosY, and
 * clsPrintLine11 and clsPrintLine12 use it for column rules when their text reaches 270 mm. Those
 * two classes also share m_intRows, m_intPages and m_intCurrentIndex, and signal a page break by
 * returning a Y of 1000.
 */
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.Doctor.DoctorFirstPageSubGui;
using jalmeDor.Emr.IWcf.ProxyHis;
using jalmeDor.Emr.ValueObject;
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 打印住院病历首页内容
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_gy : infPrintRecord
    {
        /// <summary>
        /// 住院病历首页-门(急)诊诊断、入院时情况
        /// </summary>
        private partial class clsPrintLine8 : clsPrintLineBase
        {
           /// <summary>
           /// Default 10.5-point SimSun font for this row; the diagnosis switches to an 8-point
           /// font when it is long.
           /// </summary>
           private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            /// <summary>
            /// 打印画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Builds the rich-text context in black 10.5-point SimSun; m_mthReset rewinds it
            /// before each print.
            /// </summary>
            public clsPrintLine8()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black,
                                                           new Font("SimSun", /* 宋体 */ 10.5f));
            }
            /// <summary>
            /// 成员函数,以传入的起始位置作为开始,生成绘制文本
            /// </summary>
            /// <param name="p_intPosY">ref输入参数,确定起打印位置</param>
            /// <param name="p_objGrp">输入参数,打印形位</param>
            /// <param name="p_fntNormalText">输入参数,打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Keeps the caller's page unit so it can be put back at the end; every coordinate
                // below is in millimetres, and the 0.1-unit pen draws 0.1 mm rules under this
                // unit.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //打印标题
                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    // One string carries all three labels; its runs of spaces leave room for the
                    // underlines drawn 4 mm below the text top at 38–92 mm for the diagnosis and
                    // 117–136 mm for the doctor, and for the 3 mm box at 158 mm.
                    p_objGrp.DrawString("门(急)诊诊断                              门(急)诊医生           入院时情况：  1.危 2.急 3.一般", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 38, p_intPosY + 4, 92, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 117, p_intPosY + 4, 136, p_intPosY + 4);
                    p_objGrp.DrawRectangle(m_pen, 158, p_intPosY, 3, 3);
                }
                    // Item 2 is drawn inside the 3 mm box beside 入院时情况.
                    if (m_objDataArr[2] != null)
                    {
                        p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 158, p_intPosY);
                    }
                //打印门（急）诊医生
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 119, p_intPosY);
                //打印门（急）诊诊断
                Font fotContent = m_fotPrintFont;
                // Default layout for a short diagnosis: 10.5-point text wrapped inside an 80 × 25
                // mm box that starts at x = 40, just right of the label.
                RectangleF rtfContent = new RectangleF(40, p_intPosY, 80, 25);
                StringFormat sfmContent = new StringFormat();
                // More than 15 characters switches to 8-point text in a 55 mm wide, 35 mm tall box
                // raised 2 mm, so the text wraps onto more lines. Its right edge at 95 mm stays
                // left of the doctor name at 119 mm, which the 80 mm default box (right edge 120
                // mm) would pass. Example: a 20-character diagnosis takes this branch, and a
                // 15-character one keeps the default layout.
                if (m_objDataArr[0].ToString().Length > 15)
                {
                    fotContent = new Font("SimSun", 8);
                    rtfContent = new RectangleF(40, p_intPosY - 2, 55, 35);
                    // FitBlackBox lets glyphs overhang the layout rectangle instead of being
                    // clipped at its edge.
                    sfmContent.FormatFlags = StringFormatFlags.FitBlackBox;
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), fotContent, Brushes.Black, rtfContent, sfmContent);
                // The row is always finished in one call, so it reports no further lines and moves
                // down a fixed 6 mm, however many lines the diagnosis wrapped to.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;

                // Puts back the page unit saved at the start so the caller's later drawing is
                // unaffected.
                p_objGrp.PageUnit = unit;
            }
            /// <summary>
            /// 成员函数,重置一些标志位或变量
            /// </summary>
            public override void m_mthReset()
            {
                // Sets m_blnHaveMoreLine back to true, undoing the false left by the last print,
                // and rewinds the rich-text context.
                m_blnHaveMoreLine = true;

                m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// 属性,关联打印行的信息
            /// </summary>
            public override Object m_ObjPrintLineInfo
            {
                get
                {
                    // The getter reads m_objPrintLineInfo, while the setter below fills
                    // m_objDataArr, which is the array the print method reads.
                    return m_objPrintLineInfo;
                }
                set
                {
                    // A null value is ignored and the previous array is kept. Any other value must
                    // be an Object[] or the cast throws InvalidCastException. For this row, index
                    // 0 is the diagnosis, 1 the doctor and 2 the condition mark.
                    if (value != null)
                    {
                        m_objDataArr = (Object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// Prints the admission case-type row: four lettered options and a 3 mm box at x = 47 that
        /// receives the chosen letter.
        /// </summary>
        private class clsPrintLine8a : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Index 0 holds the case-type code, set through m_ObjPrintLineInfo.
            /// </summary>
            private Object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            /// <summary>
            /// 打印画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Builds the black 10.5-point SimSun rich-text context that m_mthReset rewinds.
            /// </summary>
            public clsPrintLine8a()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black,new Font("SimSun", /* 宋体 */ 10.5f));
            }
            /// <summary>
            /// 成员函数,以传入的起始位置作为开始,生成绘制文本
            /// </summary>
            /// <param name="p_intPosY">ref输入参数,确定起打印位置</param>
            /// <param name="p_objGrp">输入参数,打印形位</param>
            /// <param name="p_fntNormalText">输入参数,打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Saves the caller's page unit and lays the row out in millimetres.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                //打印标题
                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("入院时病例分型：     A.单纯普通型      B.单纯急症型      C.复杂疑难型      D.复杂危重型", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawRectangle(m_pen, 47,p_intPosY, 3, 3);
                    // The chosen letter is drawn only inside the title branch, so with
                    // s_blnPrintTitle false neither the box nor the letter appears. Codes "1" to
                    // "4" map to A to D. Any other value, or null, leaves the box empty.
                    if (m_objDataArr[0] != null)
                    {
                        if (m_objDataArr[0].ToString() == "1")
                        {
                            p_objGrp.DrawString("A", m_fotPrintFont, Brushes.Black, 47, p_intPosY);
                        }
                        if (m_objDataArr[0].ToString() == "2")
                        {
                            p_objGrp.DrawString("B", m_fotPrintFont, Brushes.Black, 47, p_intPosY);
                        }
                        if (m_objDataArr[0].ToString() == "3")
                        {
                            p_objGrp.DrawString("C", m_fotPrintFont, Brushes.Black, 47, p_intPosY);
                        }
                        if (m_objDataArr[0].ToString() == "4")
                        {
                            p_objGrp.DrawString("D", m_fotPrintFont, Brushes.Black, 47, p_intPosY);
                        }
                    }
                }

                // A single 6 mm row, finished in one call.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 6;

                p_objGrp.PageUnit = unit;
            }
            /// <summary>
            /// 成员函数,重置一些标志位或变量
            /// </summary>
            public override void m_mthReset()
            {
                // Sets m_blnHaveMoreLine back to true and rewinds the rich-text context.
                m_blnHaveMoreLine = true;

                m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// 属性,关联打印行的信息
            /// </summary>
            public override Object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        // Null is ignored; any other value must be an Object[] or the cast throws.
                        m_objDataArr = (Object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 住院病历首页-入院诊断
        /// </summary>
        private class clsPrintLine9 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Every element except the last is a part of the admission diagnosis; the last is the
            /// confirmation date.
            /// </summary>
            private Object[] m_objDataArr;
            private Object[] m_objSubDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// 打印画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Builds the black 10.5-point SimSun rich-text context that m_mthReset rewinds.
            /// </summary>
            public clsPrintLine9()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black,
                                                           new Font("SimSun", /* 宋体 */ 10.5f));
            }
            /// <summary>
            /// 成员函数,以传入的起始位置作为开始,生成绘制文本
            /// </summary>
            /// <param name="p_intPosY">ref输入参数,确定起打印位置</param>
            /// <param name="p_objGrp">输入参数,打印形位</param>
            /// <param name="p_fntNormalText">输入参数,打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Saves the caller's page unit and switches to millimetres for the layout below.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //打印标题
                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    // The diagnosis underline runs 31–132 mm. The three short underlines at
                    // 160–168, 173–180 and 184–191 mm sit under the year, month and day gaps of
                    // the date label.
                    p_objGrp.DrawString("入院诊断                                                       入院后确诊日期     年    月    日", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 31, p_intPosY + 4, 132, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 160, p_intPosY + 4, 168, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 173, p_intPosY + 4, 180, p_intPosY + 4);
                    p_objGrp.DrawLine(m_pen, 184, p_intPosY + 4, 191, p_intPosY + 4); 
                }

                //打印住院诊断，确诊日期
                Font fotContent = new Font("SimSun", 8);
                RectangleF rtfContent = new RectangleF(33, p_intPosY, 200, 25);
                StringFormat sfmContent = new StringFormat();
                // Starting Y used for the diagnosis boxes below.
                int intPosY = p_intPosY;
                string strMainDiagnose = "";
                // An empty or one-element array prints nothing on this row, neither diagnosis nor
                // date.
                if (m_objDataArr.Length > 1)
                {
                    // Joins every element before the last with a trailing space. Example: {"A",
                    // "B", "D"} gives "A B ", and "D" goes to the date slot.
                    for (int i = 0; i < m_objDataArr.Length - 1; i++)
                    {
                        strMainDiagnose = strMainDiagnose + m_objDataArr[i].ToString() + " ";
                    }
                    // The last element is printed as it is at x = 161, the start of the year
                    // underline.
                    p_objGrp.DrawString(m_objDataArr[m_objDataArr.Length - 1].ToString(), m_fotPrintFont, Brushes.Black, 161, p_intPosY);
                    float fltFontWidth;
                    // MeasureString reports the width in the current page unit, here millimetres,
                    // so it is compared directly with the 100 mm box width.
                    fltFontWidth = p_objGrp.MeasureString(strMainDiagnose, m_fotPrintFont).Width;
                    rtfContent = new RectangleF(33, intPosY, 100, 25);
                    // Up to 100 mm fits on one line at 10.5 points. Between 100 and 200 mm the
                    // text switches to 8 points in a 50 mm tall box raised 2 mm, and beyond 200 mm
                    // the box grows to 75 mm. Example: a string measuring 150 mm at 10.5 points
                    // takes the middle branch and wraps inside the 100 mm width.
                    if (fltFontWidth <= 100)
                    {
                        p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, rtfContent);
                        fltFontWidth = p_objGrp.MeasureString(strMainDiagnose, fotContent).Width;                        
                    }
                    else if (fltFontWidth <= 200)
                    {
                        rtfContent = new RectangleF(33, intPosY - 2, 100, 50);
                        p_objGrp.DrawString(strMainDiagnose, fotContent, Brushes.Black, rtfContent);
                    }
                    else
                    {
                        rtfContent = new RectangleF(33, intPosY - 2, 100, 75);
                        p_objGrp.DrawString(strMainDiagnose, fotContent, Brushes.Black, rtfContent);
                    }
                }
                // The row is finished in one call and advances 7 mm, whatever height the wrapped
                // diagnosis took.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;

                p_objGrp.PageUnit = unit;
            }
            /// <summary>
            /// 成员函数,重置一些标志位或变量
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;

                m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// 属性,关联打印行的信息
            /// </summary>
            public override Object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (Object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 住院病历首页-出院情况
        /// </summary>
        private class clsPrintLine10 : clsPrintLineBase
        {
            private Object[] m_objDataArr;
             private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// 打印画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            public clsPrintLine10()
            {
            }
            /// <summary>
            /// 成员函数,以传入的起始位置作为开始,生成绘制文本
            /// </summary>
            /// <param name="p_intPosY">ref输入参数,确定起打印位置</param>
            /// <param name="p_objGrp">输入参数,打印形位</param>
            /// <param name="p_fntNormalText">输入参数,打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Saves the caller's page unit and switches to millimetres.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // Records the top edge of the discharge table in the shared m_intPosY.
                // clsPrintLine11 and clsPrintLine12 use it as the upper end of the column rules
                // they draw at a page break.
                clsInHjalririaMainRecordPrintTool_gy.m_intPosY = p_intPosY;
                //打印标题
                if (clsInHjalririaMainRecordPrintTool_gy.s_blnPrintTitle)
                {
                    // Top rule of the discharge table, across the full 13–197 mm width.
                    p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);
                    // The left and right borders use fixed page coordinates from 39 to 275 mm, not
                    // the current Y.
                    p_objGrp.DrawLine(m_pen, 13, 39, 13, 275);
                    p_objGrp.DrawLine(m_pen, 197, 39, 197, 275);
                    // Short rule 8 mm below the top under the 出院情况 heading, spanning the six
                    // outcome columns from 118 to 178 mm.
                    p_objGrp.DrawLine(m_pen, 118, p_intPosY + 8, 178, p_intPosY + 8);
                    
                    p_objGrp.DrawString("出院情况", m_fotPrintFont, Brushes.Black, 135, p_intPosY + 2);
                    p_objGrp.DrawString("出院诊断", m_fotPrintFont, Brushes.Black, 58, p_intPosY + 6);
                    p_objGrp.DrawString("ICD-10", m_fotPrintFont, Brushes.Black, 180, p_intPosY + 6);

                    // The six outcome options sit at 10 mm steps from x = 118. clsPrintLine11 and
                    // clsPrintLine12 place their ticks 2 mm inside these same columns.
                    p_objGrp.DrawString("1治愈", m_fotPrintFont, Brushes.Black, 118, p_intPosY + 10);
                    p_objGrp.DrawString("2好转", m_fotPrintFont, Brushes.Black, 128, p_intPosY + 10);
                    p_objGrp.DrawString("3未愈", m_fotPrintFont, Brushes.Black, 138, p_intPosY + 10);
                    p_objGrp.DrawString("4死亡", m_fotPrintFont, Brushes.Black, 148, p_intPosY + 10);
                    // Option 5 is split over two rows in 8-point text so that it fits its 10 mm
                    // column.
                    p_objGrp.DrawString("5自动", new Font("", 8), Brushes.Black, 158, p_intPosY + 8);
                    p_objGrp.DrawString("出院", new Font("", 8), Brushes.Black, 159, p_intPosY + 11);
                    p_objGrp.DrawString("6其他", m_fotPrintFont, Brushes.Black, 168, p_intPosY + 10);                    

                    // Row rules start 15 mm below the top and repeat 23 times at 7 mm spacing.
                    p_intPosY = p_intPosY + 15;
                    for (int i = 1; i < 24; i++)
                    {
                        p_objGrp.DrawLine(m_pen, 13, p_intPosY, 197, p_intPosY);                        
                        p_intPosY = p_intPosY + 7;
                    }
                    // Rewinds the cursor to just under the header: 15 + 23 × 7 = 176 mm, minus 159
                    // leaves a net 17 mm. The first data row therefore lands 2 mm below the first
                    // rule, and each later row 2 mm below its own rule.
                    p_intPosY = p_intPosY - 159;
                }
                else
                {
                    // Same net 17 mm advance as the title branch, so the data rows start at the
                    // same Y whether or not the header is printed.
                    p_intPosY = p_intPosY + 15+2;
                }
                // The header is always finished in one call.
                m_blnHaveMoreLine = false;

                p_objGrp.PageUnit = unit;
            }
            /// <summary>
            /// 成员函数,重置一些标志位或变量
            /// </summary>
            public override void m_mthReset()
            {
                // Sets m_blnHaveMoreLine back to true so the header is pending again.
                m_blnHaveMoreLine = true;
            }
            /// <summary>
            /// 属性,关联打印行的信息
            /// </summary>
            public override Object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (Object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 住院病历首页-出院情况-主要诊断
        /// </summary>
        private class clsPrintLine11 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Index 0 is the main diagnosis text, 1 the outcome code and 2 the ICD-10 code.
            /// </summary>
            private Object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// 打印画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// True until the label, outcome tick and ICD code have been drawn once. Later calls
            /// only continue the text.
            /// </summary>
            private bool m_blnFirstPrint = true;
            /// <summary>
            /// Main diagnosis text still to be printed. It shrinks by 22 characters per printed row
            /// and is kept between calls across a page break.
            /// </summary>
            private string strMainDiagnose ="";
            /// <summary>
            /// Builds the black 10.5-point SimSun rich-text context that m_mthReset rewinds.
            /// </summary>
            public clsPrintLine11()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", /* 宋体 */ 10.5f));
            }
            /// <summary>
            /// 成员函数,以传入的起始位置作为开始,生成绘制文本
            /// </summary>
            /// <param name="p_intPosY">ref输入参数,确定起打印位置</param>
            /// <param name="p_objGrp">输入参数,打印形位</param>
            /// <param name="p_fntNormalText">输入参数,打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Saves the caller's page unit and switches to millimetres.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                //绘制出院诊断
                if (m_blnFirstPrint)
                {
                    p_objGrp.DrawString("主要诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                    strMainDiagnose = m_objDataArr[0].ToString();                   
                    // Outcome codes "0" to "5" tick the six columns at x = 120 to 170 mm, 2 mm
                    // inside each 10 mm column. Any other code draws no tick. Example: "2" puts
                    // the tick at 118 + 2 + 20 = 140 mm, under 3未愈.
                    switch (m_objDataArr[1].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2, p_intPosY);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2 + 10, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2 + 20, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2 + 30, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2 + 40, p_intPosY);
                            break;
                        case "5":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2 + 50, p_intPosY);
                            break;
                    }                                                           
                    // ICD code at 118 + 2 + 8 + 50 = 178 mm, just right of the last outcome
                    // column.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 118 + 2 + 8 + 50, p_intPosY);                    
                    m_blnFirstPrint = false;
                }

                // Wraps at a fixed 22 characters per row, not by measured width. Each row is drawn
                // at x = 33 mm, 7 mm below the last, and counted in the shared m_intRows. Example:
                // 50 characters print as rows of 22, 22 and a final 6.
                while (strMainDiagnose.Length > 22)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 15 + 18, p_intPosY);
                    clsInHjalririaMainRecordPrintTool_gy.m_intRows = clsInHjalririaMainRecordPrintTool_gy.m_intRows + 1;
                    p_intPosY = p_intPosY + 7;
                    // At 270 mm the page is full: Y becomes the sentinel 1000, m_intPages goes up
                    // by one, and the chunk just printed is dropped so strMainDiagnose holds only
                    // the unprinted rest.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        clsInHjalririaMainRecordPrintTool_gy.m_intPages = clsInHjalririaMainRecordPrintTool_gy.m_intPages + 1;
                        strMainDiagnose = strMainDiagnose.Substring(22);
                        break;
                    }
                    strMainDiagnose = strMainDiagnose.Substring(22);
                }
                // No page break so far: the remaining text, possibly empty, is printed as the last
                // row, the row is marked finished and the method returns.
                if (p_intPosY != 1000)
                {
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 15 + 18, p_intPosY);
                    clsInHjalririaMainRecordPrintTool_gy.m_intRows = clsInHjalririaMainRecordPrintTool_gy.m_intRows + 1;
                    m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 7;
                    // This last row can also fill the page. In that case the sentinel 1000 is
                    // returned although no text remains.
                    if (p_intPosY >= 270)
                    {
                        p_intPosY = 1000;
                        clsInHjalririaMainRecordPrintTool_gy.m_intPages = clsInHjalririaMainRecordPrintTool_gy.m_intPages + 1;
                    }                   
                    p_objGrp.PageUnit = unit;
                    return;
                }
                // Reached only after a page break inside the wrap loop. The six column rules run
                // from the table top recorded by clsPrintLine10 down to 269 mm. The outer rules at
                // 118 and 168 start at the top, and the inner four start 8 mm lower under the
                // heading rule. m_blnHaveMoreLine is left as it was and m_blnFirstPrint is false,
                // so a later call resumes with the text in strMainDiagnose.
                p_objGrp.DrawLine(m_pen, 118, clsInHjalririaMainRecordPrintTool_gy.m_intPosY, 118, 269);
                p_objGrp.DrawLine(m_pen, 118 + 10, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 118 + 10, 269);
                p_objGrp.DrawLine(m_pen, 118 + 20, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 118 + 20, 269);
                p_objGrp.DrawLine(m_pen, 118 + 30, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 118 + 30, 269);
                p_objGrp.DrawLine(m_pen, 118 + 40, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 118 + 40, 269);
                p_objGrp.DrawLine(m_pen, 118 + 50, clsInHjalririaMainRecordPrintTool_gy.m_intPosY, 118 + 50, 269);
            }
            /// <summary>
            /// 成员函数,重置一些标志位或变量
            /// </summary>
            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // Re-arms the label, tick and ICD code for the next print.
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// 属性,关联打印行的信息
            /// </summary>
            public override Object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (Object[])value;
                    }
                }
            }
        }

        /// <summary>
        /// 住院病历首页-出院情况-其他诊断
        /// </summary>
        private class clsPrintLine12 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// Each element is itself an Object[]: index 0 is the diagnosis text, 1 the outcome
            /// code and 2 the ICD-10 code.
            /// </summary>
            private Object[] m_objDataArr;
            /// <summary>
            /// Entry currently being printed, taken from m_objDataArr at the shared
            /// m_intCurrentIndex.
            /// </summary>
            private Object[] m_objSubDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// 打印画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Stays true until a call breaks the page; from then on the label is not repeated.
            /// </summary>
            private bool m_blnFirstPrint = true;
            /// <summary>
            /// Unprinted tail of the current entry's text. It is carried into the next call when a
            /// page break cuts the entry.
            /// </summary>
            private string strOtherDiagnose = "";
            /// <summary>
            /// Builds the black 10.5-point SimSun rich-text context that m_mthReset rewinds.
            /// </summary>
            public clsPrintLine12()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black,
                                                           new Font("SimSun", /* 宋体 */ 10.5f));
            }
            /// <summary>
            /// 成员函数,以传入的起始位置作为开始,生成绘制文本
            /// </summary>
            /// <param name="p_intPosY">ref输入参数,确定起打印位置</param>
            /// <param name="p_objGrp">输入参数,打印形位</param>
            /// <param name="p_fntNormalText">输入参数,打印字体</param>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                // Saves the caller's page unit and switches to millimetres.
                GraphicsUnit unit = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                // The first call prints only the label. Later calls follow a page break, so they
                // first finish any diagnosis text carried over from the previous page, with a rule
                // above each row.
                if (m_blnFirstPrint)
                {
                    p_objGrp.DrawString("其他诊断", m_fotPrintFont, Brushes.Black, 15, p_intPosY);
                }
                else if (strOtherDiagnose != "")
                {
                    // The tail is printed in 22-character rows at x = 33, each with a rule 1 mm
                    // above it from x = 10 to 200, and every row is counted in m_intRows.
                    while (strOtherDiagnose.Length > 22)
                    {
                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 15 + 18, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                        clsInHjalririaMainRecordPrintTool_gy.m_intRows = clsInHjalririaMainRecordPrintTool_gy.m_intRows + 1;
                        p_intPosY = p_intPosY + 7;
                        strOtherDiagnose = strOtherDiagnose.Substring(22);
                    }

                    // Final piece of the tail, which may be shorter than 22 characters.
                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 15 + 18, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    p_intPosY = p_intPosY + 7;
                }

                //绘制本次出院其他诊断
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    // The shared m_intCurrentIndex resumes the list where the last call stopped,
                    // and m_mthReset sets it to 0. Each pass draws one entry: its tick and ICD
                    // code on its first row, then its text.
                    while (clsInHjalririaMainRecordPrintTool_gy.m_intCurrentIndex < m_objDataArr.Length)
                    {
                        // Each entry must be an Object[]; any other type throws
                        // InvalidCastException.
                        m_objSubDataArr = (Object[])m_objDataArr[clsInHjalririaMainRecordPrintTool_gy.m_intCurrentIndex];
                        // Codes here run from "1" to "6" for the six columns at x = 120 to 170 mm,
                        // and other codes draw no tick. Example: "6" puts the tick at 118 + 2 + 50
                        // = 170 mm, under 6其他.
                        switch (m_objSubDataArr[1].ToString())
                        {
                            case "1":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2, p_intPosY);
                                break;
                            case "2":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2 + 10, p_intPosY);
                                break;
                            case "3":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2 + 20, p_intPosY);
                                break;
                            case "4":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2 + 30, p_intPosY);
                                break;
                            case "5":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2 + 40, p_intPosY);
                                break;
                            case "6":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 118 + 2 + 50, p_intPosY);
                                break;
                        }
                        p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 118 + 2 + 8 + 50, p_intPosY);
                        strOtherDiagnose = m_objSubDataArr[0].ToString();
                        // An empty text prints 无 on this row. The block below still draws the
                        // empty string and moves down 7 mm, so the entry takes one row.
                        if (strOtherDiagnose == "")
                        {
                            p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 15 + 18, p_intPosY);
                            // Per-row rules are drawn here only when m_intPages is above 1.
                            if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            clsInHjalririaMainRecordPrintTool_gy.m_intRows = clsInHjalririaMainRecordPrintTool_gy.m_intRows + 1;
                        }
                        // Same 22-character wrapping as the main diagnosis. Example: a
                        // 30-character text starting at Y = 263 prints 22 characters at 263 and
                        // reaches 270. That breaks the page, and the 8-character rest is kept in
                        // strOtherDiagnose.
                        while (strOtherDiagnose.Length > 22)
                        {
                            p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 15 + 18, p_intPosY);
                            if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            clsInHjalririaMainRecordPrintTool_gy.m_intRows = clsInHjalririaMainRecordPrintTool_gy.m_intRows + 1;
                            p_intPosY = p_intPosY + 7;
                            // When the page is full, the sentinel 1000 is set, m_intPages goes up,
                            // m_intRows restarts at 0 and the printed chunk is dropped. The break
                            // leaves only this inner loop.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                clsInHjalririaMainRecordPrintTool_gy.m_intPages = clsInHjalririaMainRecordPrintTool_gy.m_intPages + 1;
                                clsInHjalririaMainRecordPrintTool_gy.m_intRows = 0;
                                strOtherDiagnose = strOtherDiagnose.Substring(22);
                                break;
                            }
                            strOtherDiagnose = strOtherDiagnose.Substring(22);
                        }
                        // Skipped after a page break in the wrap loop, because the rest belongs on
                        // the next page.
                        if (p_intPosY != 1000)
                        {
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 15 + 18, p_intPosY);
                            if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            clsInHjalririaMainRecordPrintTool_gy.m_intRows = clsInHjalririaMainRecordPrintTool_gy.m_intRows + 1;
                            p_intPosY = p_intPosY + 7;
                            // If this last row fills the page, the entry is complete, so
                            // strOtherDiagnose is cleared and the break leaves the entry loop
                            // directly.
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                clsInHjalririaMainRecordPrintTool_gy.m_intPages = clsInHjalririaMainRecordPrintTool_gy.m_intPages + 1;
                                clsInHjalririaMainRecordPrintTool_gy.m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }                            
                        }
                        // A page break from the wrap loop leaves the entry loop here, before the
                        // index moves on.
                        if (p_intPosY == 1000)
                            break;
                        // Inside this loop, the index advances only after an entry is fully
                        // printed.
                        clsInHjalririaMainRecordPrintTool_gy.m_intCurrentIndex++;                        
                    }
                    // Every remaining entry fitted above 270 mm, so the row is finished.
                    if (p_intPosY != 1000)
                    {
                        m_blnHaveMoreLine = false;
                        p_objGrp.PageUnit = unit;
                        return;
                    }
                    // Page-break path: column rules run from the table top down to 269 mm, with
                    // the inner four starting 8 mm lower, as in clsPrintLine11.
                    p_objGrp.DrawLine(m_pen, 118, clsInHjalririaMainRecordPrintTool_gy.m_intPosY, 118, 269);
                    p_objGrp.DrawLine(m_pen, 118 + 10, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 118 + 10, 269);
                    p_objGrp.DrawLine(m_pen, 118 + 20, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 118 + 20, 269);
                    p_objGrp.DrawLine(m_pen, 118 + 30, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 118 + 30, 269);
                    p_objGrp.DrawLine(m_pen, 118 + 40, clsInHjalririaMainRecordPrintTool_gy.m_intPosY + 8, 118 + 40, 269);
                    p_objGrp.DrawLine(m_pen, 118 + 50, clsInHjalririaMainRecordPrintTool_gy.m_intPosY, 118 + 50, 269); 
                    // Later calls skip the label and begin with the carried tail, if one exists.
                    m_blnFirstPrint = false;
                    // Moves past the entry that crossed the page. Its unprinted text, if any,
                    // stays in strOtherDiagnose for the carry-over branch in the next call.
                    // m_blnHaveMoreLine is left unchanged so further entries can follow.
                    clsInHjalririaMainRecordPrintTool_gy.m_intCurrentIndex++;
                    return;
                }
                // Null or empty list: a single row reading 无, with a rule only on pages after the
                // first.
                p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 15 + 18, p_intPosY);
                if (clsInHjalririaMainRecordPrintTool_gy.m_intPages > 1)
                {
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }
                p_objGrp.PageUnit = unit;
                m_blnHaveMoreLine = false;
                clsInHjalririaMainRecordPrintTool_gy.m_intRows = clsInHjalririaMainRecordPrintTool_gy.m_intRows + 1;
                // One 7 mm row consumed.
                p_intPosY = p_intPosY + 7;
            }
            /// <summary>
            /// 成员函数,重置一些标志位或变量
            /// </summary>
            public override void m_mthReset()
            {
                // m_intCurrentIndex is reached through the class name, so restarting it at 0
                // affects every instance that reads it.
                clsInHjalririaMainRecordPrintTool_gy.m_intCurrentIndex = 0;
                m_blnHaveMoreLine = true;
                // Re-arms the label for the next print.
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }
            /// <summary>
            /// 属性,关联打印行的信息
            /// </summary>
            public override Object m_ObjPrintLineInfo
            {
                get
                {
                    return m_objPrintLineInfo;
                }
                set
                {
                    if (value != null)
                    {
                        m_objDataArr = (Object[])value;
                    }
                }
            }
        }
        /// <summary>
        /// 住院病历首页-出院情况-现住院医生签名
        /// </summary>
        private partial class clsPrintLine13 : clsPrintLineBase
        {
            private clsPrintRichTextContext m_objText1;
            private Object[] m_objDataArr;
            private Object[] m_objSubDataArr;
            /// <summary>
            /// Default 10.5-point SimSun font for this row.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            /// <summary>
            /// 打印画笔
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);
            /// <summary>
            /// Builds the black 10.5-point SimSun rich-text context held in m_objText1.
            /// </summary>
            public clsPrintLine13()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black,
                                                           new Font("SimSun", /* 宋体 */ 10.5f));
            }            
        }
    }
}
