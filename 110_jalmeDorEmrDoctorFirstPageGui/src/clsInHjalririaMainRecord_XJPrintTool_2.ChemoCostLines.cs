/*
 * Draws the chemotherapy, hospital cost and death rows of the inpatient record cover, each as a
 * nested line printer derived from clsPrintLineBase. Each printer gets its values as an object[]
 * through the m_ObjPrintLineInfo setter and is armed by m_mthReset. In m_mthPrintNextLine it draws
 * fixed labels only when the outer static s_blnPrintTitle is set, then draws the data at fixed
 * offsets from the outer m_intLeftX and the running p_intPosY. Height is shared in two ways:
 * through the ref p_intPosY, which clsPrintLine118, 119 and 121 move, and through the outer static
 * m_intPosY, which clsPrintLine120 to 122 set and read.
 */
using System;
using System.Drawing;


using System.Windows.Forms;
using System.Drawing.Printing;
using Microsoft.Win32;
using jalmeDor.Base.Control;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using jalmeDor.Emr.Base.Gui;

    /// <summary>
    /// 住院病历――大病历封面自费模板打印工具
    /// </summary>
    public partial class clsInHjalririaMainRecord_XJPrintTool_2 : infPrintRecord
    {        
        /// <summary>
        /// 化疗
        /// </summary>
        private partial class clsPrintLine115 : clsPrintLineBase
        {
            /// <summary>
            /// Draws the chemotherapy mode row: an optional caption, one check mark chosen by
            /// element 0, then elements 1 to 4 as text further right. m_objDataArr needs at least
            /// five non-null elements, since each is turned into text. p_intPosY is read but not
            /// moved, so a printer that is handed the same variable next starts from the same base.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                // The caption is page text, so it is drawn only when titles are requested; the
                // data below is drawn either way.
                if (clsInHjalririaMainRecord_XJPrintTool_2.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("II.化疗:方式:根治性、姑息性、新辅助性、辅助性、新药 化疗方法:全化、半化、A插管、胸腔注、腹腔注、髓注、其他试用、其他", m_fotPrintFont,
                        Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX, p_intPosY + 20);
                }

                // Element 0 picks one of five preprinted options by code, for example "2" puts the
                // mark at m_intLeftX+56; any other code draws no mark.
                switch (m_objDataArr[0].ToString())
                {
                    case "0":
                        p_objGrp.DrawString("√", m_fotCheckFont,
                            Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX+28, p_intPosY + 25);
                        break;
                    case "1":
                        p_objGrp.DrawString("√", m_fotCheckFont,
                            Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX+41, p_intPosY + 25);
                        break;
                    case "2":
                        p_objGrp.DrawString("√", m_fotCheckFont,
                            Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX+56, p_intPosY + 25);
                        break;
                    case "3":
                        p_objGrp.DrawString("√", m_fotCheckFont,
                            Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX+70, p_intPosY + 25);
                        break;
                    case "4":
                        p_objGrp.DrawString("√", m_fotCheckFont,
                            Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 81, p_intPosY + 25);
                        break;
                
                }
                // Elements 1 to 4 sit side by side about 10 to 11 units apart, one unit below the
                // check marks.
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotCheckFont,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 108, p_intPosY + 26);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotCheckFont,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX+118, p_intPosY + 26);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotCheckFont,
       Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 129, p_intPosY + 26);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotCheckFont,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX+140, p_intPosY + 26);


                // One call prints the whole row, so the line reports nothing left to print until
                // m_mthReset sets the flag again.
                m_blnHaveMoreLine = false;
            }

            /// <summary>
            /// Re-arms the line for a new pass; m_mthPrintNextLine clears the flag after its single
            /// call.
            /// </summary>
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
                    // Only a non-null value replaces the stored array, so a null keeps the
                    // previous one; the cast throws InvalidCastException for anything that is not
                    // an object[].
                    if (value != null)
                    {
                        m_objDataArr = (object[])value;
                    }
                }
            }

        }
        /// <summary>
        /// 化疗
        /// </summary>
        private class clsPrintLine116 : clsPrintLineBase
        {
            /// <summary>
            /// Values for the continuation row: elements 0 to 2 share the height of
            /// clsPrintLine115's data, element 3 goes one row lower.
            /// </summary>
            private object[] m_objDataArr;
            private Font m_fotPrintFont = new Font("SimSun", 9);
            /// <summary>
            /// Large bold font used for all four values of this row.
            /// </summary>
            private Font m_fotCheckFont = new Font("SimSun", 16, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//定义画笔信息对象
            public clsPrintLine116()
            {
                
            }

            /// <summary>
            /// Continues clsPrintLine115's row at m_intLeftX+157, +167 and +178, all at
            /// p_intPosY+26, then places element 3 back at m_intLeftX+28, five units lower. There
            /// is no caption, so s_blnPrintTitle has no effect here, and p_intPosY is left
            /// unchanged. All four elements must be non-null.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotCheckFont,
        Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX+157, p_intPosY + 26);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotCheckFont,
   Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 167, p_intPosY + 26);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotCheckFont,
   Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 178, p_intPosY + 26);
                // Element 3 starts a new row under the first check-mark column of clsPrintLine115.
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotCheckFont,
   Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 28, p_intPosY + 31);

                m_blnHaveMoreLine = false;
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
        /// 化疗
        /// </summary>
        private class clsPrintLine117 : clsPrintLineBase
        {
            /// <summary>
            /// Code passed in at construction; only the value "1" changes what this line prints.
            /// </summary>
            private string strChemotherapy;
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//定义画笔信息对象
            public clsPrintLine117(string p_strChemotherapy)
            {
                strChemotherapy = p_strChemotherapy;
            }

            /// <summary>
            /// Draws only the header of the chemotherapy table: date, drug name with dose, course,
            /// and the efficacy caption split over two rows at p_intPosY+37 and +41. Everything
            /// sits inside the s_blnPrintTitle check, so with titles off this line prints nothing,
            /// and it never moves p_intPosY.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecord_XJPrintTool_2.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("日期", m_fotPrintFont,
                                           Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX+7, p_intPosY + 40);
                    // A code of "1" writes "无" under the date heading at p_intPosY+47, the height
                    // of the first table row in clsPrintLine118; being inside the title check, it
                    // is not printed when titles are off.
                    if (strChemotherapy == "1")
                    {
                        p_objGrp.DrawString("无", m_fotPrintFont,
                                               Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX+7, p_intPosY + 47);                    
                    }

                    

                    p_objGrp.DrawString("药物名称（剂量）", m_fotPrintFont,
                                           Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 62, p_intPosY + 40);
                            
                            
                    p_objGrp.DrawString("疗程", m_fotPrintFont,
                                           Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX+131, p_intPosY + 40);
                    p_objGrp.DrawString("疗效（消失、显效、好转、", m_fotPrintFont,
                                           Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX+142, p_intPosY + 37);
                    p_objGrp.DrawString("不变、恶化、未定）", m_fotPrintFont,
    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 142, p_intPosY + 41);

                }
                m_blnHaveMoreLine = false;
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
                // The setter discards the value, because this line takes its only input from the
                // constructor.
                set
                {
                    
                }
            }

        }
        /// <summary>
        /// 化疗
        /// </summary>
        private class clsPrintLine118 : clsPrintLineBase
        {
            /// <summary>
            /// Rich-text context built in the constructor; here its only use is being restarted by
            /// m_mthReset.
            /// </summary>
            private clsPrintRichTextContext m_objText1;
            /// <summary>
            /// One entry per table row, each itself an object[] of date, drug name, course and
            /// efficacy code.
            /// </summary>
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotCheckFont = new Font("SimSun", 16, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//定义画笔信息对象
            public clsPrintLine118()
            {
                m_objText1 = new clsPrintRichTextContext(Color.Black, new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Fills the chemotherapy table and moves p_intPosY past it. With titles on it draws
            /// the labels 1. to 3. and the efficacy code list on three rows 6 units apart, starting
            /// at p_intPosY+47. Data rows land on those same heights, and the cursor then moves by
            /// a fixed 65 whatever the number of rows.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                if (clsInHjalririaMainRecord_XJPrintTool_2.s_blnPrintTitle)
                {
                    // Row labels step by 6 units, the same step the data loop uses for j.
                    p_objGrp.DrawString("1.", m_fotPrintFont,
                                           Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX, p_intPosY + 47);
                    p_objGrp.DrawString("2.", m_fotPrintFont,
                                           Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX, p_intPosY + 53);
                    p_objGrp.DrawString("3.", m_fotPrintFont,
                                           Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX, p_intPosY + 59);

                    // The code list is printed on every table row so that a check mark from the
                    // data can fall on one code per row.
                    p_objGrp.DrawString("CR、PR、MR、S、P、NA", m_fotPrintFont,
                       Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 143, p_intPosY + 47);
                    p_objGrp.DrawString("CR、PR、MR、S、P、NA", m_fotPrintFont,
                       Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 143, p_intPosY + 53);
                    p_objGrp.DrawString("CR、PR、MR、S、P、NA", m_fotPrintFont,
                       Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 143, p_intPosY + 59);

                }
                // A null or empty array skips the data but still advances p_intPosY, leaving the
                // table blank.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {                    
                    // i indexes the row and j is its vertical offset, 6 per row: row 0 lands at
                    // p_intPosY+47 and row 2 at +59 beside the printed "3."; a fourth row would
                    // land at +65, the height the cursor moves to afterwards.
                    for (int i = 0, j = 0; i < m_objDataArr.Length; j = j + 6, i++)
                    {
                        // Each entry must be an object[] whose first three elements are non-null;
                        // element 3 may be null and is then skipped.
                        object[] objDataArr = (object[])m_objDataArr[i];
                            p_objGrp.DrawString(objDataArr[0].ToString(), m_fotPrintFont,
                                Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 3, p_intPosY + 47 + j);
                            p_objGrp.DrawString(objDataArr[1].ToString(), m_fotPrintFont,
                                Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 60, p_intPosY + 47 + j);
                            p_objGrp.DrawString(objDataArr[2].ToString(), m_fotPrintFont,
                                Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 133, p_intPosY + 47 + j);
                            if (objDataArr[3] != null)
                            {

                                // Codes "3" to "8" mark one of six efficacy choices from
                                // m_intLeftX+141 to +178, for example "5" lands at +158; other
                                // codes draw no mark.
                                switch (objDataArr[3].ToString())
                                {
                                    case "3":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
                                            Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 141, p_intPosY + 47 + j);
                                        break;
                                    case "4":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
                                            Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 150, p_intPosY + 47 + j);
                                        break;
                                    case "5":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
   Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 158, p_intPosY + 47 + j);
                                        break;
                                        case "6":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
   Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 166, p_intPosY + 47 + j);
                                        break;
                                    case "7":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
   Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 172, p_intPosY + 47 + j);
                                        break;
                                    case "8":
                                        p_objGrp.DrawString("√", m_fotCheckFont,
   Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 178, p_intPosY + 47 + j);
                                        break;
                                }
                            }

                        

                    }
                    
                }
         
                m_blnHaveMoreLine = false;
                // The advance is fixed, not derived from the row count; the last preprinted row
                // sits at +59.
                p_intPosY = p_intPosY + 65;
            }

            public override void m_mthReset()
            {
                m_blnHaveMoreLine = true;
                // The rich-text context is restarted along with the flag so a new pass starts it
                // from the beginning.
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
                        // Same rule as the other lines: a null keeps the array from an earlier
                        // pass.
                        m_objDataArr = (object[])value;

                    }
                }
            }

        }
        /// <summary>
        /// 费用合计
        /// </summary>
        private class clsPrintLine119 : clsPrintLineBase
        {
            private object[] m_objDataArr;
            /// <summary>
            /// Row height for this line, kept per instance rather than in the outer static
            /// m_intPosY used by clsPrintLine120 to 122.
            /// </summary>
            private int m_intPosY;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//定义画笔信息对象
            public clsPrintLine119()
            {
              

            }

            /// <summary>
            /// Prints the cost totals row or, when the page is too full, a page footer instead. It
            /// first moves p_intPosY back by 92; if the result is 270 or more it draws the footer
            /// and returns. For example an incoming 370 becomes 278 and takes the footer path,
            /// while 350 becomes 258, then 278 after the +20, and the row is drawn at 281.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                p_intPosY = p_intPosY -92;
                if (p_intPosY >= 270)
                {
                    p_objGrp.DrawLine(m_pen, 15, p_intPosY, 197, p_intPosY);
                    // Footer: a rule from x 15 to x 197 and the page number between dashes, read
                    // from the outer static counter before it is increased.
                    p_objGrp.DrawString("-" + clsInHjalririaMainRecord_XJPrintTool_2.m_intPages.ToString() + "-", m_fotPrintFont, Brushes.Black,
                        105, p_intPosY + 2);
                    // The new cursor is far beyond the 270 threshold.
                    p_intPosY = 1000;
                    clsInHjalririaMainRecord_XJPrintTool_2.m_intPages++;

                    // Returning here leaves m_blnHaveMoreLine as it was and draws no data, so
                    // after m_mthReset the row is still reported as pending.
                    return;
                }
                // On the normal path the net change to p_intPosY is -72, and the row is drawn 3
                // units below the new value.
                p_intPosY = p_intPosY + 20;
                m_intPosY = p_intPosY + 3;
                if (clsInHjalririaMainRecord_XJPrintTool_2.s_blnPrintTitle)
                {
                    // The spaces inside the label string leave room for the bold values drawn over
                    // the same row.
                    p_objGrp.DrawString("住院费用(元)：总  计              床位费          护理费           西药费           中成药", m_fotPrintFont,
                        Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 2, m_intPosY);
                }
                // Five bold values, total, bed, nursing, Western medicine and Chinese patent
                // medicine, at columns 41, 78, 107, 139 and 171; clsPrintLine120 and 121 reuse
                // these columns, and elements 0 to 4 must be non-null.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 41, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 78, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 107, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 139, m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFontBold,
                   Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 171, m_intPosY);
                m_blnHaveMoreLine = false;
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
        /// 一般费用
        /// </summary>
        private class clsPrintLine120 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//定义画笔信息对象
            public clsPrintLine120()
            {
              

            }

            /// <summary>
            /// Prints the second cost row (herbal medicine, radiation, lab tests, oxygen,
            /// transfusion) 8 units below p_intPosY. The height is written to the outer static
            /// m_intPosY and p_intPosY is not moved, so the next printer starts from the same base.
            /// Elements 0 to 4 must be non-null.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY = p_intPosY + 8;
                if (clsInHjalririaMainRecord_XJPrintTool_2.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("              中草药              放射费          化验费           输氧费           输血费", m_fotPrintFont,
                        Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 2, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 41, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 78, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 107, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 139, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFontBold,
                   Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 171, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                
                m_blnHaveMoreLine = false;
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
        /// 一般费用
        /// </summary>
        private class clsPrintLine121 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//定义画笔信息对象
            public clsPrintLine121()
            {
               

            }

            /// <summary>
            /// Prints two more cost rows: five values at the outer m_intPosY, set to p_intPosY+13,
            /// and four more 6 units lower. Elements 0 to 8 must all be present and non-null, and
            /// p_intPosY grows by 12 in total.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY = p_intPosY + 13;
                if (clsInHjalririaMainRecord_XJPrintTool_2.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("              诊疗费              治疗费          手术费           接生费           检查费", m_fotPrintFont,
                        Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 2, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                    // Second label row, 6 units lower, with four labels matching elements 5 to 8.
                    p_objGrp.DrawString("              麻醉费              婴儿费          陪床费           其他费", m_fotPrintFont,
                        Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 2, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY + 6);
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 41, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 78, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 107, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 139, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFontBold,
                   Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 171, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);

                // This +6 comes between the rows but does not move them, since the second row is
                // placed from m_intPosY+6.
                p_intPosY = p_intPosY + 6;

                p_objGrp.DrawString(m_objDataArr[5].ToString(), m_fotPrintFontBold,
                  Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 41, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[6].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 78, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[7].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 107, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY + 6);
                p_objGrp.DrawString(m_objDataArr[8].ToString(), m_fotPrintFontBold,
                   Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 139, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY + 6);

                // Traced from a base Y with the printers run in order: clsPrintLine120 draws at
                // Y+8, this line at Y+13 and Y+19, and clsPrintLine122, starting from Y+12, draws
                // at Y+31.
                p_intPosY = p_intPosY + 6;
                m_blnHaveMoreLine = false;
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
        /// 死亡信息
        /// </summary>
        private class clsPrintLine122 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);

            /// <summary>
            /// Smaller bold font used only for causes longer than 19 characters.
            /// </summary>
            private Font m_fotPrintFontBold1 = new Font("SimSun", 9.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//定义画笔信息对象
            public clsPrintLine122()
            {
              

            }

            /// <summary>
            /// Prints the death row: root cause, autopsy answer and time of death, at the outer
            /// m_intPosY set to p_intPosY+19. p_intPosY itself is not moved. Element 0 may be null,
            /// but elements 1 and 2 must not be.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY = p_intPosY + 19;
                if (clsInHjalririaMainRecord_XJPrintTool_2.s_blnPrintTitle)
                {
                    p_objGrp.DrawString("死亡根本原因                                           尸检      死亡时间", m_fotPrintFont,
                        Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 2, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                }
                // Autopsy code after trimming: "1" prints 是 and "2" prints 否; any other value or
                // null leaves the field empty.
                if (m_objDataArr[0]!=null)
                {
                    if (m_objDataArr[0].ToString().Trim() == "1")
                    {
                        p_objGrp.DrawString("是", m_fotPrintFontBold,
                            Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 113, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                    }
                    else if (m_objDataArr[0].ToString().Trim() == "2")
                    {
                        p_objGrp.DrawString("否", m_fotPrintFontBold,
                            Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 113, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                    }
                    
                }
                // Element 2, the time of death, goes in the last column at m_intLeftX+138.
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFontBold,
                    Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 138, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);

                // This format object is used only on the rectangle path below.
                StringFormat strFormat = new StringFormat(StringFormatFlags.FitBlackBox);
                string strDiagnoseName = m_objDataArr[1].ToString();
                // Long causes are shrunk to fit. Up to 19 characters use the 10.5-point bold font,
                // exactly 20 use the 9.5-point bold font on one line, and more than 20 go into an
                // 80 by 8 rectangle starting 2 units higher, where DrawString wraps them. A
                // 25-character cause, for example, takes the rectangle path.
                if (strDiagnoseName.Length > 19)
                {
                    if (strDiagnoseName.Length == 20)
                    {
                        p_objGrp.DrawString(strDiagnoseName, m_fotPrintFontBold1,
                            Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 27, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                    }
                    else
                    {
                        RectangleF rectDraw = new RectangleF(clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 27, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY - 2, 80, 8);
                        p_objGrp.DrawString(strDiagnoseName, m_fotPrintFontBold1,
                            Brushes.Black, rectDraw, strFormat);
                    }
                }
                else
                {
                    p_objGrp.DrawString(strDiagnoseName, m_fotPrintFontBold,
                                Brushes.Black, clsInHjalririaMainRecord_XJPrintTool_2.m_intLeftX + 27, clsInHjalririaMainRecord_XJPrintTool_2.m_intPosY);
                }
                
                m_blnHaveMoreLine = false;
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


        private partial class clsPrintLine123 : clsPrintLineBase
        {
            private object[] m_objDataArr;

            /// <summary>
            /// Same regular and bold 10.5-point fonts as the cost and death rows above.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);
            private Font m_fotPrintFontBold = new Font("SimSun", 10.5f, FontStyle.Bold);
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);//定义画笔信息对象
            public clsPrintLine123()
            {
               

            }

            
        }
    }
}
