/*
 * Prints the left-eye and right-eye findings for the eye sections "虹膜", "前房", "瞳孔" and "晶体" side
 * by side, inside one framed block for each section. Each left class draws its rich text one line
 * per call at its own Y, m_intTempY, and leaves p_intPosY alone on normal lines. Each right class
 * draws in the column at m_intCloin3X and advances p_intPosY. The left side stores the Y where its
 * text stopped in m_intEndY. When the right text runs out or the page fills, the right side draws
 * the frame from the shared static m_intStartY down to the larger of its own Y and that end Y.
 * Either side adds 500 to p_intPosY to push past the 1125 limit, and m_mthReset rewinds a printer
 * so the next pass reloads its text.
 */
using System.Drawing;
using System.Drawing.Printing; //打印注意引用System.Drawing命名空间下  
using jalmeDor.Base.Control;
using jalmeDor.Emr.Base.Gui;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Control;

namespace jalmeDor.Emr.Doctor.Intohjalriria.Print
{
    //打印病史记录类
    public partial class clsInPatientCaseHistory_EyeSZPrintTool : infPrintRecord
    {
        #region//虹膜
        /// <summary>
        /// Left-eye "虹膜" printer. Its lines are placed at m_intTempY rather than p_intPosY, so
        /// after a normal line p_intPosY still holds the row's top and the right-eye column can
        /// start at that same height.
        /// </summary>
        private class clsPrintIrisL : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Holds the loaded left text and the position reached in it. m_BlnHaveNextLine and
            /// m_mthPrintLine use it one line at a time until m_mthRestartPrint rewinds it.
            /// </summary>
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            /// <summary>
            /// True until the first line is drawn. It controls when the text is loaded and gives
            /// the first line its narrower, further-indented placement.
            /// </summary>
            private bool m_blnIsFirstPrint = true;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            Pen m_Pen = new Pen(Color.Black);
            /// <summary>
            /// Lines drawn since this column last started a segment. Zero means the next call picks
            /// up p_intPosY again.
            /// </summary>
            private int m_intTimes;
            /// <summary>
            /// Private Y of the left column, moved 25 units per line so the caller's Y is untouched
            /// on normal lines.
            /// </summary>
            private int m_intTempY;
            /// <summary>
            /// The left column moves to the next page once m_intTempY + 80 exceeds 1125. At 1050,
            /// for example, the sum is 1130, so no further line prints on that page.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //害怕后面出现左右眼不对应，左右最后一次坐标不同，先以左做html方法
                if (m_intTimes == 0)
                {
                    // The column reads the caller's Y only at the start of a segment. On later
                    // calls it goes on from its own last line and ignores any change to p_intPosY
                    // made since.
                    m_intTempY = p_intPosY;
                }
                //第一次写一行都打不下，双方都不写
                if (m_intTimes == 0 && (m_intTempY + 80) > 1125)
                {
                    // The column needs 80 units below its Y before reaching 1125. At 1060, for
                    // example, the sum is 1140, so nothing is drawn and p_intPosY jumps to 1560.
                    // m_intTimes stays 0, so the next call starts again from whatever p_intPosY is
                    // then.
                    p_intPosY += 500;//手动把打印推下去换页
                    // Returning with more lines pending keeps this column in the job even though
                    // none of its text has been drawn yet.
                    m_blnHaveMoreLine = true;
                    return;
                }
                //非第一次写一行都打不下，左写右不写
                if (m_intTimes != 0 && (m_intTempY + 80) > 1125)
                {
                    // Once a line has printed, the rest of the left text moves on to the next page,
                    // and the Y reached is kept as m_intEndY for the frame.
                    m_blnHaveMoreLine = true;
                    m_intEndY = m_intTempY;
                    // p_intPosY is set from the left column's Y rather than added to, so the value
                    // it held on entry is replaced. For example, m_intTempY 1050 gives p_intPosY
                    // 1550 and m_intEndY 1050.
                    p_intPosY = m_intTempY + 500;//手动把打印推下去换页
                    m_intTimes = 0;
                    return;
                }

                // With no content or an empty left text, the column finishes at once: nothing is
                // drawn and m_intEndY keeps its earlier value.
                if (m_objContent == null
                    || m_objContent.m_strIrisLAll == "")
                {
                    m_blnHaveMoreLine = false; return;
                }
                // The text is loaded once per pass. When m_blnIsPrintMark is set, it goes through
                // m_mthSetContextWithCorrectBefore with m_dtmFirstPrintTime, and the modifying
                // users are added under "虹膜：". Otherwise every part is loaded through
                // m_mthSetContextWithAllCorrect.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strIrisLAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strIrisLXML, this.m_dtmFirstPrintTime, m_objContent != null);
                        //加修改人信息
                        m_mthAddSign2("虹膜：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strIrisLAll,
                            m_objContent == null ? "<root />" : m_objContent.m_strIrisLXML);
                    }
                }
                // m_BlnHaveNextLine can already be false right after loading. Then nothing is
                // drawn and m_intTimes stays 0.
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first line starts at X 140 + m_intRecBaseX with width
                        // m_intCloinWidth - m_intRecBaseX. That is 30 units further right, and
                        // m_intRecBaseX narrower, than later lines. With m_intRecBaseX 20 and
                        // m_intCloinWidth 300, it starts at 160 with width 280, and later lines
                        // start at 130 with width 300. Text sits 2 units below the row's top.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, 140 + m_intRecBaseX, m_intTempY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        // Continuation lines use the full m_intCloinWidth from X m_intRecBaseX +
                        // 110.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, m_intTempY + 2, p_objGrp);
                    }
                    // Rows are 25 units apart, and only the column's private Y moves.
                    m_intTempY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    // Text remains, so the caller is told to call again.
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The Y below the last left line lets the right side stretch the frame down to
                    // it if the left text is longer. For example, a start at 400 with three lines
                    // ends at 475.
                    m_intEndY = m_intTempY;
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Rewinds the text and restores the first-print state, so the next pass reloads
            /// content and indents the first line again. m_intTempY needs no reset because
            /// m_intTimes 0 makes the next call read it from p_intPosY.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }
        /// <summary>
        /// Right-eye "虹膜" printer. It draws in the column at m_intCloin3X, moves the caller's Y
        /// itself, and draws the section frame when its text ends or the page fills.
        /// </summary>
        private class clsPrintIrisR : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            Pen m_Pen = new Pen(Color.Black);
            /// <summary>
            /// Lines drawn in the current segment on this page. Zero means the next call records
            /// the frame's top.
            /// </summary>
            private int m_intTimes;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    // The frame's top goes in the enclosing class's static field for the later
                    // m_mthDrawRect call. Because of the else-if, the page-fill test is skipped on
                    // this first call of a segment.
                    clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && (p_intPosY + 80) > 1125)
                {
                    // When the next row would pass 1125, the frame is closed at the lower of
                    // p_intPosY and m_intEndY and the rest of the right text follows on the next page.
                    m_blnHaveMoreLine = true;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    clsInPatientCaseHistory_EyeSZPrintTool.m_mthDrawRect("虹膜", clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY,
                        p_intPosY, p_objGrp);
                    // After the frame for this page is drawn, adding 500 pushes past the page.
                    // m_intTimes 0 makes the next call set a new top. Clearing m_intEndY keeps the
                    // old page's left end from stretching the next frame.
                    p_intPosY += 500;
                    m_intTimes = 0;
                    m_intEndY = 0;
                    return;
                }
                // With no right text the frame is still closed. p_intPosY drops one 25-unit row,
                // then down to m_intEndY if that is lower. For example, a top of 400 with the left
                // ending at 475 gives 425, then 475, and a frame from 400 to 475.
                if (m_objContent == null
                    || m_objContent.m_strIrisRAll == "")
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY += 25;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    clsInPatientCaseHistory_EyeSZPrintTool.m_mthDrawRect("虹膜", clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY,
                        p_intPosY, p_objGrp);
                    return;
                }
                // Loading works as on the left side, with the right-eye text under the same "虹膜："
                // label, so each side can add its own sign entries.
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strIrisRAll,
                       m_objContent == null ? "<root />" : m_objContent.m_strIrisRXML, this.m_dtmFirstPrintTime, m_objContent != null);
                        //加修改人信息
                        m_mthAddSign2("虹膜：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strIrisRAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strIrisRXML);
                    }
                   
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first line starts m_intRecBaseX to the right of m_intCloin3X and is
                        // that much narrower. Later lines begin exactly at m_intCloin3X with the
                        // full width.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, clsInPatientCaseHistory_EyeSZPrintTool.m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, clsInPatientCaseHistory_EyeSZPrintTool.m_intCloin3X, p_intPosY + 2, p_objGrp);
                    }
                    // Unlike the left side, this moves the caller's Y, so whatever prints next
                    // starts below the right text.
                    p_intPosY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The frame's bottom is the larger of this column's Y and the enclosing
                    // class's static m_intEndY, so the longer eye text sets the height. For
                    // example, the right side ending at 450 and m_intEndY 475 gives a bottom of
                    // 475.
                    p_intPosY = p_intPosY > clsInPatientCaseHistory_EyeSZPrintTool.m_intEndY ? p_intPosY : clsInPatientCaseHistory_EyeSZPrintTool.m_intEndY;
                    clsInPatientCaseHistory_EyeSZPrintTool.m_mthDrawRect("虹膜", clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY,
                        p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                }
            }
            /// <summary>
            /// Rewinds the right text. Because m_intTimes returns to 0, the next pass records a new
            /// frame top on its first call.
            /// </summary>
            public override void m_mthReset()
            {
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }
        #endregion

        #region//前房
        private partial class clsPrintAtriaL : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            Pen m_Pen = new Pen(Color.Black);
            /// <summary>
            /// Same steps as the left "虹膜" printer, applied to the left "前房" text in m_strAtriaLAll
            /// and m_strAtriaLXML.
            /// </summary>
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //害怕后面出现左右眼不对应，左右最后一次坐标不同，先以左做html方法
                if (m_intTimes == 0)
                {
                    // The segment's starting Y is taken from the caller only when no line has been
                    // drawn yet.
                    m_intTempY = p_intPosY;
                }
                //第一次写一行都打不下，双方都不写
                if (m_intTimes == 0 && (m_intTempY + 80) > 1125)
                {
                    // There is no room for even one line here, so neither this nor the matching
                    // right column draws anything on this page.
                    p_intPosY += 500;//手动把打印推下去换页
                    m_blnHaveMoreLine = true;
                    return;
                }
                //非第一次写一行都打不下，左写右不写
                if (m_intTimes != 0 && (m_intTempY + 80) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    m_intEndY = m_intTempY;
                    // The left column's end Y becomes the base of the jump, so the page break
                    // follows the longer text even when p_intPosY was lower.
                    p_intPosY = m_intTempY + 500;
                    m_intTimes = 0;
                    return;
                }

                // An empty "前房" left text returns at once, and the frame is left for the right
                // side to draw.
                if (m_objContent == null
                    || m_objContent.m_strAtriaLAll == "")
                {
                    m_blnHaveMoreLine = false; return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // The first call of a pass loads the text and, when marks are printed,
                        // adds the modifying users under "前房：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strAtriaLAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strAtriaLXML, this.m_dtmFirstPrintTime, m_objContent != null);
                        //加修改人信息
                        m_mthAddSign2("前房：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strAtriaLAll,
                            m_objContent == null ? "<root />" : m_objContent.m_strAtriaLXML);
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // Same first-line placement as the other left columns: 30 units further
                        // right and m_intRecBaseX narrower than continuation lines.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, 140 + m_intRecBaseX, m_intTempY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, m_intTempY + 2, p_objGrp);
                    }
                    // Each line moves only the private Y, 25 units, keeping p_intPosY at the row's
                    // top for the right column.
                    m_intTempY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // This Y lets the right side's frame reach below the left text if that text is
                    // the longer one.
                    m_intEndY = m_intTempY;
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                // Rewinding here and resetting the counter makes the next pass read p_intPosY
                // again and reload content.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }
        /// <summary>
        /// Right-eye "前房" printer, which also draws the "前房" frame once its text ends or the page
        /// fills.
        /// </summary>
        private class clsPrintAtriaR : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            Pen m_Pen = new Pen(Color.Black);
            private int m_intTimes;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                if (m_intTimes == 0)
                {
                    // Each new segment, including one after a page break, stores its top for the
                    // frame drawn later.
                    clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && (p_intPosY + 80) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    // The frame closes at whichever is lower on the page, the right column's
                    // current Y or m_intEndY.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    clsInPatientCaseHistory_EyeSZPrintTool.m_mthDrawRect("前房", clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY,
                        p_intPosY, p_objGrp);
                    // The jump past 1125 moves printing on. Resetting the counter and m_intEndY
                    // starts a fresh frame on the next page.
                    p_intPosY += 500;
                    m_intTimes = 0;
                    m_intEndY = 0;
                    return;
                }
                // No right "前房" text still needs a frame: one row is added and the left end Y is
                // taken if it is lower.
                if (m_objContent == null
                    || m_objContent.m_strAtriaRAll == "")
                {
                    m_blnHaveMoreLine = false;
                    p_intPosY += 25;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    clsInPatientCaseHistory_EyeSZPrintTool.m_mthDrawRect("前房", clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY,
                        p_intPosY, p_objGrp);
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // Loaded only on the first call. With marks on, the modifying users go
                        // under "前房：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strAtriaRAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strAtriaRXML, this.m_dtmFirstPrintTime, m_objContent != null);
                        //加修改人信息
                        m_mthAddSign2("前房：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strAtriaRAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strAtriaRXML);
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first right line is offset by m_intRecBaseX from m_intCloin3X and
                        // narrowed by the same amount.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, clsInPatientCaseHistory_EyeSZPrintTool.m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, clsInPatientCaseHistory_EyeSZPrintTool.m_intCloin3X, p_intPosY + 2, p_objGrp);
                    }
                    // The caller's Y advances one 25-unit row, so later sections begin under this
                    // text.
                    p_intPosY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {                    
                    // The static end Y left by the left column can push the frame's bottom below
                    // the right text.
                    p_intPosY = p_intPosY > clsInPatientCaseHistory_EyeSZPrintTool.m_intEndY ? p_intPosY : clsInPatientCaseHistory_EyeSZPrintTool.m_intEndY;
                    clsInPatientCaseHistory_EyeSZPrintTool.m_mthDrawRect("前房", clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY, 
                        p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                // Rewinds the text so another pass reloads it and starts a new frame top.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }
        #endregion

        #region//瞳孔
        /// <summary>
        /// Left-eye "瞳孔" printer, built on the same private-Y pattern as the other left columns.
        /// </summary>
        private class clsPrintPupilL : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            Pen m_Pen = new Pen(Color.Black);
            private int m_intTimes;
            private int m_intTempY;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //害怕后面出现左右眼不对应，左右最后一次坐标不同，先以左做html方法
                if (m_intTimes == 0)
                {
                    // Taking p_intPosY only when the counter is zero keeps the left lines
                    // independent of the right column's progress.
                    m_intTempY = p_intPosY;
                }
                //第一次写一行都打不下，双方都不写
                if (m_intTimes == 0 && (m_intTempY + 80) > 1125)
                {
                    // At the start of a segment with under 80 units left before 1125, the row is
                    // skipped and the page is forced to change.
                    p_intPosY += 500;//手动把打印推下去换页
                    m_blnHaveMoreLine = true;
                    return;
                }
                //非第一次写一行都打不下，左写右不写
                if (m_intTimes != 0 && (m_intTempY + 80) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    m_intEndY = m_intTempY;
                    // After at least one line, overflow sets p_intPosY from this column's Y plus
                    // 500 and ends the segment.
                    p_intPosY = m_intTempY + 500;
                    m_intTimes = 0;
                    return;
                }

                // Missing or empty "瞳孔" left text means nothing is drawn and the method reports no
                // more lines.
                if (m_objContent == null
                    || m_objContent.m_strPupilLAll == "")
                {
                    m_blnHaveMoreLine = false; return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // Text with marks relative to m_dtmFirstPrintTime adds modifier entries
                        // labelled "瞳孔：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strPupilLAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strPupilLXML, this.m_dtmFirstPrintTime, m_objContent!=null);
                        //加修改人信息
                        m_mthAddSign2("瞳孔：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strPupilLAll,
                            m_objContent == null ? "<root />" : m_objContent.m_strPupilLXML);
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // First-line geometry matches the other left columns, starting at X 140 +
                        // m_intRecBaseX.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, 140 + m_intRecBaseX, m_intTempY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, m_intTempY + 2, p_objGrp);
                    }
                    // 25 units per row on the private Y.
                    m_intTempY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The end Y is saved so the right side can extend the frame to cover the full
                    // left text.
                    m_intEndY = m_intTempY;
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                // Clearing the counter and first-print flag makes the next pass start a new
                // segment with the first-line indent.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }
        /// <summary>
        /// Right-eye "瞳孔" printer, which also closes the "瞳孔" frame.
        /// </summary>
        private class clsPrintPupilR : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            Pen m_Pen = new Pen(Color.Black);
            private int m_intTimes;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
            
                if (m_intTimes == 0)
                {
                    // Records the frame's top in the enclosing class's static field at the start
                    // of each segment.
                    clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY = p_intPosY;
                }
                else if (m_intTimes != 0 && (p_intPosY + 80) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    // When the page fills after at least one line, the frame for this page is
                    // closed first.
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    clsInPatientCaseHistory_EyeSZPrintTool.m_mthDrawRect("瞳孔", clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY,
                        p_intPosY, p_objGrp);
                    // Pushes past the page and clears the counter and m_intEndY so the next page
                    // starts a new frame.
                    p_intPosY += 500;
                    m_intTimes = 0;
                    m_intEndY = 0;
                    return;
                }
                if (m_objContent == null
                    || m_objContent.m_strPupilRAll == "")
                {
                    // An empty right text still moves down one row and draws the frame, reaching
                    // the left end Y if that is lower.
                    m_blnHaveMoreLine = false;
                    p_intPosY += 25;
                    p_intPosY = p_intPosY > m_intEndY ? p_intPosY : m_intEndY;
                    clsInPatientCaseHistory_EyeSZPrintTool.m_mthDrawRect("瞳孔", clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY,
                        p_intPosY, p_objGrp);
                    return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // One-time load for the pass; with marks on, modifying users are added
                        // under "瞳孔：".
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strPupilRAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strPupilRXML, this.m_dtmFirstPrintTime, m_objContent != null);
                        //加修改人信息
                        m_mthAddSign2("瞳孔：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strPupilRAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strPupilRXML);
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first line is indented by m_intRecBaseX inside the column at
                        // m_intCloin3X.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, clsInPatientCaseHistory_EyeSZPrintTool.m_intCloin3X + m_intRecBaseX, p_intPosY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, clsInPatientCaseHistory_EyeSZPrintTool.m_intCloin3X, p_intPosY + 2, p_objGrp);
                    }
                    // Advances the shared Y, so anything printed after this block starts below it.
                    p_intPosY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The frame's height follows the longer of the two eye texts, through the
                    // static m_intEndY.
                    p_intPosY = p_intPosY > clsInPatientCaseHistory_EyeSZPrintTool.m_intEndY ? p_intPosY : clsInPatientCaseHistory_EyeSZPrintTool.m_intEndY;
                    clsInPatientCaseHistory_EyeSZPrintTool.m_mthDrawRect("瞳孔", clsInPatientCaseHistory_EyeSZPrintTool.m_intStartY,
                        p_intPosY, p_objGrp);
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                // Resets for a new pass so the text reloads and the first line is indented again.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }
        #endregion

        #region//晶体
        /// <summary>
        /// Left-eye "晶体" printer with the same private-Y layout and page-break rules.
        /// </summary>
        private class clsPrintCrystalL : clsPrintInPatientCaseInfo
        {
            private clsPrintRichTextContext m_objPrintContext = new clsPrintRichTextContext(Color.Black, new Font("", 10f));
            private bool m_blnIsFirstPrint = true;
            System.Drawing.Font m_fotSmallFont = new System.Drawing.Font("SimSun", 12);
            Pen m_Pen = new Pen(Color.Black);
            private int m_intTimes;
            private int m_intTempY;
            public override void m_mthPrintNextLine(ref int p_intPosY, Graphics p_objGrp, Font p_fntNormalText)
            {
                //害怕后面出现左右眼不对应，左右最后一次坐标不同，先以左做html方法
                if (m_intTimes == 0)
                {
                    // Starts a segment from the caller's Y only when no "晶体" line has been drawn
                    // yet on this page.
                    m_intTempY = p_intPosY;
                }
                //第一次写一行都打不下，双方都不写
                if (m_intTimes == 0 && (m_intTempY + 80) > 1125)
                {
                    // A segment that cannot fit one line before 1125 draws nothing and jumps 500
                    // to force the next page.
                    p_intPosY += 500;//手动把打印推下去换页
                    m_blnHaveMoreLine = true;
                    return;
                }
                //非第一次写一行都打不下，左写右不写
                if (m_intTimes != 0 && (m_intTempY + 80) > 1125)
                {
                    m_blnHaveMoreLine = true;
                    // After the first line, overflow moves the rest of this column to the next
                    // page. The Y reached becomes the frame's lower bound.
                    m_intEndY = m_intTempY;
                    // The jump is measured from the left column's Y, replacing whatever p_intPosY
                    // held.
                    p_intPosY = m_intTempY + 500;
                    m_intTimes = 0;
                    return;
                }

                // Returns with no more lines when there is no content or the "晶体" left text is
                // empty.
                if (m_objContent == null
                    || m_objContent.m_strCrystalLAll == "")
                {
                    m_blnHaveMoreLine = false; return;
                }
                if (m_blnIsFirstPrint)
                {
                    if (m_blnIsPrintMark)
                    {
                        // Loaded once; with marks on, "晶体：" labels the added modifier entries.
                        m_objPrintContext.m_mthSetContextWithCorrectBefore(m_objContent == null ? "" : m_objContent.m_strCrystalLAll,
                        m_objContent == null ? "<root />" : m_objContent.m_strCrystalLXML, this.m_dtmFirstPrintTime, m_objContent != null);
                        //加修改人信息
                        m_mthAddSign2("晶体：", m_objPrintContext.m_ObjModifyUserArr);
                    }
                    else
                    {
                        m_objPrintContext.m_mthSetContextWithAllCorrect(m_objContent == null ? "" : m_objContent.m_strCrystalLAll,
                            m_objContent == null ? "<root />" : m_objContent.m_strCrystalLXML);
                    }
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    if (m_blnIsFirstPrint)
                    {
                        // The first line sits 30 units right of later lines and is narrowed by
                        // m_intRecBaseX.
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth - m_intRecBaseX, 140 + m_intRecBaseX, m_intTempY + 2, p_objGrp);
                        m_blnIsFirstPrint = false;
                    }
                    else
                    {
                        m_objPrintContext.m_mthPrintLine(m_intCloinWidth, m_intRecBaseX + 110, m_intTempY + 2, p_objGrp);
                    }
                    // Moves only the private Y, one 25-unit row.
                    m_intTempY += 25;
                    m_intTimes++;
                }
                if (m_objPrintContext.m_BlnHaveNextLine())
                {
                    m_blnHaveMoreLine = true;
                }
                else
                {
                    // The saved end Y lets the frame reach the bottom of the left text.
                    m_intEndY = m_intTempY;
                    m_blnHaveMoreLine = false;
                }
            }
            public override void m_mthReset()
            {
                // Rewinds and resets so the next pass reloads the text and re-reads p_intPosY.
                this.m_objPrintContext.m_mthRestartPrint();
                this.m_blnIsFirstPrint = true;
                this.m_blnHaveMoreLine = true;
                this.m_intTimes = 0;
            }
        }
        private partial class clsPrintCrystalR : clsPrintInPatientCaseInfo
        {
            /// <summary>
            /// Line counter for the right-eye "晶体" printer. Zero marks the start of a segment.
            /// </summary>
            private int m_intTimes;
        }
        #endregion
    }
}
