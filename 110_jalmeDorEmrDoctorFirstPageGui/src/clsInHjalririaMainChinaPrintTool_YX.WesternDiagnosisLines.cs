/*
 * Draws the western-medicine diagnosis block of a printed form and the rows that follow it, with
 * one nested print-line class per section, each derived from m_clsPrintLineBase. Each class takes
 * its data as an object[] through the m_ObjPrintLineInfo setter. Its m_mthPrintNextLine switches
 * the Graphics to millimetres, draws at the y position passed by reference, moves that y down 6 mm
 * per row and clears m_blnHaveMoreLine when its section is complete. Reaching y 270 marks a page
 * break: y is set to 1000 and m_intPages goes up by one. The two diagnosis classes keep their
 * leftover text between calls, and clsPrintLine12 also keeps a row index, so a later call resumes
 * where the page ended; m_mthReset restores the first-call state for the next print.
 */
using System.Drawing;
using System.Drawing.Printing;
using m_PrintRecord = jalmeDor.Emr.Base.Gui.infPrintRecord;
using m_clsEditRecord = jalmeDor.Emr.Base.Gui.clsEditRecord;
using m_clsPrintLineBase = jalmeDor.Emr.Base.Gui.clsPrintLineBase;
using m_clsPrintRecord = jalmeDor.Emr.Base.Gui.clsPrintRecord;
using m_clsPrintTemplate = jalmeDor.Emr.Base.Gui.clsPrintTemplate;
using m_clsModuleRecord = jalmeDor.Emr.Base.Gui.clsModuleRecord;
using m_clsActiveClass = jalmeDor.Emr.Base.Gui.clsActiveClass;
using m_PrintDialog = jalmeDor.Base.Control.clsPrintDialogOfPreview;
using m_PrintDocument = jalmeDor.Base.Control.clsPrintDocumentOfPreview;
using m_PrintPreviewControl = jalmeDor.Base.Control.clsPrintPreviewForm;
using m_StatusArg = jalmeDor.Base.Control.clsStatusChangeEventArgs;
using m_clsPrintRichTextContext = jalmeDor.Base.Control.clsPrintRichTextContext;
using m_clsTextLine = jalmeDor.Base.Control.clsTextLine;
using m_clsDBOperator = jalmeDor.Base.Control.clsDBOperator;
using m_clsInHjalririaMainChinaPrintTool_YX = jalmeDor.Emr.Doctor.FirstPage.Gui.clsInHjalririaMainChinaPrintTool_YX;
using m_clsTreePrint = jalmeDor.Emr.Base.Gui.clsTreePrint;

using m_clsPrintTreeNode = jalmeDor.Emr.Base.Gui.clsPrintTreeNode;


using PrintDialog.PrintPreview;


namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class clsInHjalririaMainChinaPrintTool_YX : m_PrintRecord
    {       
        #region 打印顺序
        /// <summary>
        /// 西医诊断
        /// </summary>
        private partial class clsPrintLine11 : m_clsPrintLineBase
        {
            /// <summary>
            /// Font for every string this line draws; its 10.5 size is in points, so the millimetre
            /// page unit set during printing does not change it.
            /// </summary>
            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// Thin pen for the grid lines; pen widths are in world units, so under the millimetre
            /// page unit this is 0.1 mm.
            /// </summary>
            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// True until the first call after a reset. That call copies the diagnosis text and
            /// draws the labels, check mark and doctor once, so a call that resumes after a page
            /// break draws only the remaining text.
            /// </summary>
            private bool m_blnFirstPrint = true;

            /// <summary>
            /// Diagnosis text still waiting to be printed; it loses 22 characters per printed row
            /// and is kept between calls, which is how the text continues after a page break.
            /// </summary>
            private string strMainDiagnose = "";
        

            /// <summary>
            /// Builds the rich-text context that m_mthReset restarts; the drawing below uses
            /// Graphics.DrawString directly rather than this context.
            /// </summary>
            public clsPrintLine11()
            {
                m_objText1 = new
                    m_clsPrintRichTextContext(Color.Black,
                    new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Draws the main diagnosis, wrapping its text every 22 characters at x 53 mm with one
            /// row per 6 mm. A call either finishes the text, clears m_blnHaveMoreLine and returns,
            /// or stops at the 270 mm limit with p_intPosY set to 1000, leaves the flag set and
            /// draws the status-column grid lines down to 269 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {

                // Saved so the caller's unit can be put back before returning once the text is
                // finished.
                GraphicsUnit grp1 = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //如果是第一次绘制，则将“西医诊断 主要诊断”字样绘制出来
                if (m_blnFirstPrint)
                {
                    // m_objDataArr must hold at least three elements here: [0] the diagnosis text,
                    // [1] a status code and [2] the doctor; a null element makes ToString throw.
                    // The text is copied once, so setting new data mid-print does not change the
                    // text being wrapped.
                    strMainDiagnose = this.m_objDataArr[0].ToString();
                    // The section label sits 8 mm below the row's top at x 15, while the sub-label
                    // 主要诊断 sits on the row itself at x 35.
                    p_objGrp.DrawString("西医诊断", m_fotPrintFont, Brushes.Black, 15f, p_intPosY + 8);
                    p_objGrp.DrawString("主要诊断", m_fotPrintFont, Brushes.Black, 35f, p_intPosY);
                    // Status codes "0" to "4" put the check mark at x 120, 130, 140, 150 or 160
                    // mm. Each position is 2 mm right of a grid line drawn further down (118 to
                    // 158), so the mark lands inside its 10 mm column; any other code draws no
                    // mark. Example: "2" gives x 140.
                    switch (this.m_objDataArr[1].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120f, p_intPosY); //绘制“诊断情况”的选项
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130f, p_intPosY);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140f, p_intPosY);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150f, p_intPosY);
                            break;
                        case "4":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160f, p_intPosY);
                            break;
                    }                                        
                                        
                    // The doctor's name starts at x 168, the right-hand grid line of the status
                    // columns.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 168f, p_intPosY); //绘制西医主要诊断医师
                    m_blnFirstPrint = false;
                }

                // Example: a 50-character text starting at y 100 prints 22 characters at 100 and
                // 22 at 106, and the last 6 are printed at 112 below, leaving y at 118 and
                // m_intRows raised by three.
                while ((strMainDiagnose.Length) > 22)
                {
                   
                    p_objGrp.DrawString(strMainDiagnose.Substring(0,22), m_fotPrintFont, Brushes.Black, 53f, p_intPosY);
                    //打印行数加一
                    m_intRows++;

                    p_intPosY = p_intPosY + 6;

                    // At 270 mm the page is full. The 22 characters just drawn are removed before
                    // leaving the loop, so the next call, where m_blnFirstPrint is already false,
                    // starts directly with the leftover text on the new page.
                    if (p_intPosY >= 270)
                    {                                     
                        //换页，页序加一
                        p_intPosY = 1000;
                        m_intPages++;

                        strMainDiagnose =
                            strMainDiagnose.Substring(22);

                        break;

                    }                

                    //循环变量的自加
                    strMainDiagnose =
                        strMainDiagnose.Substring(22);
                }

                // 1000 is the page-break marker set above; any other y means the loop ended
                // normally and 22 characters or fewer remain. An empty diagnosis also reaches
                // here: it draws nothing but still uses one row.
                if (p_intPosY != 1000)
                {
                    //打印剩余的数据
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 53f, p_intPosY);
                    
                    //打印完成后无更多行需打印
                    m_blnHaveMoreLine = false;

                    //打印行数加一
                    m_intRows++;

                    // The last row can itself cross 270 mm. The page break is then recorded even
                    // though the text is complete and m_blnHaveMoreLine stays false.
                    p_intPosY = p_intPosY + 6;

                    if (p_intPosY >= 270)
                    {
                        //换页，页码加一
                        p_intPosY = 1000;
                        m_intPages++;
                    }
                    

                    p_objGrp.PageUnit = grp1;
                    return;
                }
                else
                {
                    //检查项格线的绘制
                    p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, 269);
                    // The status-column grid runs down to 269 mm from m_intPosY, a member separate
                    // from the p_intPosY parameter. The outer lines at 118 and 168 start at
                    // m_intPosY, and the inner lines at 128 to 158 start 8 mm lower.
                    p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, 269);
                    p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, 269);
                    p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, 269);
                    p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, 269);
                    p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, 269);
                }
           }

            /// <summary>
            /// Returns the line to its first-call state so the next print redraws the labels and
            /// reads the diagnosis from m_objDataArr again; m_intRows and m_intPages are not
            /// touched.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;

                this.m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// Reads return m_objPrintLineInfo, while writes go only to m_objDataArr.
            /// </summary>
            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }

                set
                {
                    // A null value is ignored and the previous array is kept; a value that is not
                    // an object[] throws InvalidCastException.
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
            }
        }


        /// <summary>
        /// 其他诊断
        /// </summary>
        private class clsPrintLine12 : m_clsPrintLineBase
        {
            /// <summary>
            /// Created in the constructor and restarted by m_mthReset; no other code in this class
            /// uses it.
            /// </summary>
            private m_clsPrintRichTextContext m_objText1;

            /// <summary>
            /// The other-diagnosis rows. Each element is itself an object[] holding [0] text, [1]
            /// status code and [2] doctor; a null or empty array prints a single 无 row.
            /// </summary>
            private object[] m_objDataArr;

            /// <summary>
            /// The row being printed, taken from m_objDataArr at m_intCurrentIndex.
            /// </summary>
            private object[] m_objSubDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// True until the first page break inside this section; after that, each call begins by
            /// finishing the text of the row that was cut off.
            /// </summary>
            private bool m_blnFirstPrint = true;

            /// <summary>
            /// Unprinted remainder of the current row's text, kept between calls so a row cut at
            /// the page limit resumes on the next page.
            /// </summary>
            private string strOtherDiagnose = "";

            
            public clsPrintLine12()
            {
                m_objText1 = new
                    m_clsPrintRichTextContext(Color.Black,
                    new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Prints the other-diagnosis rows from m_intCurrentIndex on, each with a check mark,
            /// the doctor and text wrapped every 22 characters at x 53. A page break at 270 mm sets
            /// p_intPosY to 1000, draws the column grid, advances the index and returns with
            /// m_blnHaveMoreLine still set. The next call first finishes any leftover text at x 33
            /// and then continues with the following row.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {

                GraphicsUnit grp1 = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //如果是第一次绘制，则将“其他诊断”字样绘制出来
                if (m_blnFirstPrint)
                {
                    // Only the label is drawn here; the first row follows on the same y in the
                    // loop below.
                    p_objGrp.DrawString("其他诊断", m_fotPrintFont, Brushes.Black, 35f, p_intPosY);
                }
                else
                {
                    // Continuation after a page break: the carried-over text is printed at x 33
                    // with a full-width rule from x 10 to 200 drawn 1 mm above each row. If the
                    // previous row had ended exactly at the limit, the leftover is empty and this
                    // still uses one 6 mm row.
                    while ((strOtherDiagnose.Length) > 22)
                    {

                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, 22), m_fotPrintFont, Brushes.Black, 33f, p_intPosY);
                        //打印横格
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY-1, 200, p_intPosY-1);
                        //打印行数加一
                        m_intRows++;

                        p_intPosY = p_intPosY + 6;


                         //循环变量的自加
                        strOtherDiagnose =                            
                                strOtherDiagnose.Substring(22);
                    }

                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 33f, p_intPosY);                

                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);

                    p_intPosY = p_intPosY + 6;
                }



                // m_objDataArr is still null when no value was ever set, because the setter
                // ignores null.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    
                    // m_intCurrentIndex is kept between calls and set to 0 only by m_mthReset, so
                    // a resumed call skips rows already printed.
                    while (m_intCurrentIndex < m_objDataArr.Length)
                    {
                        // Each element must be an object[]; anything else throws
                        // InvalidCastException.
                        m_objSubDataArr = (object[])m_objDataArr[m_intCurrentIndex];

                        // Codes "1" to "5" map to x 120 to 160 mm in 10 mm steps; "0" and any
                        // other code draw no mark. Example: "3" gives x 140.
                        switch (m_objSubDataArr[1].ToString())
                        {
                            case "1":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120f, p_intPosY); //绘制“诊断情况”的选项
                                break;
                            case "2":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130f, p_intPosY);
                                break;
                            case "3":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140f, p_intPosY);
                                break;
                            case "4":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150f, p_intPosY);
                                break;
                            case "5":
                                p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160f, p_intPosY);
                                break;
                        }   
                        //打印出诊断医师
                        p_objGrp.DrawString(m_objSubDataArr[2].ToString(),
                            m_fotPrintFont, Brushes.Black, 168f, p_intPosY);

                        // An empty text prints 无 and counts a row without moving y. The wrap loop
                        // is then skipped, and the remainder print below draws the empty string,
                        // counts a second row and moves y by 6. An empty row therefore takes one 6
                        // mm row but raises m_intRows by two.
                        strOtherDiagnose = m_objSubDataArr[0].ToString();
                        if (strOtherDiagnose == "")
                        {
                            p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 53f, p_intPosY);
                            // Rules between rows are drawn only once m_intPages exceeds 1.
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY-1, 200, p_intPosY-1); //打印横格
                            }
                            m_intRows++; //打印行数加一
                        }
                        // Example: a 30-character row at y 200 draws 22 characters at 200, and the
                        // last 8 are then drawn at 206 below, leaving y at 212.
                        while ((strOtherDiagnose.Length) > 22)
                        {

                            p_objGrp.DrawString(strOtherDiagnose.Substring(0,22), m_fotPrintFont, Brushes.Black, 53f, p_intPosY);
                            //打印横格
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1); //打印横格
                            }

                            //打印行数加一
                            m_intRows++;

                            p_intPosY = p_intPosY + 6;

                            // A wrapped row reached the page limit mid-text. The wrap loop is left
                            // here and the row loop right after it. The leftover stays in
                            // strOtherDiagnose for the continuation branch at the top of the next
                            // call.
                            if (p_intPosY >= 270)
                            {
                                //换页，页序加一
                                p_intPosY = 1000;
                                // Unlike clsPrintLine11, this class also restarts the row counter
                                // at 0 for the new page.
                                m_intPages++;
                                m_intRows = 0;

                                strOtherDiagnose =
                                    strOtherDiagnose.Substring(22);

                                break;
                            }

                            //循环变量的自加
                            strOtherDiagnose =                            
                                    strOtherDiagnose.Substring(22);
                        }

                        // When the wrap loop ends normally, 22 characters or fewer remain.
                        if (p_intPosY != 1000)
                        {
                            //打印剩余的数据
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 53f, p_intPosY);
                            //打印横格
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            //打印行数加一
                            m_intRows++;

                            p_intPosY = p_intPosY + 6;

                            if (p_intPosY >= 270)
                            {
                                //换页，页数加一
                                p_intPosY = 1000;
                                m_intPages++;
                                m_intRows = 0;

                                // This break leaves the row loop, not only the wrap loop. The
                                // index step at the end of the loop is skipped, and the page-break
                                // branch below advances it. The row is fully printed, so nothing
                                // is carried over.
                                strOtherDiagnose = "";
                                break;
                            }
                        }

                        // Both page-break cases leave the row loop here and skip the index step
                        // below.
                        if (p_intPosY == 1000)
                        {
                            break;
                        }

                        m_intCurrentIndex++;
                    }

                    // y is other than 1000 here only when every row has been printed.
                    if (p_intPosY != 1000)
                    {
                        //打印完成后无更多行需打印
                        m_blnHaveMoreLine = false;

                        p_objGrp.PageUnit = grp1;
                        return;
                    }
                    else
                    {
                        //检查项格线的绘制
                        p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, 269);
                        p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, 269);
                        p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, 269);
                        p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, 269);
                        p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, 269);
                        p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, 269);

                        // From now on each call begins with the continuation branch at the top.
                        this.m_blnFirstPrint = false;

                        // The interrupted row's check mark and doctor are already drawn, so the
                        // index moves past it; only its leftover text, kept in strOtherDiagnose,
                        // is printed next time.
                        this.m_intCurrentIndex++;

                        return;
                    }

                    
                }
                else
                {
                    //打印剩余的数据
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 53f, p_intPosY);
                    //打印横格
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }

                    //打印完成后无更多行需打印
                    p_objGrp.PageUnit = grp1;
                    // With no rows, the section is a single 无 row and finishes in this call.
                    m_blnHaveMoreLine = false;

                    //打印行数加一
                    m_intRows++;

                    p_intPosY = p_intPosY + 6;
                }                
            }


            /// <summary>
            /// Starts the rows again from index 0 and re-enables the label. strOtherDiagnose is not
            /// cleared, but with m_blnFirstPrint true the continuation branch is skipped and the
            /// first row overwrites it.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_intCurrentIndex = 0;
                this.m_blnHaveMoreLine = true;
                this.m_blnFirstPrint = true;
                this.m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }

                set
                {
                    // Same contract as in clsPrintLine11: null keeps the old rows, and the value
                    // must be an object[] whose elements are object[] rows.
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
            }
        }


        /// <summary>
        /// 医院感染名称
        /// </summary>
        private class clsPrintLine13 : m_clsPrintLineBase
        {
            private m_clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            /// <summary>
            /// Smaller 9 pt font used only for the 医院感染名称 label.
            /// </summary>
            private Font m_fotPrintFont2 = new Font("SimSun", 9f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);

            public clsPrintLine13()
            {
                m_objText1 = new
                    m_clsPrintRichTextContext(Color.Black,
                    new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Prints the one-row 医院感染名称 entry, then draws the status-column grid lines down to
            /// just below it, using m_intRows and m_intPages to choose where the lines start and
            /// end. It always finishes in one call.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {

                GraphicsUnit grp1 = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                //如果是在其他诊断结束之后打印
                if (m_intPages > 1)
                {
                    //打印横格
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }
                else if (m_intRows < 12)
                {
                    // Reached only while m_intPages is at most 1: with fewer than 12 rows counted,
                    // a blank 6 mm row is left first, so m_intRows 5 and y 150 put this row at
                    // 156. When m_intPages exceeds 1, a full-width rule 1 mm above the row is
                    // drawn instead.
                    p_intPosY = p_intPosY + 6;
                }

                p_objGrp.DrawString("医院感染名称", m_fotPrintFont2, Brushes.Black, 15f, p_intPosY);
                // Same code-to-column mapping as the other-diagnosis rows: "1" to "5" give x 120
                // to 160 mm.
                switch (this.m_objDataArr[1].ToString())
                {
                    case "1":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 120f, p_intPosY); //绘制“诊断情况”的选项
                        break;
                    case "2":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 130f, p_intPosY);
                        break;
                    case "3":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 140f, p_intPosY);
                        break;
                    case "4":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 150f, p_intPosY);
                        break;
                    case "5":
                        p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 160f, p_intPosY);
                        break;
                }
                // m_objDataArr needs at least three elements: [0] the name, printed as 无 when
                // empty, [1] the status code and [2] the doctor.
                p_objGrp.DrawString(this.m_objDataArr[0].ToString()==""?"无":this.m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 40f, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(),
                    m_fotPrintFont, Brushes.Black, 168f, p_intPosY);

                 m_intRows++; //打印行数加一

                 // Bottom of the grid lines, normally 5 mm below this row's top. Once m_intRows
                 // exceeds 13, counting this row, it is derived from the row count instead:
                 // m_intPosY 100 and m_intRows 14 give 100 + 6 × 16 + 1 = 197.
                 int height = p_intPosY + 5;

                 if (m_intRows > 13)
                 {
                     height = m_intPosY + 6 * (m_intRows + 2) + 1;
                 }
                 
                 // When m_intPages exceeds 1, the lines start at y 16 and end 1 mm below height.
                 // Otherwise they start at m_intPosY for the outer lines at 118 and 168, m_intPosY
                 // + 8 for the inner lines and m_intPosY + 15 for the extra line at x 35, and they
                 // end 1 mm above height.
                 if (m_intPages >1)
                 {
                     p_objGrp.DrawLine(m_pen, 118, 16, 118, height + 1);
                     
                     p_objGrp.DrawLine(m_pen, 128, 16, 128, height + 1);
                     p_objGrp.DrawLine(m_pen, 138, 16, 138, height + 1);
                     
                     p_objGrp.DrawLine(m_pen, 148, 16, 148, height + 1);
                     p_objGrp.DrawLine(m_pen, 158, 16, 158, height + 1);
                     p_objGrp.DrawLine(m_pen, 168, 16, 168, height + 1);
                 }
                 else
                 {
                     p_objGrp.DrawLine(m_pen, 35, m_intPosY + 15, 35, height - 1);
                     p_objGrp.DrawLine(m_pen, 118, m_intPosY, 118, height - 1);
                     
                     p_objGrp.DrawLine(m_pen, 128, m_intPosY + 8, 128, height - 1);
                     p_objGrp.DrawLine(m_pen, 138, m_intPosY + 8, 138, height - 1);
                     
                     
                     p_objGrp.DrawLine(m_pen, 148, m_intPosY + 8, 148, height - 1);
                     p_objGrp.DrawLine(m_pen, 158, m_intPosY + 8, 158, height - 1);
                     p_objGrp.DrawLine(m_pen, 168, m_intPosY, 168, height - 1);
                 }

                 //打印完成后无更多行需打印
                 m_blnHaveMoreLine = false;

                 // The section is complete after this single row; the page-limit check only marks
                 // the break, and nothing is carried over.
                 p_intPosY = p_intPosY + 6;

                 if (p_intPosY >= 270)
                 {
                     //换页，页数加一                        
                     p_intPosY = 1000;
                     m_intPages++;                     
                 }

                 p_objGrp.PageUnit = grp1;
            }

            public override void m_mthReset()
            {
                // Also zeroes m_intRows, which both the blank-row choice and the grid height above
                // depend on.
                m_intRows = 0;
                this.m_blnHaveMoreLine = true;
                
                this.m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }

                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
            }
        }

        /// <summary>
        /// 病理诊断
        /// </summary>
        private class clsPrintLine14 : m_clsPrintLineBase
        {
            private m_clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public clsPrintLine14()
            {
                m_objText1 = new
                    m_clsPrintRichTextContext(Color.Black,
                    new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Prints one row. When s_blnPrintTitle is set, it first draws the 病理诊断 label at x 15,
            /// with a rule above it when m_intPages exceeds 1, and then draws m_objDataArr[0] at x
            /// 38. It finishes in one call and marks a page break with y 1000 at 270 mm.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {

                GraphicsUnit grp1 = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("病理诊断", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1); //打印横格
                    }
                }
                // The value is drawn whether or not the title is; an empty array throws
                // IndexOutOfRangeException.
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 38f, p_intPosY);

                //打印完成后无更多行需打印
                m_blnHaveMoreLine = false;

                p_intPosY = p_intPosY + 6;

                if (p_intPosY >= 270)
                {                    
                    //换页，页数加一                        
                    p_intPosY = 1000;
                    m_intPages++;
                }

                p_objGrp.PageUnit = grp1;
            }

            public override void m_mthReset()
            {
                // Only the more-lines flag needs restoring, because this line keeps no position or
                // text between calls.
                this.m_blnHaveMoreLine = true;

                this.m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }

                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
            }
        }

        /// <summary>
        /// 损伤和中毒的外部原因
        /// </summary>
        private class clsPrintLine15 : m_clsPrintLineBase
        {
            private m_clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public clsPrintLine15()
            {
                m_objText1 = new
                    m_clsPrintRichTextContext(Color.Black,
                    new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Same one-row pattern as the pathology line, with the title at x 15 and
            /// m_objDataArr[0] at x 55.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {

                GraphicsUnit grp1 = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("损伤、中毒的外部因素：", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1); //打印横格
                    }
                }
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 55f, p_intPosY);

                //打印完成后无更多行需打印
                m_blnHaveMoreLine = false;

                p_intPosY = p_intPosY + 6;

                if (p_intPosY >= 270)
                {                    
                    //换页，页数加一                        
                    p_intPosY = 1000;
                    m_intPages++;
                }

                p_objGrp.PageUnit = grp1;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;

                this.m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }

                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
            }
        }

        /// <summary>
        /// 药物过敏和传染病与定点病检查结果
        /// </summary>
        private class clsPrintLine16 : m_clsPrintLineBase
        {
            private m_clsPrintRichTextContext m_objText1;

            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public clsPrintLine16()
            {
                m_objText1 = new
                    m_clsPrintRichTextContext(Color.Black,
                    new Font("SimSun", 10.5f));
            }

            /// <summary>
            /// Prints the allergy row with three test results. The array needs four elements: [0]
            /// the allergy text at x 33, and [1], [2] and [3] at x 97, 121 and 146.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {

                GraphicsUnit grp1 = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("药物过敏                             HbsAg     HCV-Ab      HIV-Ab       0.未做 1.阴性 2.阳性", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1); //打印横格
                    }
                    // The 3 mm boxes share their x and y with the three result values below, so
                    // each value starts at its box's left edge; the boxes are drawn only when the
                    // title is.
                    p_objGrp.DrawRectangle(m_pen, 97, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 121, p_intPosY, 3, 3);
                    p_objGrp.DrawRectangle(m_pen, 146, p_intPosY, 3, 3);
                }

                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 97f, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 121f, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 146f, p_intPosY);
 
                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 33f, p_intPosY);

                //打印完成后无更多行需打印
                m_blnHaveMoreLine = false;

                p_intPosY = p_intPosY + 6;


                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                p_objGrp.PageUnit = grp1;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;

                this.m_objText1.m_mthRestartPrint();
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }

                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
            }
        }

        /// <summary>
        /// 入院与出院诊断符合情况 a
        /// </summary>
        private class clsPrintLine17a : m_clsPrintLineBase
        {
            /// <summary>
            /// Holds two values, [0] and [1]. No rich-text context is kept, so m_mthReset only
            /// restores the flag.
            /// </summary>
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public clsPrintLine17a()
            {
            }

            /// <summary>
            /// Prints two codes at x 74 and x 104 on the title row; there is no wrapping, so it
            /// finishes in one call. Here m_blnHaveMoreLine is cleared after the page-limit check,
            /// which has the same effect as clearing it before.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {

                GraphicsUnit grp1 = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("诊断符合情况   中医：门诊与出院□    入院与出院□    (0.未做 1.符合 2.不符合 3.不肯定)", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1); //打印横格
                    }
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 74f, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 104f, p_intPosY);

                p_intPosY = p_intPosY + 6;


                if (p_intPosY >= 270)
                {
                    //换页，页数加一
                    p_intPosY = 1000;//换页让程序自己打印
                    m_intPages++;
                }

                //打印完成后无更多行需打印
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = grp1;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }

                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
            }
        }

        /// <summary>
        /// 入院与出院诊断符合情况 b
        /// </summary>
        private class clsPrintLine17 : m_clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            public clsPrintLine17()
            {
            }

            /// <summary>
            /// Works like clsPrintLine17a but prints five codes, [0] to [4], at x 72, 98, 124, 152
            /// and 180; an array shorter than five throws IndexOutOfRangeException.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, System.Drawing.Graphics p_objGrp, Font p_fntNormalText)
            {

                GraphicsUnit grp1 = p_objGrp.PageUnit;
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                if (s_blnPrintTitle)
                {
                    p_objGrp.DrawString("               西医:门诊与出院□  入院与出院□  术前与术后□   临床与病理□   放射与病理□", m_fotPrintFont, Brushes.Black, 15f, p_intPosY);
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1); //打印横格
                    }
                }

                p_objGrp.DrawString(m_objDataArr[0].ToString(), m_fotPrintFont, Brushes.Black, 72f, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[1].ToString(), m_fotPrintFont, Brushes.Black, 98f, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 124f, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 152f, p_intPosY);
                p_objGrp.DrawString(m_objDataArr[4].ToString(), m_fotPrintFont, Brushes.Black, 180f, p_intPosY);
                p_intPosY = p_intPosY + 6;


                if (p_intPosY >= 270)
                {
                    //换页，页数加一
                    p_intPosY = 1000;//换页让程序自己打印
                    m_intPages++;
                }

                //打印完成后无更多行需打印
                m_blnHaveMoreLine = false;
                p_objGrp.PageUnit = grp1;
            }

            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
            }

            public override object m_ObjPrintLineInfo
            {
                get
                {
                    return this.m_objPrintLineInfo;
                }

                set
                {
                    if (value != null)
                        this.m_objDataArr = (object[])value;
                }
            }
        }

        /// <summary>
        /// 中医诊断符合情况
        /// </summary>
        private partial class clsPrintLine18 : m_clsPrintLineBase
        {
            private object[] m_objDataArr;

            private Font m_fotPrintFont = new Font("SimSun", 10.5f);

            private Pen m_pen = new Pen(Brushes.Black, 0.1f);


            /// <summary>
            /// The fields start from their initialisers; this constructor adds nothing to them.
            /// </summary>
            public clsPrintLine18()
            {
            }
        }
        #endregion 打印顺序
    }
}
