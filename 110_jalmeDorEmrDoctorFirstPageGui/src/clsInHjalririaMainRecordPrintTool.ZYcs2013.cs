/////////////////////////////////////////////////////////////////////////////////////////////////////////////
//功  能：病案首页-打印工具
//日  期：2013年03月07日
//修改历史：2013年08月26日  将clsPrintLine10、clsPrintLine11、
//                              clsPrintLine12改成老年病中医打印行
//        : 2013年08月26日  将打印类中的构造函数、成员属性、成员函数、成员变量修改为清楚明了的
/////////////////////////////////////////////////////////////////////////////////////////////////
using System.Drawing;
using jalmeDor.Emr.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Base.Control.ControlPrintTool;
using jalmeDor.Base.Control;
using jalmeDor.Pub;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    /// <summary>
    /// 打印工具类(包含具体每行的打印方式)
    /// </summary>
    public partial class clsInHjalririaMainRecordPrintTool_2013ZYcs:infPrintRecord
    {
        #region 97初步诊断
        /// <summary>
        /// Prints the "其他诊断" block, which starts at 149 mm. Each call draws as much as fits above
        /// 270 mm. When the page fills, p_intPosY becomes the sentinel 1000, the unprinted rest of
        /// the current text stays in strOtherDiagnose, and m_blnHaveMoreLine stays true so another
        /// call can finish the block. Data arrives through m_ObjPrintLineInfo as an array of
        /// entries. Each entry is an object[] whose [0] is the diagnosis text, [1] a code "1" to
        /// "4" choosing a check-mark column, and [2] a value printed at x 139.
        /// </summary>
        private class clsPrintLine98 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            //数据
            private object[] m_objDataArrZY = null;
            //子数据
            private object[] m_objSubDataArrZY = null;
            //字体
            private Font m_fotPrintFont = new Font("宋体", 10.5F);


            //绘图
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;
            //画笔
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);

            //定义第一次打印标志
            private bool m_blnFirstPrint = true;
            //其他诊断内容
            private string strOtherDiagnose = "";
            public clsPrintLine98()
            {
                // Uses the same black 10.5 pt 宋体 font as m_fotPrintFont; m_mthReset restarts this
                // context before a new print run.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            /// <summary>
            /// 打印下一行
            /// </summary>
            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                //由于以毫米为单位 统一设置为毫米
                GraphicsUnit gp_gp = p_objGrp.PageUnit;
                // All coordinates below are millimetres. The unit saved in gp_gp is put back only
                // where the block finishes or has no data; after a page break the Graphics is left
                // in Millimeter.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // The incoming position is overwritten, so every call starts at 149 mm, whether it
                // is the first call or a continuation call.
                p_intPosY = 149;

                // m_blnFirstPrint is true after construction or m_mthReset. It turns false only
                // when a page break cuts the list, so the else branch runs only on continuation
                // calls.
                if (m_blnFirstPrint)
                {
                    // Only the label is drawn here; the first entry's text is drawn on the same
                    // 149 mm row at x 53, to the right of the label.
                    p_objGrp.DrawString("其他诊断：", m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                }
                else
                {
                    // Continuation call: finishes the entry cut at the last page break. The
                    // leftover text is split into 32-character lines at x 53, each with a rule 1
                    // mm above it. For example, 70 leftover characters give lines of 32, 32 and 6
                    // at 149, 156 and 163 mm, leaving p_intPosY at 170. No page-end check is made
                    // in this step.
                    while (strOtherDiagnose.Length > 32)
                    {
                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, 32), m_fotPrintFont, Brushes.Black, 53, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                        m_intRows++;
                        p_intPosY = p_intPosY + 7;
                        strOtherDiagnose = strOtherDiagnose.Substring(32);
                    }
                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 53, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    p_intPosY = p_intPosY + 7;
                }

                // With a null or empty array the loop is skipped and the else branch ends the
                // block on this call.
                if (m_objDataArrZY != null && m_objDataArrZY.Length > 0)
                {
                    // Resumes at m_intCurrentIndex. m_mthReset sets it to 0, and after a page
                    // break it has been moved past the cut entry.
                    while (m_intCurrentIndex < m_objDataArrZY.Length)
                    {
                        // Each element is cast to object[]. A non-empty entry has items 0 to 2
                        // read below.
                        m_objSubDataArrZY = (object[])m_objDataArrZY[m_intCurrentIndex];
                        strOtherDiagnose = m_objSubDataArrZY[0].ToString();//诊断内容
                        // An empty entry draws no text and does not move p_intPosY. It only counts
                        // a row and, when m_intPages is over 1, rules a line at the current
                        // position.
                        if (strOtherDiagnose == "")
                        { 
                            //当总页数大于1时才画划线
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows++;
                        }
                        else if (p_intPosY != 1000 && m_intCurrentIndex == 0)
                        {
                            // First entry, sharing the label's row: it wraps every 27 characters
                            // at x 53, while later entries wrap every 32.
                            while (strOtherDiagnose.Length > 27)
                            {
                                p_objGrp.DrawString(strOtherDiagnose.Substring(0, 27), m_fotPrintFont, Brushes.Black, 53, p_intPosY + (0));
                                // m_intOthers counts the extra wrapped lines of the current entry,
                                // so the column value and check mark can be drawn back on the
                                // entry's first line.
                                m_intOthers++;//每次打印完一行要将计数器加1
                                m_intOtherRow++;
                                //当总页数大于1时才画划线
                                if (m_intPages > 1)
                                {
                                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                                }
                                m_intRows++;

                                // Each printed line advances 7 mm. A position of 270 mm or more
                                // means the printable area of the page is used up.
                                p_intPosY = p_intPosY + 7;
                                //一打完就换行，并重置计数器
                                if (p_intPosY >= 270)
                                {
                                    // 1000 is the page-full sentinel tested after the loops. The
                                    // remaining text is kept in strOtherDiagnose and is printed at
                                    // the start of the next call.
                                    p_intPosY = 1000;
                                    m_intPages++;
                                    m_intRows = 0;

                                    strOtherDiagnose = strOtherDiagnose.Substring(27);

                                    break;
                                }
                                strOtherDiagnose = strOtherDiagnose.Substring(27);
                            }
                            // Leaves the entry loop without moving m_intCurrentIndex. The
                            // increment after the loop then skips this entry, whose rest is
                            // already held in strOtherDiagnose.
                            if (p_intPosY == 1000)
                                break;
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 53, p_intPosY + (0));
                            m_intOtherRow++;

                            // Drawn at p_intPosY - m_intOthers * 7, which is the entry's first
                            // line. For example, a 60-character first entry prints 27, 27 and 6
                            // characters at 149, 156 and 163 mm with m_intOthers at 2, so the
                            // value goes at 163 - 14 = 149.
                            p_objGrp.DrawString(m_objSubDataArrZY[2].ToString(), m_fotPrintFont, Brushes.Black, 139, p_intPosY - this.m_intOthers * 7);
                            // Code [1] selects one of four check-mark columns 10 mm apart: "1" at
                            // 159, "2" at 169, "3" at 179 and "4" at 189. Any other value draws no
                            // mark.
                            switch (m_objSubDataArrZY[1].ToString())
                            {
                                case "1":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 159, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "2":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 169, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "3":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 179, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "4":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 189, p_intPosY - this.m_intOthers * 7);
                                    break;
                            }
                            //当总页数大于1时才画划线
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows++;
                            p_intPosY = p_intPosY + 7;
                            //一打完就换行，并重置计数器
                            if (p_intPosY >= 270)
                            {
                                // The entry ended exactly as the page filled, so nothing of it
                                // remains. strOtherDiagnose is cleared, and the next call's
                                // continuation step prints an empty line with its rule before
                                // resuming at the following entry.
                                p_intPosY = 1000;
                                m_intPages++;
                                m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                            // m_intOthers is cleared only when the entry finished without a page
                            // break. After a break it keeps its count into the next call.
                            m_intOthers = 0;
                        }
                        else if (p_intPosY != 1000)
                        {
                            // Later entries wrap every 32 characters from x 33, under the label
                            // rather than at x 53. Their wrapped lines are ruled 4 mm below the
                            // baseline instead of 1 mm above it.
                            while (strOtherDiagnose.Length > 32)
                            {
                                p_objGrp.DrawString(strOtherDiagnose.Substring(0, 32), m_fotPrintFont, Brushes.Black, 33, p_intPosY + 0);
                                m_intOthers++;//每次打印完一行要将计数器加1
                                m_intOtherRow++;
                                //当总页数大于1时才画划线
                                if (m_intPages > 1)
                                {
                                    p_objGrp.DrawLine(m_pen, 10, p_intPosY + 4, 200, p_intPosY + 4);
                                }
                                m_intRows++;
                                p_intPosY = p_intPosY + 7;
                                //一打完就换行，并重置计数器
                                if (p_intPosY >= 270)
                                {
                                    p_intPosY = 1000;
                                    m_intPages++;
                                    m_intRows = 0;

                                    strOtherDiagnose = strOtherDiagnose.Substring(32);
                                    break;
                                }
                                strOtherDiagnose = strOtherDiagnose.Substring(32);
                            }
                            if (p_intPosY == 1000)
                                break;
                            // The last (or only) piece of a later entry goes at x 52, not at the x
                            // 33 used for its earlier wrapped lines.
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 52, p_intPosY + 0);

                            switch (m_objSubDataArrZY[1].ToString())
                            {
                                case "1":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 159, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "2":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 169, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "3":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 179, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "4":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 189, p_intPosY - this.m_intOthers * 7);
                                    break;
                            }
                            // Uses the same column and check-mark rule as the first entry,
                            // anchored m_intOthers * 7 mm above the current line, so it lands on
                            // the entry's first line.
                            p_objGrp.DrawString(m_objSubDataArrZY[2].ToString(), m_fotPrintFont, Brushes.Black, 139, p_intPosY - this.m_intOthers * 7);
                            m_intOtherRow++;
                            //当总页数大于1时才画划线
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows++;
                            p_intPosY = p_intPosY + 7;
                            //一打完就换行，并重置计数器
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                m_intPages++;
                                m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                            m_intOthers = 0;
                        }
                        // m_intOtherRow is cleared once the last entry has been processed,
                        // including an empty last entry.
                        if (m_intCurrentIndex == m_objDataArrZY.Length - 1)
                        {
                            m_intOtherRow = 0;
                        }
                        m_intCurrentIndex++;
                    }
                    // The loop ended without the sentinel, so every entry fit. The block is
                    // finished and the saved page unit is restored.
                    if (p_intPosY != 1000)
                    {
                        this.m_blnHaveMoreLine = false;
                        p_objGrp.PageUnit = gp_gp;
                        return;
                    }
                    // Page-break path. Later calls become continuations, and the cut entry is
                    // skipped because its rest sits in strOtherDiagnose.
                    m_blnFirstPrint = false;
                    m_intCurrentIndex++;
                }
                else
                {
                    // Empty or unset data ends the block at once. Only the label, or the
                    // continuation text, has been drawn.
                    this.m_blnHaveMoreLine = false;
                    p_objGrp.PageUnit = gp_gp;
                }
            }

            /// <summary>
            /// Prepares a fresh print run: index 0, label drawn again on the next call, and more
            /// lines pending. m_intPages, m_intRows and strOtherDiagnose are not changed here.
            /// </summary>
            public override void m_mthReset()
            {
                m_intCurrentIndex = 0;
                this.m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// The setter casts any non-null value to object[], so another type throws
            /// InvalidCastException, and stores it in m_objDataArrZY. Null leaves the earlier data
            /// in place.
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
                        m_objDataArrZY = (object[])value;
                    }
                }
            }
        }
        #endregion

        #region 出院诊断
        /// <summary>
        /// 出院诊断
        /// </summary>
        private class clsPrintLine11 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            //数据
            private object[] m_objDataArr = null;
            //字体
            private Font m_fotPrintFont = new Font("宋体", 10.5F);


            //绘图
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;
            //画笔
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);

            //存储第一次打印的字符串
            private string strMainDiagnose = "";
            //定义第一次打印标志
            private bool m_blnFirstPrint = true;
            /// <summary>
            /// 出院诊断
            /// </summary>
            public clsPrintLine11()
            {
                // Same black 10.5 pt 宋体 context as the other print lines; m_mthReset restarts it.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            /// <summary>
            /// 打印下一行
            /// </summary>
            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                //由于以毫米为单位 统一设置为毫米
                GraphicsUnit gp_gp = p_objGrp.PageUnit;
                // Millimetres for every coordinate. The old unit comes back only when the main
                // diagnosis finishes on this call.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // Fixed start at 153 mm. On the first call it is pushed to 195 and text is drawn
                // at p_intPosY - 14, so the first row lands at 181 mm, with the "西医诊断：" label at
                // 199.
                p_intPosY = 153;

                if (m_blnFirstPrint)
                {
                    // Requires m_ObjPrintLineInfo to hold an array of at least four items, because
                    // [0], [2] and [3] are read with no check. [0] is the main diagnosis text,
                    // kept in strMainDiagnose for wrapping across calls.
                    strMainDiagnose = m_objDataArr[0].ToString();
                    p_intPosY = p_intPosY + 42;
                    p_objGrp.DrawString("主要诊断：", m_fotPrintFont, Brushes.Black, 35, p_intPosY - 14);

                    p_objGrp.DrawString("西医诊断：", m_fotPrintFont, Brushes.Black, 15, p_intPosY + 4);
                    // Item [3] chooses the check-mark column: "0" at 159, "1" at 169, "2" at 179
                    // and "3" at 189 mm. These codes start at 0, while the other-diagnosis entries
                    // use "1" to "4".
                    switch (m_objDataArr[3].ToString())
                    {
                        case "0":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 159, p_intPosY - 14);
                            break;
                        case "1":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 169, p_intPosY - 14);
                            break;
                        case "2":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 179, p_intPosY - 14);
                            break;
                        case "3":
                            p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 189, p_intPosY - 14);
                            break;
                    }
                    // Item [2] is written at x 139 on the first row, beside the check-mark
                    // columns.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 139, p_intPosY - 14);
                    //改变第一次打印标志
                    m_blnFirstPrint = false;
                }

                // The text wraps every 24 characters at x 53. For example, 50 characters on the
                // first call give rows of 24, 24 and 2 at 181, 188 and 195 mm, leaving p_intPosY
                // at 216.
                while (strMainDiagnose.Length > 24)
                {
                    p_objGrp.DrawString(strMainDiagnose.Substring(0, 24), m_fotPrintFont, Brushes.Black, 53, p_intPosY - 14);
                    m_intRows++;
                    p_intPosY = p_intPosY + 7;
                    //一打完就换行，并重置计数器
                    if (p_intPosY >= 270)
                    {
                        // Page full: the sentinel stops drawing and the remainder stays in
                        // strMainDiagnose, with m_blnHaveMoreLine still true. The next call prints
                        // the rest from 139 mm (153 - 14) without labels, since m_blnFirstPrint is
                        // already false. m_intRows is not cleared on this path.
                        p_intPosY = 1000;
                        m_intPages++;
                        strMainDiagnose = strMainDiagnose.Substring(24);
                        break;
                    }
                    strMainDiagnose = strMainDiagnose.Substring(24);
                }
                // Only when the whole text fit does the block end here and the page unit get
                // restored.
                if (p_intPosY != 1000)
                {
                    p_objGrp.DrawString(strMainDiagnose, m_fotPrintFont, Brushes.Black, 53, p_intPosY - 14);
                    m_intRows++;
                    this.m_blnHaveMoreLine = false;
                    p_intPosY = p_intPosY + 7;
                    //一打完就换行，并重置计数器
                    if (p_intPosY >= 270)
                    {
                        // If the last row reaches 270 mm, the sentinel and page count are still
                        // set even though this block has already finished.
                        p_intPosY = 1000;
                        m_intPages++;
                    }
                    p_objGrp.PageUnit = gp_gp;
                }
                
            }


            /// <summary>
            /// Setting the flag makes the next call reload strMainDiagnose from item [0] and redraw
            /// both labels, the check mark and item [2].
            /// </summary>
            public override void m_mthReset()
            {
                this.m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// Non-null values are cast to object[] and kept in m_objDataArr. Null keeps whatever
            /// was set before.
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
        #endregion

        #region 出院诊断
        /// <summary>
        /// 其他诊断
        /// </summary>
        private class clsPrintLine12 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            //数据
            private object[] m_objDataArr = null;
            //子数据
            private object[] m_objSubDataArr = null;
            //字体
            private Font m_fotPrintFont = new Font("宋体", 10.5F);


            //绘图
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;
            //画笔
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);

            //定义第一次打印标志
            private bool m_blnFirstPrint = true;
            //其他诊断内容
            private string strOtherDiagnose = "";
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine12()
            {
                // Same black 10.5 pt 宋体 context as the other print lines; m_mthReset restarts it.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            /// <summary>
            /// 打印下一行
            /// </summary>
            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                //由于以毫米为单位 统一设置为毫米
                GraphicsUnit gp_gp = p_objGrp.PageUnit;
                // Millimetres for every coordinate. The saved unit is restored on the finishing
                // and empty-data paths, not after a page break.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;

                // Fixed start at 185 mm. Every call, including a continuation call, begins drawing
                // here.
                p_intPosY = 185;

                // On the first call only the label is drawn. The first entry then shares this 185
                // mm row at x 53.
                if (m_blnFirstPrint)
                {
                    p_objGrp.DrawString("其他诊断：", m_fotPrintFont, Brushes.Black, 35, p_intPosY);
                }
                else
                {
                    // Continuation call: the entry cut at the last page break is finished first.
                    // It wraps every 32 characters at x 53 with a rule 1 mm above each line, and
                    // no page-end check is made.
                    while (strOtherDiagnose.Length > 32)
                    {
                        p_objGrp.DrawString(strOtherDiagnose.Substring(0, 32), m_fotPrintFont, Brushes.Black, 53, p_intPosY);
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                        m_intRows++;
                        p_intPosY = p_intPosY + 7;
                        strOtherDiagnose = strOtherDiagnose.Substring(32);
                    }
                    p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 53, p_intPosY);
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    p_intPosY = p_intPosY + 7;
                }

                // A null or empty array goes to the else branch, which prints "无" instead of
                // entries.
                if (m_objDataArr != null && m_objDataArr.Length > 0)
                {
                    // The index is reset to 0 on the first call only, so a later call resumes
                    // after the entry that was cut off at the page break.
                    if (m_blnFirstPrint)
                        m_intCurrentIndex = 0;
                    // Each pass handles one entry. Leaving the loop early through break keeps
                    // m_intCurrentIndex on the cut entry until it is advanced after the loop.
                    while (m_intCurrentIndex < m_objDataArr.Length)
                    {
                        // Elements are cast to object[]. A non-empty entry has items 0 to 2 read.
                        m_objSubDataArr = (object[])m_objDataArr[m_intCurrentIndex];
                        strOtherDiagnose = m_objSubDataArr[0].ToString();//诊断内容
                        // An empty text takes no space: p_intPosY stays put, a row is counted, and
                        // a rule is drawn only when m_intPages is over 1.
                        if (strOtherDiagnose == "")
                        {
                            //当总页数大于1时才画划线
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows++;
                        }
                        else if (p_intPosY != 1000 && m_intCurrentIndex == 0)
                        {
                            // The first entry is wrapped every 27 characters at x 53, on the
                            // label's row.
                            while (strOtherDiagnose.Length > 27)
                            {
                                p_objGrp.DrawString(strOtherDiagnose.Substring(0, 27), m_fotPrintFont, Brushes.Black, 53, p_intPosY + (0));
                                // m_intOthers counts the extra wrapped lines so the column value
                                // and check mark can be placed back on the entry's first line.
                                m_intOthers++;//每次打印完一行要将计数器加1
                                m_intOtherRow++;
                                //当总页数大于1时才画划线
                                if (m_intPages > 1)
                                {
                                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                                }
                                m_intRows++;

                                p_intPosY = p_intPosY + 7;
                                //一打完就换行，并重置计数器
                                if (p_intPosY >= 270)
                                {
                                    // Sentinel 1000 marks the page as full. The rest of the entry
                                    // is kept in strOtherDiagnose for the next call.
                                    p_intPosY = 1000;
                                    m_intPages++;
                                    m_intRows = 0;

                                    strOtherDiagnose = strOtherDiagnose.Substring(27);

                                    break;
                                }
                                strOtherDiagnose = strOtherDiagnose.Substring(27);
                            }
                            // Stops the entry loop before the columns are drawn. The cut entry's
                            // value and mark are not drawn on the continuation page either.
                            if (p_intPosY == 1000)
                                break;
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 53, p_intPosY + (0));
                            m_intOtherRow++;

                            // Offset back to the first line. For example, a 40-character first
                            // entry prints 27 characters at 185 and 13 at 192 with m_intOthers at
                            // 1, so this lands at 192 - 7 = 185.
                            p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 139, p_intPosY - this.m_intOthers * 7);
                            // Code [1] picks the check-mark column: "1" at 159, "2" at 169, "3" at
                            // 179 and "4" at 189. Other values leave no mark.
                            switch (m_objSubDataArr[1].ToString())
                            {
                                case "1":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 159, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "2":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 169, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "3":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 179, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "4":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 189, p_intPosY - this.m_intOthers * 7);
                                    break;
                            }
                            //当总页数大于1时才画划线
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows++;
                            p_intPosY = p_intPosY + 7;
                            //一打完就换行，并重置计数器
                            if (p_intPosY >= 270)
                            {
                                // The entry ended exactly at the page end. Clearing
                                // strOtherDiagnose makes the next call's continuation step print
                                // only an empty ruled line.
                                p_intPosY = 1000;
                                m_intPages++;
                                m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                            // m_intOthers is cleared only after a complete entry, so the next
                            // entry's offset starts from zero.
                            m_intOthers = 0;
                        }
                        else if (p_intPosY != 1000)
                        {
                            // Later entries wrap every 32 characters from x 33. Their wrapped
                            // lines are ruled 4 mm below the baseline instead of 1 mm above.
                            while (strOtherDiagnose.Length > 32)
                            {
                                p_objGrp.DrawString(strOtherDiagnose.Substring(0, 32), m_fotPrintFont, Brushes.Black, 33, p_intPosY + 0);
                                m_intOthers++;//每次打印完一行要将计数器加1
                                m_intOtherRow++;
                                //当总页数大于1时才画划线
                                if (m_intPages > 1)
                                {
                                    p_objGrp.DrawLine(m_pen, 10, p_intPosY + 4, 200, p_intPosY + 4);
                                }
                                m_intRows++;
                                p_intPosY = p_intPosY + 7;
                                //一打完就换行，并重置计数器
                                if (p_intPosY >= 270)
                                {
                                    p_intPosY = 1000;
                                    m_intPages++;
                                    m_intRows = 0;

                                    strOtherDiagnose = strOtherDiagnose.Substring(32);
                                    break;
                                }
                                strOtherDiagnose = strOtherDiagnose.Substring(32);
                            }
                            if (p_intPosY == 1000)
                                break;
                            // The last (or only) piece of a later entry is drawn at x 35.
                            p_objGrp.DrawString(strOtherDiagnose, m_fotPrintFont, Brushes.Black, 35, p_intPosY + 0);

                            switch (m_objSubDataArr[1].ToString())
                            {
                                case "1":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 159, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "2":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 169, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "3":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 179, p_intPosY - this.m_intOthers * 7);
                                    break;
                                case "4":
                                    p_objGrp.DrawString("√", m_fotPrintFont, Brushes.Black, 189, p_intPosY - this.m_intOthers * 7);
                                    break;
                            }
                            // Column [2] is anchored m_intOthers * 7 mm above the current line, on
                            // the entry's first row.
                            p_objGrp.DrawString(m_objSubDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 139, p_intPosY - this.m_intOthers * 7);
                            m_intOtherRow++;
                            //当总页数大于1时才画划线
                            if (m_intPages > 1)
                            {
                                p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                            }
                            m_intRows++;
                            p_intPosY = p_intPosY + 7;
                            //一打完就换行，并重置计数器
                            if (p_intPosY >= 270)
                            {
                                p_intPosY = 1000;
                                m_intPages++;
                                m_intRows = 0;
                                strOtherDiagnose = "";
                                break;
                            }
                            m_intOthers = 0;
                        }
                        // m_intOtherRow is cleared after the last entry, empty or not.
                        if (m_intCurrentIndex == m_objDataArr.Length - 1)
                        {
                            m_intOtherRow = 0;
                        }
                        m_intCurrentIndex++;
                    }
                    // No sentinel, so the whole list fit. The block ends and the page unit is
                    // restored.
                    if (p_intPosY != 1000)
                    {
                        this.m_blnHaveMoreLine = false;
                        p_objGrp.PageUnit = gp_gp;
                        return;
                    }
                    // Page-break path. The next call runs the continuation step, and the index
                    // moves past the cut entry.
                    m_blnFirstPrint = false;
                    m_intCurrentIndex++;
                }
                else
                {
                    // With no entries, "无" is drawn at x 33 on the current row, one row is counted
                    // and the block ends on this call.
                    p_objGrp.DrawString("无", m_fotPrintFont, Brushes.Black, 33, p_intPosY);
                    //当总页数大于1时才画划线
                    if (m_intPages > 1)
                    {
                        p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                    }
                    p_objGrp.PageUnit = gp_gp;
                    m_blnHaveMoreLine = false;
                    m_intRows++;
                    p_intPosY = p_intPosY + 7;
                }
            }

            /// <summary>
            /// Starts a new run from entry 0 with the label. Page and row counters are left
            /// unchanged.
            /// </summary>
            public override void m_mthReset()
            {
                m_intCurrentIndex = 0;
                this.m_blnHaveMoreLine = true;
                m_blnFirstPrint = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// Non-null values are cast to object[] and stored in m_objDataArr, so a non-array
            /// value throws. Null keeps the previous data.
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

        #endregion
        #region 出院诊断
        /// <summary>
        /// 病例分型
        /// </summary>
        private class clsPrintLine13 : jalmeDor.Emr.Base.Gui.clsPrintLineBase
        {
            //数据
            private object[] m_objDataArr = null;
            //字体
            private Font m_fotPrintFont = new Font("宋体", 10.5F);


            //绘图
            private jalmeDor.Base.Control.clsPrintRichTextContext m_objText1 = null;
            //画笔
            private Pen m_pen = new Pen(Brushes.Black, 0.1F);
            /// <summary>
            /// 构造函数
            /// </summary>
            public clsPrintLine13()
            {
                // Same black 10.5 pt 宋体 context as the other print lines; m_mthReset restarts it.
                m_objText1 = new jalmeDor.Base.Control.clsPrintRichTextContext(Color.Black, new Font("宋体", 10.5F));
            }
            /// <summary>
            /// 打印下一行
            /// </summary>
            public override void m_mthPrintNextLine(
                ref int p_intPosY,
                Graphics p_objGrp,
                Font p_fntNormalText)
            {
                //由于以毫米为单位 统一设置为毫米
                GraphicsUnit gp_gp = p_objGrp.PageUnit;
                // Millimetres for every coordinate. Unlike the multi-call lines, this one always
                // restores the saved unit at the end.
                p_objGrp.PageUnit = GraphicsUnit.Millimeter;
                //当总页数大于1时才画划线
                if (m_intPages > 1)
                {
                    // Before the position is replaced, a rule is drawn 1 mm above the incoming
                    // p_intPosY when m_intPages is over 1.
                    p_objGrp.DrawLine(m_pen, 10, p_intPosY - 1, 200, p_intPosY - 1);
                }
                // This block is one fixed row at 222 mm and is printed in a single call.
                p_intPosY = 222;
                // The fixed template text goes first at x 15. Values are then written over it at
                // fixed x positions.
                p_objGrp.DrawString("病例分型    A 一般  B 急  C 疑难  D 危重     临床路径病例   1.是 2.否  抢救____次  成功____次 ", m_fotPrintFont, Brushes.Black, 15, p_intPosY);

                // Two 3 mm boxes at x 32 and 125 receive items [0] and [1] below.
                p_objGrp.DrawRectangle(m_pen, 32, p_intPosY, 3, 3);
                p_objGrp.DrawRectangle(m_pen, 125, p_intPosY, 3, 3);
                m_intRows++;
                // With no data set, only the template and boxes are printed. With data, at least
                // four items are read.
                if (m_objDataArr != null)
                {
                    // A value of "-1" in item [0] or [1] leaves its box empty; any other value is
                    // printed inside the box.
                    p_objGrp.DrawString(m_objDataArr[0].ToString() != "-1" ? m_objDataArr[0].ToString() : "", m_fotPrintFont, Brushes.Black, 32, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[1].ToString() != "-1" ? m_objDataArr[1].ToString() : "", m_fotPrintFont, Brushes.Black, 125, p_intPosY);
                    // Items [2] and [3] are written at x 158 and x 180 with no "-1" check.
                    p_objGrp.DrawString(m_objDataArr[2].ToString(), m_fotPrintFont, Brushes.Black, 158, p_intPosY);
                    p_objGrp.DrawString(m_objDataArr[3].ToString(), m_fotPrintFont, Brushes.Black, 180, p_intPosY);
                }
                // Finishes in one call. The row starts at 222 mm, so p_intPosY becomes 229 and the
                // 270 mm check below does not fire.
                m_blnHaveMoreLine = false;
                p_intPosY = p_intPosY + 7;
                //一打完就换行，并重置计数器
                if (p_intPosY >= 270)
                {
                    p_intPosY = 1000;
                    m_intPages++;
                }

                p_objGrp.PageUnit = gp_gp;
            }

            /// <summary>
            /// Besides re-arming the line, this reset also clears m_intRows, which the other lines'
            /// resets leave alone.
            /// </summary>
            public override void m_mthReset()
            {
                m_intRows = 0;
                this.m_blnHaveMoreLine = true;
                m_objText1.m_mthRestartPrint();
            }

            /// <summary>
            /// Non-null values are cast to object[] and kept in m_objDataArr. Null leaves the
            /// earlier array.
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

        #endregion
    }
}
