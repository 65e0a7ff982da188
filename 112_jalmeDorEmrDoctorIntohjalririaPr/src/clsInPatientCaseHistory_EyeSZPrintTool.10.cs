/*
 * Five nested print items draw one two-column entry each, with left-eye and right-eye text, one
 * row per call to m_mthPrintNextLine, and frame it with a labelled rectangle via m_mthDrawRect.
 * The caller passes the vertical position by ref. Each call anchors the frame top, tests whether a
 * 105-unit block still fits under the 1125 limit, loads both rich-text contexts before the first
 * row, prints one row from each context that still has text, and advances 25 units.
 * m_blnHaveMoreLine tells the caller whether the item is finished. The row count, first-row flag,
 * page-break flag and frame top persist between calls, and the m_mthReset overrides rewind them
 * for a new print run.
 */
using System.Drawing;
using System.Windows.Forms;

using ValueObject = jalmeDor.Emr.ValueObject;
using Base = jalmeDor.Base.Gui;
using jalmeDor;
using jalmeDor.Base.Control;
namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    public partial class clsInPatientCaseHistory_EyeSZPrintTool:jalmeDor.Emr.Base.Gui.infPrintRecord
    {
        partial class clsPrintPupil : clsPrintInPatientCaseInfo
        {
            #region 变量
            /// <summary>
            /// Holds the left-eye text of this item. It is loaded before the first row and then
            /// consumed one printed line per call, so its read position persists across calls and
            /// m_mthReset must rewind it.
            /// </summary>
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", (float)10.5));
            /// <summary>
            /// Right-eye counterpart of m_objLPrintContext. It advances on its own, so one eye can
            /// run out of lines while the other keeps printing.
            /// </summary>
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", (float)10.5));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", (float)10.5);
            /// <summary>
            /// True until the first row of this item has been drawn. It selects both the one-time
            /// loading of the two contexts and the shifted, narrower geometry used only for that
            /// first row.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            #endregion

            #region 方法
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">纵坐标位置</param>
            /// <param name="p_objGrp">画布</param>
            /// <param name="p_fntNormalText">字体</param>
            public override void m_mthPrintNextLine(
                ref int p_intPosY
                , Graphics p_objGrp
                , Font p_fntNormalText)
            {
                // With no content object the item draws nothing, not even its frame, and reports
                // itself finished at once.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                #region 计算开始纵坐标、判分页
                // m_intTimes counts rows already printed for this item. While it is zero, the
                // frame top follows the caller's current position, which also covers the retry
                // after a first-row page break.
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                //如果分页
                if (m_blnIsPaged)
                {
                    // After a page break in mid-item, m_intTimes is no longer zero, so only this
                    // flag moves the frame top to the first position on the new page. It is
                    // cleared at once so the rows that follow keep that top.
                    m_intStartY = p_intPosY;
                    m_blnIsPaged = false;
                }
                //如果填充第一行时发现要分页
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    // Page break before any row of this item: nothing is drawn and no frame is
                    // closed. For example, at p_intPosY = 1030 the test gives 1030 + 105 = 1135 >
                    // 1125 and the item is deferred. At 1020 the sum is exactly 1125, so printing
                    // goes ahead.
                    m_blnHaveMoreLine = true;
                    // Adding 500 puts the position far past the 1125 limit, and the true
                    // m_blnHaveMoreLine leaves the item unfinished for a later call.
                    p_intPosY += 500;
                    return;
                }
                //如果在打印第二行时发现要分页
                if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    // Page break after at least one row. The frame is closed around the rows
                    // already on this page, from m_intStartY to the current position, and
                    // m_blnIsPaged makes the next call open a new frame at its own starting
                    // position.
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    m_mthDrawRect("瞳孔", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY += 500;
                    return;
                }
                #endregion

                #region 填充使用内容、判断是否还要打印
                //如果根本没有数据
                if (m_objContent.m_strPupilLAll == "" && m_objContent.m_strPupilRAll == "")
                {
                    // If both eye texts are empty, the item still takes one 25-unit row with its
                    // labelled frame and then finishes, and the contexts are never loaded.
                    // Example: entering at 400 draws a frame from 400 to 425.
                    p_intPosY += 25;
                    m_mthDrawRect("瞳孔", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The contexts are loaded only while no row has been printed. Later calls,
                // including those after a mid-item page break, continue from where each context
                // stopped.
                if (m_blnIsFirstPrint)
                {
                    //如果带标记
                    if (m_blnIsPrintMark)
                    {
                        // In marked mode, m_dtmFirstPrintTime is passed along with each eye's
                        // plain text and XML. The null checks in these arguments always take the
                        // content branch, because m_objContent was tested at the top of the
                        // method.
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(
                            m_objContent == null ? "" : m_objContent.m_strPupilLAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strPupilLXML
                            , m_dtmFirstPrintTime
                            , m_objContent != null);
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(
                            m_objContent == null ? "" : m_objContent.m_strPupilRAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strPupilRXML
                            , m_dtmFirstPrintTime
                            , m_objContent != null);
                        //添加签名数组
                        m_mthAddSign2("瞳孔：", m_objLPrintContext.m_ObjModifyUserArr);
                        // m_mthAddSign2 is called once per eye with the same label, handing it
                        // each context's m_ObjModifyUserArr. This happens once per item and only
                        // in marked mode.
                        m_mthAddSign2("瞳孔：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    //如果不带标记
                    else
                    {
                        // Unmarked mode loads the same text and XML for each eye but passes no
                        // time value.
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strPupilLAll
                            ,m_objContent == null ? "<root />" : m_objContent.m_strPupilLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strPupilRAll
                            ,m_objContent == null ? "<root />" : m_objContent.m_strPupilRXML);
                    }
                }
                // At most one line per context is printed on this call. If both contexts are
                // already empty, nothing is drawn and the position does not move.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    // The right context is drawn before the left. Both use the same baseline, 2
                    // units below p_intPosY.
                    if (m_objRPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // On the first row the right text starts at m_intRecBaseX + 140 with
                            // its width reduced by m_intRecBaseX. Later rows start 30 units
                            // further left, at m_intRecBaseX + 110, with the full m_intCloinWidth.
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX+140, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, p_intPosY + 2, p_objGrp);
                        }
                    }
                    if (m_objLPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // The left column's first row is shifted right from m_intCloin3X by
                            // m_intRecBaseX and narrowed by the same amount. Example: with
                            // m_intCloin3X = 400 and m_intRecBaseX = 20, the first row starts at
                            // 420 and later rows start at 400.
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                        }
                    }
                    // The flag is cleared only when the first row is printed, so the shifted
                    // first-row geometry is used exactly once per item.
                    if (m_intTimes == 0)
                    {
                        m_blnIsFirstPrint = false;
                    }
                    // Each printed row costs 25 units, whether one eye or both had text on it.
                    p_intPosY += 25;
                    m_intTimes += 1;
                }
                // The finish test runs after printing, so the frame is closed in the same call
                // that draws the last row rather than on an extra call.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // The frame spans from m_intStartY, the item's top on the current page, down
                    // to just below the last row. Example: three rows starting at 600 end at 675,
                    // giving a frame from 600 to 675.
                    m_mthDrawRect("瞳孔", m_intStartY, p_intPosY, p_objGrp);
                }
                #endregion
            }

            /// <summary>
            /// Rewinds both contexts and restores the first-row state, so the item prints again
            /// from its first line. Because m_blnIsFirstPrint is true again, the next print call
            /// reloads the contexts from m_objContent.
            /// </summary>
            public override void m_mthReset()
            {
                m_objLPrintContext.m_mthRestartPrint();
                m_objRPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
                this.m_blnIsPaged = false;
            }
            #endregion
        }
        /// <summary>
        /// Prints the Crystal left and right fields of m_objContent with the same row, page-break
        /// and frame logic as clsPrintPupil. Its own title labels both the frame and the sign
        /// entries.
        /// </summary>
        class clsPrintCrystal : clsPrintInPatientCaseInfo
        {
            #region 变量
            /// <summary>
            /// Left-eye text source for this item, consumed one line per printed row and rewound by
            /// m_mthReset.
            /// </summary>
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", (float)10.5));
            /// <summary>
            /// Right-eye text source, advanced independently of the left one.
            /// </summary>
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", (float)10.5));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", (float)10.5);
            /// <summary>
            /// Selects the one-time context loading and the first-row geometry. It stays true if
            /// the item is deferred by a page break before its first row.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Rows printed so far for this item. Zero means the frame top is still re-anchored on
            /// every call.
            /// </summary>
            private int m_intTimes = 0;
            /// <summary>
            /// Set when the item is cut by a page break after some rows, so the next call restarts
            /// the frame top on the new page.
            /// </summary>
            private bool m_blnIsPaged = false;
            #endregion

            #region 方法
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">纵坐标位置</param>
            /// <param name="p_objGrp">画布</param>
            /// <param name="p_fntNormalText">字体</param>
            public override void m_mthPrintNextLine(
                ref int p_intPosY
                , Graphics p_objGrp
                , Font p_fntNormalText)
            {
                // A missing content object ends the item immediately without a frame.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                #region 计算开始纵坐标、判分页
                // Until a row is printed, the frame top tracks the incoming position.
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                //如果分页
                if (m_blnIsPaged)
                {
                    // Moves the frame top to the first position on the new page, once, after a
                    // mid-item break.
                    m_intStartY = p_intPosY;
                    m_blnIsPaged = false;
                }
                //如果填充第一行时发现要分页
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    // Deferred whole: at p_intPosY = 1021, 1021 + 105 = 1126 > 1125, so no row or
                    // frame is drawn here.
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                //如果在打印第二行时发现要分页
                if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    // Closes the partial frame on the current page before moving past the limit,
                    // and flags the page break so the remainder gets its own frame.
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    m_mthDrawRect("晶体", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY += 500;
                    return;
                }
                #endregion

                #region 填充使用内容、判断是否还要打印
                //如果根本没有数据
                if (m_objContent.m_strCrystalLAll == "" && m_objContent.m_strCrystalRAll == "")
                {
                    // Both Crystal texts are empty, so a single empty framed row of 25 units is
                    // drawn and the item ends.
                    p_intPosY += 25;
                    m_mthDrawRect("晶体", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Loading happens before the first row only. After that, each context keeps its
                // own read position across calls.
                if (m_blnIsFirstPrint)
                {
                    //如果带标记
                    if (m_blnIsPrintMark)
                    {
                        // The marked variant also receives m_dtmFirstPrintTime. The trailing flag
                        // is true because m_objContent is non-null at this point.
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(
                            m_objContent == null ? "" : m_objContent.m_strCrystalLAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strCrystalLXML
                            , m_dtmFirstPrintTime
                            , m_objContent != null);
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(
                            m_objContent == null ? "" : m_objContent.m_strCrystalRAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strCrystalRXML
                            , m_dtmFirstPrintTime
                            , m_objContent != null);
                        //添加签名数组
                        m_mthAddSign2("晶体：", m_objLPrintContext.m_ObjModifyUserArr);
                        // Registers each eye's m_ObjModifyUserArr under this item's label, in
                        // marked mode only.
                        m_mthAddSign2("晶体：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    //如果不带标记
                    else
                    {
                        // Without marking, the contexts are loaded from the same Crystal text and
                        // XML without a time value.
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strCrystalLAll
                            ,m_objContent == null ? "<root />" : m_objContent.m_strCrystalLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strCrystalRAll
                            ,m_objContent == null ? "<root />" : m_objContent.m_strCrystalRXML);
                    }
                }
                // Skips drawing and leaves the position unchanged when neither context has a line
                // left.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    if (m_objRPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // First-row right text is offset to m_intRecBaseX + 140 and narrowed
                            // by m_intRecBaseX. Later rows use m_intRecBaseX + 110 and the full
                            // width.
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX+ 140, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth,m_intRecBaseX + 110, p_intPosY + 2, p_objGrp);
                        }
                    }
                    if (m_objLPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // First-row left text is shifted right and narrowed by m_intRecBaseX
                            // relative to m_intCloin3X.
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                        }
                    }
                    // m_blnIsFirstPrint switches off after the first drawn row, so later rows use
                    // the wider layout.
                    if (m_intTimes == 0)
                    {
                        m_blnIsFirstPrint = false;
                    }
                    // Advances past the row just drawn and counts it, which stops later calls from
                    // moving the frame top.
                    p_intPosY += 25;
                    m_intTimes += 1;
                }
                // The item stays unfinished while either eye still has a line, even if the other
                // is exhausted.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // Draws the final frame from the current page's top of the item down to the
                    // position below its last row.
                    m_mthDrawRect("晶体", m_intStartY, p_intPosY, p_objGrp);
                }
                #endregion
            }

            /// <summary>
            /// Restores the start state, with contexts rewound, no rows counted, no pending page
            /// break and output still owed, so the item can be printed again.
            /// </summary>
            public override void m_mthReset()
            {
                m_objLPrintContext.m_mthRestartPrint();
                m_objRPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
                this.m_blnIsPaged = false;
            }
            #endregion
        }
        /// <summary>
        /// Prints the Vitreum left and right fields of m_objContent row by row, with the same
        /// page-fit test, first-row layout and framing as the other items.
        /// </summary>
        class clsPrintVitreum : clsPrintInPatientCaseInfo
        {
            #region 变量
            /// <summary>
            /// Left-eye Vitreum text, consumed line by line across calls.
            /// </summary>
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", (float)10.5));
            /// <summary>
            /// Right-eye Vitreum text, with an independent read position.
            /// </summary>
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", (float)10.5));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", (float)10.5);
            /// <summary>
            /// True until the first Vitreum row is drawn.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Vitreum rows printed so far. While it is zero, each call re-anchors the frame top.
            /// </summary>
            private int m_intTimes = 0;
            /// <summary>
            /// Pending-page-break marker that makes the next call open a new frame at its position.
            /// </summary>
            private bool m_blnIsPaged = false;
            #endregion

            #region 方法
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">纵坐标位置</param>
            /// <param name="p_objGrp">画布</param>
            /// <param name="p_fntNormalText">字体</param>
            public override void m_mthPrintNextLine(
                ref int p_intPosY
                , Graphics p_objGrp
                , Font p_fntNormalText)
            {
                // No content object means no output and no frame for this item.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                #region 计算开始纵坐标、判分页
                // The frame top follows p_intPosY until the first row is actually drawn.
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                //如果分页
                if (m_blnIsPaged)
                {
                    // After a break in mid-item, the new page's first position becomes the frame
                    // top, once.
                    m_intStartY = p_intPosY;
                    m_blnIsPaged = false;
                }
                //如果填充第一行时发现要分页
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    // The item does not start on a page where a 105-unit block would pass 1125. It
                    // asks to be printed later instead.
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                //如果在打印第二行时发现要分页
                if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    // The rows already on this page are boxed before the page break, so each page
                    // shows its own closed frame for the item.
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    m_mthDrawRect("玻璃体", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY += 500;
                    return;
                }
                #endregion

                #region 填充使用内容、判断是否还要打印
                //如果根本没有数据
                if (m_objContent.m_strVitreumLAll == "" && m_objContent.m_strVitreumRAll == "")
                {
                    // With no text for either eye, one blank framed row is still printed so the
                    // item appears on the page.
                    p_intPosY += 25;
                    m_mthDrawRect("玻璃体", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;
                }
                // The first-row pass loads both contexts, in marked or unmarked form.
                if (m_blnIsFirstPrint)
                {
                    //如果带标记
                    if (m_blnIsPrintMark)
                    {
                        // Marked loading includes m_dtmFirstPrintTime for each eye.
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(
                            m_objContent == null ? "" : m_objContent.m_strVitreumLAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strVitreumLXML
                            , m_dtmFirstPrintTime
                            , m_objContent != null);
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(
                            m_objContent == null ? "" : m_objContent.m_strVitreumRAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strVitreumRXML
                            , m_dtmFirstPrintTime
                            , m_objContent != null);
                        //添加签名数组
                        m_mthAddSign2("玻璃体：", m_objLPrintContext.m_ObjModifyUserArr);
                        // Adds both eyes' m_ObjModifyUserArr to the sign list under the Vitreum
                        // label.
                        m_mthAddSign2("玻璃体：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    //如果不带标记
                    else
                    {
                        // Unmarked loading takes the same Vitreum text and XML without the time.
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strVitreumLAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strVitreumLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strVitreumRAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strVitreumRXML);
                    }
                }
                // One line from each non-empty context forms a single 25-unit row.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    if (m_objRPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // Right-eye first row at m_intRecBaseX + 140 with reduced width.
                            // Subsequent rows move to m_intRecBaseX + 110.
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX+ 140, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, p_intPosY + 2, p_objGrp);
                        }
                    }
                    if (m_objLPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // Left-eye first row is indented by m_intRecBaseX. Subsequent rows
                            // start at m_intCloin3X with full width.
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                        }
                    }
                    // Only the row drawn while m_intTimes is zero uses the first-row layout.
                    if (m_intTimes == 0)
                    {
                        m_blnIsFirstPrint = false;
                    }
                    // Moves down one row and records it.
                    p_intPosY += 25;
                    m_intTimes += 1;
                }
                // Finished only when both contexts are exhausted.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // Closes the frame at the current position after the last row.
                    m_mthDrawRect("玻璃体", m_intStartY, p_intPosY, p_objGrp);
                }
                #endregion
            }

            /// <summary>
            /// Rewinds the contexts and counters so the Vitreum item can be printed again from its
            /// start.
            /// </summary>
            public override void m_mthReset()
            {
                m_objLPrintContext.m_mthRestartPrint();
                m_objRPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
                this.m_blnIsPaged = false;
            }
            #endregion
        }
        /// <summary>
        /// Prints the Fundus left and right fields of m_objContent with the shared row-by-row logic
        /// and its own frame label.
        /// </summary>
        class clsPrintFundus : clsPrintInPatientCaseInfo
        {
            #region 变量
            /// <summary>
            /// Left-eye Fundus text, read one line per row.
            /// </summary>
            private clsPrintRichTextContext m_objLPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", (float)10.5));
            /// <summary>
            /// Right-eye Fundus text, read independently of the left.
            /// </summary>
            private clsPrintRichTextContext m_objRPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", (float)10.5));
            private System.Drawing.Font m_fotSmallFont = new Font("宋体", (float)10.5, FontStyle.Bold);
            private System.Drawing.Font m_fotValueFont = new Font("宋体", (float)10.5);
            /// <summary>
            /// Marks that no Fundus row has been drawn yet.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            /// <summary>
            /// Count of Fundus rows drawn. Zero keeps the frame top tracking the caller.
            /// </summary>
            private int m_intTimes = 0;
            /// <summary>
            /// Set by a mid-item page break and cleared by the next call after it re-anchors the
            /// frame.
            /// </summary>
            private bool m_blnIsPaged = false;
            #endregion

            #region 方法
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">纵坐标位置</param>
            /// <param name="p_objGrp">画布</param>
            /// <param name="p_fntNormalText">字体</param>
            public override void m_mthPrintNextLine(
                ref int p_intPosY
                , Graphics p_objGrp
                , Font p_fntNormalText)
            {
                // The item ends immediately when there is no content object.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                #region 计算开始纵坐标、判分页
                // Re-anchors the frame top while no row is printed yet.
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                //如果分页
                if (m_blnIsPaged)
                {
                    // First call after a mid-item break: the frame top moves to the new page.
                    m_intStartY = p_intPosY;
                    m_blnIsPaged = false;
                }
                //如果填充第一行时发现要分页
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    // Not enough room for a block before 1125, so the whole item is deferred and
                    // nothing is drawn.
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                //如果在打印第二行时发现要分页
                if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    // Boxes the Fundus rows already drawn on this page, then flags the break and
                    // pushes the position past the limit.
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                    m_mthDrawRect("眼底", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY += 500;
                    return;
                }
                #endregion

                #region 填充使用内容、判断是否还要打印
                //如果根本没有数据
                if (m_objContent.m_strFundusLAll == "" && m_objContent.m_strFundusRAll == "")
                {
                    // Empty Fundus text for both eyes gives a single blank framed row.
                    p_intPosY += 25;
                    m_mthDrawRect("眼底", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Both contexts are loaded here before the first row is printed.
                if (m_blnIsFirstPrint)
                {
                    //如果带标记
                    if (m_blnIsPrintMark)
                    {
                        // Marked form of loading, which also receives m_dtmFirstPrintTime.
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(
                            m_objContent == null ? "" : m_objContent.m_strFundusLAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strFundusLXML
                            , m_dtmFirstPrintTime
                            , m_objContent != null);
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(
                            m_objContent == null ? "" : m_objContent.m_strFundusRAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strFundusRXML
                            , m_dtmFirstPrintTime
                            , m_objContent != null);
                        //添加签名数组
                        m_mthAddSign2("眼底：", m_objLPrintContext.m_ObjModifyUserArr);
                        // Sign entries for both eyes are added under the Fundus label in marked
                        // mode.
                        m_mthAddSign2("眼底：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    //如果不带标记
                    else
                    {
                        // Unmarked form of loading, without a time value.
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strFundusLAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strFundusLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strFundusRAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strFundusRXML);
                    }
                }
                // Prints the next line of each context that still has one, both on the same
                // baseline.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    if (m_objRPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // First-row right text is shifted and narrowed by m_intRecBaseX. Later
                            // right-hand rows begin at m_intRecBaseX + 110.
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, p_intPosY + 2, p_objGrp);
                        }
                    }
                    if (m_objLPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // First-row left text starts at m_intCloin3X + m_intRecBaseX, and
                            // later rows start at m_intCloin3X.
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                        }
                    }
                    // Leaves first-row mode after the first drawn row.
                    if (m_intTimes == 0)
                    {
                        m_blnIsFirstPrint = false;
                    }
                    // Advances 25 units and counts the row.
                    p_intPosY += 25;
                    m_intTimes += 1;
                }
                // Remaining lines in either context keep the item active for another call.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // Final Fundus frame from m_intStartY to the position below the last row.
                    m_mthDrawRect("眼底", m_intStartY, p_intPosY, p_objGrp);
                }
                #endregion
            }

            /// <summary>
            /// Returns the Fundus item to its initial state, with contexts rewound and counters
            /// cleared.
            /// </summary>
            public override void m_mthReset()
            {
                m_objLPrintContext.m_mthRestartPrint();
                m_objRPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
                this.m_blnIsPaged = false;
            }
            #endregion
        }
        partial class clsPrintIntraoculartension : clsPrintInPatientCaseInfo
        {
            #region 变量
            /// <summary>
            /// Rows printed so far for the Intraoculartension item. Zero lets the frame top follow
            /// the caller.
            /// </summary>
            private int m_intTimes = 0;
            /// <summary>
            /// Records a mid-item page break so the next call opens a new frame.
            /// </summary>
            private bool m_blnIsPaged = false;
            #endregion

            #region 方法
            /// <summary>
            /// 打印下一行
            /// </summary>
            /// <param name="p_intPosY">纵坐标位置</param>
            /// <param name="p_objGrp">画布</param>
            /// <param name="p_fntNormalText">字体</param>
            public override void m_mthPrintNextLine(
                ref int p_intPosY
                , Graphics p_objGrp
                , Font p_fntNormalText)
            {
                // Nothing, including the frame, is printed without a content object.
                if (m_objContent == null)
                {
                    m_blnHaveMoreLine = false;
                    return;
                }

                #region 计算开始纵坐标、判分页
                // The frame top tracks p_intPosY until the first row is drawn.
                if (m_intTimes == 0)
                {
                    m_intStartY = p_intPosY;
                }
                //如果分页
                if (m_blnIsPaged)
                {
                    // Moves the frame top to the new page once after a mid-item break.
                    m_intStartY = p_intPosY;
                    m_blnIsPaged = false;
                }
                //如果填充第一行时发现要分页
                if (m_intTimes == 0 && p_intPosY + 105 > 1125)
                {
                    // The item is deferred when 105 units would pass the 1125 limit. Nothing is
                    // drawn on this page.
                    m_blnHaveMoreLine = true;
                    p_intPosY += 500;
                    return;
                }
                //如果在打印第二行时发现要分页
                if (m_intTimes != 0 && p_intPosY + 105 > 1125)
                {
                    // Closes the partial frame on the current page before the break.
                    m_blnHaveMoreLine = true;
                    m_blnIsPaged = true;
                     m_mthDrawRect("眼压", m_intStartY, p_intPosY, p_objGrp);
                    p_intPosY += 500;
                    return;
                }
                #endregion

                #region 填充使用内容、判断是否还要打印
                //如果根本没有数据
                if (m_objContent.m_strIntraoculartensionLAll == "" && m_objContent.m_strIntraoculartensionRAll == "")
                {
                    // Both Intraoculartension texts are empty, so one blank framed row is drawn
                    // and the item ends.
                    p_intPosY += 25;
                    m_mthDrawRect("眼压", m_intStartY, p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                    return;
                }
                // Contexts are loaded only before the first row.
                if (m_blnIsFirstPrint)
                {
                    //如果带标记
                    if (m_blnIsPrintMark)
                    {
                        // Marked loading passes m_dtmFirstPrintTime with each eye's text and XML.
                        m_objLPrintContext.m_mthSetContextWithCorrectBefore(
                            m_objContent == null ? "" : m_objContent.m_strIntraoculartensionLAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strIntraoculartensionLXML
                            , m_dtmFirstPrintTime
                            , m_objContent != null);
                        m_objRPrintContext.m_mthSetContextWithCorrectBefore(
                            m_objContent == null ? "" : m_objContent.m_strIntraoculartensionRAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strIntraoculartensionRXML
                            , m_dtmFirstPrintTime
                            , m_objContent != null);
                        //添加签名数组
                        m_mthAddSign2("眼压：", m_objLPrintContext.m_ObjModifyUserArr);
                        // Adds each eye's m_ObjModifyUserArr under the Intraoculartension label,
                        // in marked mode only.
                        m_mthAddSign2("眼压：", m_objRPrintContext.m_ObjModifyUserArr);
                    }
                    //如果不带标记
                    else
                    {
                        // Unmarked loading takes the same text and XML without a time value.
                        m_objLPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strIntraoculartensionLAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strIntraoculartensionLXML);
                        m_objRPrintContext.m_mthSetContextWithAllCorrect(
                            m_objContent == null ? "" : m_objContent.m_strIntraoculartensionRAll
                            , m_objContent == null ? "<root />" : m_objContent.m_strIntraoculartensionRXML);
                    }
                }
                // Draws one row from whichever contexts still hold text.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    if (m_objRPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // First-row right text is indented by m_intRecBaseX + 140, and later
                            // rows by m_intRecBaseX + 110.
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intRecBaseX + 140, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objRPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, p_intPosY + 2, p_objGrp);
                        }
                    }
                    if (m_objLPrintContext.m_BlnHaveNextLine())
                    {
                        if (m_blnIsFirstPrint)
                        {
                            // First-row left text is shifted and narrowed by m_intRecBaseX
                            // relative to later rows.
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        }
                        else
                        {
                            m_objLPrintContext.m_mthPrintLine(m_intCloinWidth, m_intCloin3X, p_intPosY + 2, p_objGrp);
                        }
                    }
                    // The first-row layout ends after the first drawn row.
                    if (m_intTimes == 0)
                    {
                        m_blnIsFirstPrint = false;
                    }
                    // Advances one 25-unit row and counts it.
                    p_intPosY += 25;
                    m_intTimes += 1;
                }
                // Stays unfinished while either eye has text left.
                if (m_objLPrintContext.m_BlnHaveNextLine() || m_objRPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    m_blnHaveMoreLine = false;
                    // Draws the closing frame around the item's rows on the current page.
                    m_mthDrawRect("眼压", m_intStartY, p_intPosY, p_objGrp);
                }
                #endregion
            }
            #endregion
        }
    }
}
