/*
 * Prints one laboratory report page by page into the current print page event, using a stage
 * number in m_intCurrentPrintType: 1 for result items, 2 for images, 3 for the summary, then 4 and
 * 5 as final stages. Result items fill the left half of the page first, then the right half, and
 * only then spill onto a new page. m_mthPrintPageEnd recomputes m_intEndY upward from the bottom
 * of the printable area, and the item method uses that value as its lower limit. The image method
 * starts drawing at m_intEndY and extends it. Each stage method sets HasMorePages and returns
 * without changing stage when its content does not fit, so the next page call resumes at the same
 * stage and index.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// Report layout that lays result items out in two side-by-side halves, with the patient header
    /// above them and a footer drawn upward from the page bottom.
    /// </summary>
    public class clsUnifyReportPrint_GXTL : clsPrintLisReportBase
    {
        /// <summary>
        /// Set when the current row would pass m_intEndY; in the same iteration it moves output to
        /// the right half and is cleared again.
        /// </summary>
        bool blnHasTwoPart = false;

        /// <summary>
        /// True once output has moved to the right half; the next overflow then ends the page
        /// instead of switching halves. Reset to false when that page break happens.
        /// </summary>
        public bool blnNextPage = false;

        /// <summary>
        /// 打印检验项目
        /// </summary>
        public override void m_mthPrintResultItem()
        {

            // Nothing to print without the result table; the stage stays unchanged.
            if (m_dtItemResult == null)
            {
                return;
            }
            // intColCount is taken from this incoming array's length before the array is replaced
            // by the fixed four-position layout below.
            if ((m_fltColumnArr == null) || (m_fltColumnArr.Length == 0))
            {
                return;
            }

            // The filter below refers to itemprint, so the column is added with default 0 whenever
            // the table lacks it.
            if (!m_dtItemResult.Columns.Contains("itemprint"))
            {
                DataColumn dtcPrintItem = new DataColumn("itemprint", typeof(int));
                dtcPrintItem.DefaultValue = 0;
                m_dtItemResult.Columns.Add(dtcPrintItem);
            }

            // Keeps only rows whose itemprint is 0 and whose resulttype_chr is not 3;
            // m_intCurrentItemIdx indexes this filtered view across pages.
            m_dtvItemResult.RowFilter = "itemprint = 0 and resulttype_chr <> 3";
            // One row per distinct apply_unit_id_chr among the filtered rows; the array below is
            // sized to that count.
            DataTable dtbUnitIDType = m_dtvItemResult.ToTable(true, new string[] { "apply_unit_id_chr" });
            DataTable[] dtbItemResult = new DataTable[dtbUnitIDType.Rows.Count];
            DataView dtvItemResult = null;
            dtvItemResult = m_dtvItemResult.ToTable().DefaultView;

            //列数
            int intColCount = m_fltColumnArr.Length;

            //画Header 分割线
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

            // fltStringHeight is used to move below the header row after the column titles are
            // drawn.
            float fltWidth = m_printMethodTool.m_fltGetStringWidth(m_strResult+"↑", m_fntItemTitle);
            float fltStringHeight = m_printMethodTool.m_fltGetStringHeight(m_strResult + "↑", m_fntItemTitle);
            float fltColumnWH = m_fltColumnArr[1];

            // Left-half column starts at fixed fractions of the print width. Example: start 20 and
            // width 700 give 20, 160, 235 and 291. The array is rebuilt on every call, so each
            // page begins in the left half.
            m_fltColumnArr = new float[]
            {
                m_intStartX, 
                m_intStartX + m_intPrintWidth * 0.2f,
                m_intStartX + m_intPrintWidth * 0.3f + 5,
                m_intStartX + m_intPrintWidth * 0.38f + 5
            };

            //序号列宽
            float fltNumWidth = m_printMethodTool.m_graphicsArg.MeasureString("10 ", m_fntItem).Width;

            //画每列header 同时分为二栏
            m_printMethodTool.m_mthDrawString("No.", m_fntItem, m_fltColumnArr[0], m_intCurrentY);

            // Second "No." heading for the right half, 5 units left of the page middle.
            m_printMethodTool.m_mthDrawString("No.", m_fntItem, m_intStartX + m_intPrintWidth * 0.5f - 5, m_intCurrentY);

            // The first title is shifted right by the width of "10 " so it lines up after the item
            // number that prefixes column 0 values.
            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[0], m_fntItemTitle, m_fltColumnArr[0] + fltNumWidth, m_intCurrentY);

            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[1], m_fntItemTitle, m_fltColumnArr[1], m_intCurrentY);

            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[2], m_fntItemTitle, m_fltColumnArr[2], m_intCurrentY);

            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[3], m_fntItemTitle, m_fltColumnArr[3], m_intCurrentY);

            // The right-half titles at 0.5, 0.73-5, 0.82 and 0.9 of the width match the right-half
            // column array built when output switches halves.
            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[0], m_fntItemTitle, m_intStartX + m_intPrintWidth * 0.5f + fltNumWidth, m_intCurrentY);

            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[1], m_fntItemTitle, m_intStartX + m_intPrintWidth * 0.73f - 5, m_intCurrentY);

            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[2], m_fntItemTitle, m_intStartX + m_intPrintWidth * 0.82f, m_intCurrentY);

            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[3], m_fntItemTitle, m_intStartX + m_intPrintWidth * 0.9f, m_intCurrentY);

            //二栏第一栏竖线
            m_printMethodTool.m_mthDrawLine(m_intStartX + m_intPrintWidth * 0.5f - 8, m_intCurrentY - 3, m_intStartX + m_intPrintWidth * 0.5f - 8, m_intEndY);

            //画Header 分割线
            m_intCurrentY += System.Convert.ToInt32(fltStringHeight);
            // Top of the item area just below the header; the right half restarts here.
            int intItemStartY = m_intCurrentY;

            // Closes the header band with a second horizontal line under the titles.
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

            fltStringHeight = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);

            //第一页为项目
            if (m_intCurrentPrintType == 1)
            {
                string strItemResult = "";
                string strAbnormalFlag = "";
                // Height of one text line in the item font; it is the minimum height of any row.
                int intCurrentHeight = System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
                int intMaxHeight = 0;

                dtvItemResult = null;

                //打印项目
                float fltPrintRangeX = m_intStartX + m_intPrintWidth * 0.5f - 8;

                //判断是否超过页面
                for (; m_intCurrentItemIdx < m_dtvItemResult.Count; m_intCurrentItemIdx++)
                {
                    // Row height and line count are reset for every item. Each of the four lists
                    // holds the wrapped lines for one column.
                    intMaxHeight = 0;
                    int intItemLine = 1;
                    List<string>[] strPrintItemInfoArr = new List<string>[4];

                    //求出行高
                    strItemResult = m_dtvItemResult[m_intCurrentItemIdx]["refrange_vchr"].ToString().Trim();
                    // The height of one line becomes the unit that is multiplied by the wrapped
                    // line count below.
                    intMaxHeight = System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("参考值", m_fntItem));

                    //得到该行要显示的值
                    for (int j = 0; j < intColCount; j++)
                    {
                        // Column 0 is prefixed with the running item number, padded to two
                        // characters plus a space: 7 becomes " 7 " and 10 becomes "10 ".
                        string strValue = "";
                        if (j == 0)
                        {
                            strValue = m_intItemPrintNO.ToString();
                            if (strValue.Length < 2)
                            {
                                strValue = strValue.PadLeft(2, ' ');
                            }
                            strValue += " ";
                        }

                        strValue += m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                        // The last column wraps to the distance from its start to fltPrintRangeX
                        // plus 5. Example: start 20 and width 700 give a range of 362, so column 3
                        // at 291 wraps at 76 units.
                        if (j == 3)
                        {
                            List<string> strLineStringArr;
                            m_printMethodTool.getLineString((int)(fltPrintRangeX - m_fltColumnArr[j] + 5), strValue, m_fntItem, out strLineStringArr);
                            // intItemLine keeps the largest wrapped line count across columns, so
                            // every column shares the same row height.
                            if (strLineStringArr.Count > intItemLine)
                                intItemLine = strLineStringArr.Count;
                            strPrintItemInfoArr[j] = strLineStringArr;
                        }
                        else if (j == 1)
                        {
                            // The result column wraps 5 units short of the next column's start.
                            List<string> strLineStringArr;
                            m_printMethodTool.getLineString((int)(m_fltColumnArr[j + 1] - 5 - m_fltColumnArr[j]), strValue, m_fntItem, out strLineStringArr);
                            if (strLineStringArr.Count > intItemLine)
                                intItemLine = strLineStringArr.Count;
                            strPrintItemInfoArr[j] = strLineStringArr;
                        }
                        else
                        {
                            List<string> strLineStringArr;
                            // The remaining columns wrap to the full gap up to the next column
                            // start.
                            m_printMethodTool.getLineString((int)(m_fltColumnArr[j + 1] - m_fltColumnArr[j]), strValue, m_fntItem, out strLineStringArr);
                            if (strLineStringArr.Count > intItemLine)
                                intItemLine = strLineStringArr.Count;
                            strPrintItemInfoArr[j] = strLineStringArr;
                        }

                    }

                    // The row height is the line count times the line unit, never less than one
                    // line. Example: 3 lines times 14 gives 42.
                    intMaxHeight = intItemLine * intMaxHeight;
                    if (intMaxHeight < intCurrentHeight)
                    {
                        intMaxHeight = intCurrentHeight;
                    }

                    //判断是否到页尾
                    if (m_intCurrentY + m_intItemSpace + intMaxHeight > m_intEndY)
                    {
                        // The row does not fit below the current Y in this half.
                        blnHasTwoPart = true;
                    }

                    // When the row does not fit and the right half is already in use, the page
                    // ends. The loop breaks before m_intCurrentItemIdx advances, so the same row
                    // starts the next page. The item number is also not consumed, because it only
                    // increments when a row is drawn.
                    if (m_intCurrentY + m_intItemSpace + intMaxHeight > m_intEndY && blnNextPage == true)
                    {
                        fltPrintRangeX = m_intStartX + m_intPrintWidth * 0.5f - 8;
                        m_intCurrentPrintType = 1;
                        m_printPageEventArgs.HasMorePages = true;
                        blnNextPage = false;
                        blnHasTwoPart = false;
                        break;
                    }

                    // Moves to the right half: column starts from the page middle, the wrap limit
                    // out to the right edge, and Y back to the top of the item area. The row is
                    // then drawn there.
                    if (blnHasTwoPart)
                    {
                        m_fltColumnArr = new float[]{
                            m_intStartX + m_intPrintWidth * 0.5f, 
                            m_intStartX + m_intPrintWidth * 0.73f,
                            m_intStartX + m_intPrintWidth * 0.82f + 5,
                            m_intStartX + m_intPrintWidth * 0.9f + 5};

                        fltPrintRangeX = m_intStartX + m_intPrintWidth;

                        m_intCurrentY = intItemStartY;
                        blnHasTwoPart = false;
                        blnNextPage = true;
                    }


                    // Gap before each row; it was included in the fit test above.
                    m_intCurrentY += m_intItemSpace;
                    for (int i = 0; i < intColCount; i++)
                    {
                        if (i == 1)
                        {
                            // The abnormal flag decides both the font and an arrow appended to the
                            // result.
                            strItemResult = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                            strAbnormalFlag =
                                m_dtvItemResult[m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();

                            float fltStrWidth = m_printMethodTool.m_fltGetStringWidth(strItemResult + " ↑", m_fntItem);
                            // The result is drawn at the column start itself, not at the 5-unit
                            // left shift the other columns use.
                            float fltMaxStrWidth = m_fltColumnArr[1];

                            if (string.IsNullOrEmpty(strAbnormalFlag))
                            {
                                // Each wrapped line is spaced by the row height divided by the
                                // line count, which is the line unit.
                                m_printMethodTool.DrawStrings(strPrintItemInfoArr[i], m_fntItem, fltMaxStrWidth,
                                                              m_intCurrentY, intMaxHeight/intItemLine);
                            }
                            else
                            {
                                // The flag appends an arrow to the last wrapped line: H adds one
                                // up arrow, L one down arrow, DH two up, DL two down. Any other
                                // non-empty flag adds a space. The result is then drawn in the
                                // abnormal font.
                                switch (strAbnormalFlag)
                                {
                                    case "H":
                                        strPrintItemInfoArr[i][strPrintItemInfoArr[i].Count - 1] += "↑";
                                        break;
                                    case "L":
                                        strPrintItemInfoArr[i][strPrintItemInfoArr[i].Count - 1] += "↓";
                                        break;
                                    case "DH":
                                        strPrintItemInfoArr[i][strPrintItemInfoArr[i].Count - 1] += "↑↑";
                                        break;
                                    case "DL":
                                        strPrintItemInfoArr[i][strPrintItemInfoArr[i].Count - 1] += "↓↓";
                                        break;
                                    default:
                                        strPrintItemInfoArr[i][strPrintItemInfoArr[i].Count - 1] += " ";
                                        break;
                                }


                                //输出项目结果
                                m_printMethodTool.DrawStrings(strPrintItemInfoArr[i], m_fntAbnormalItemResult,
                                                                  fltMaxStrWidth, m_intCurrentY,
                                                                  intMaxHeight/intItemLine);
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                // The printed number advances only here, so it counts rows that
                                // were actually drawn.
                                strItemResult = m_intItemPrintNO.ToString();
                                if (strItemResult.Length < 2)
                                {
                                    strItemResult = strItemResult.PadLeft(2, ' ');
                                }
                                strItemResult += " " +
                                                m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString()
                                                    .Trim();
                                m_intItemPrintNO++;
                                // The first wrapped line, which carries the number, is drawn at
                                // the column start minus 5.
                                m_printMethodTool.m_mthDrawString(strPrintItemInfoArr[i][0], m_fntItem,
                                                                  m_fltColumnArr[i] - 5, m_intCurrentY);
                                if (strPrintItemInfoArr[i].Count > 1)
                                {
                                    // Continuation lines are removed from the head of the list and
                                    // drawn one line lower, indented by the number width so they
                                    // align under the name.
                                    strPrintItemInfoArr[i].RemoveAt(0);
                                    m_printMethodTool.DrawStrings(strPrintItemInfoArr[i], m_fntItem,
                                                                  m_fltColumnArr[i] - 5 + fltNumWidth,
                                                                  (m_intCurrentY + intMaxHeight / intItemLine),
                                                                  intMaxHeight / intItemLine);
                                }
                            }
                            else
                            {
                                // The other columns draw all their wrapped lines at their start
                                // minus 5.
                                strItemResult = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString()
                                    .Trim();
                                m_printMethodTool.DrawStrings(strPrintItemInfoArr[i], m_fntItem, m_fltColumnArr[i] - 5,
                                                              m_intCurrentY, intMaxHeight / intItemLine);
                            }
                        }
                    }
                    // Advances by the whole row height so the next row begins below the tallest
                    // column.
                    m_intCurrentY += intMaxHeight;
                }


                // HasMorePages is only set on the page-break path. Otherwise every item is
                // printed: the stage moves to images, the shared index resets for the image list,
                // and all itemprint flags return to 0.
                if (!m_printPageEventArgs.HasMorePages)
                {
                    m_intCurrentPrintType = 2;
                    m_intCurrentItemIdx = 0;
                    for (int i = 0; i < m_dtItemResult.Rows.Count; i++)
                    {
                        m_dtItemResult.Rows[i]["itemprint"] = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 打印备注
        /// </summary>
        public override void m_mthPrintSummary()
        {
            // Both stages need the first base-info row; without it the stage does not change.
            if ((m_dtbBaseInfo != null) && (m_dtbBaseInfo.Rows.Count > 0))
            {
                // Summary runs only in stage 3. An empty summary skips drawing but still lets the
                // stage advance below.
                if (m_intCurrentPrintType == 3)
                {
                    string strSummary = (m_dtbBaseInfo.Rows[0]["summary_vchr"]).ToString().Trim();
                    if (!string.IsNullOrEmpty(strSummary))
                    {
                        string strXMLSummary = (m_dtbBaseInfo.Rows[0]["xml_summary_vchr"]).ToString().Trim();
                        // The summary text is indented by start plus 30 within the right half, and
                        // measured against half the width minus that indent. Example: start 20 and
                        // width 700 give an indent of 50 and a measuring width of 300.
                        int intTextBoxWdith = m_intStartX + 30;
                        int intStringHeight = 0;
                        {
                            SizeF szf = m_rectGetPrintStringRectangle(m_fntItemTitle, m_fntItem, strSummary,
                                                                      m_intPrintWidth/2 - intTextBoxWdith, m_intItemSpace,
                                                                      m_printPageEventArgs.Graphics);
                            intStringHeight = (int) szf.Height;
                            // If the measured block does not fit and has not been moved yet, the
                            // method flags it, asks for a new page and returns in stage 3. On the
                            // next page the flag is already set, so the block is drawn even if it
                            // is still too tall, and the page does not repeat forever.
                            if ((m_intCurrentY + intStringHeight) > m_intEndY && !m_blnBlockMoved)
                            {
                                m_blnBlockMoved = true;
                                m_printPageEventArgs.HasMorePages = true;
                                return;
                            }
                            m_blnBlockMoved = false;

                            // The summary title is drawn at the middle of the page, and the text
                            // starts one title height lower.
                            m_printMethodTool.m_mthDrawString(m_strSummary, m_fntItemTitle,
                                                              m_intStartX + m_intPrintWidth/2, m_intCurrentY);
                            m_intCurrentY += m_fntItemTitle.Height;
                            // The box height is the measured height minus the title line and the
                            // item space, so the measurement is taken to include both.
                            Rectangle rtg = new Rectangle(intTextBoxWdith + m_intPrintWidth/2, m_intCurrentY,
                                                          (int) szf.Width,
                                                          (int) (szf.Height - m_fntItemTitle.Height - m_intItemSpace));
                            clsPrintRichTextContext prtContext = new clsPrintRichTextContext(Color.Black, m_fntItem);
                            // Plain text and its XML form are both passed to the rich-text
                            // printer, which draws inside the box.
                            prtContext.m_mthPrintText(strSummary, strXMLSummary, m_fntItem, Color.Black, rtg,
                                                      m_printPageEventArgs.Graphics);
                            m_intCurrentY += rtg.Height + m_intItemSpace;
                        }

                    }

                    // In one call, when no new page was requested, the stage advances from 3 to 4
                    // and then to 5 in the block below.
                    if (!m_printPageEventArgs.HasMorePages)
                    {
                        m_intCurrentPrintType = 4;
                    }
                }

                if (m_intCurrentPrintType == 4)
                {
                    if (!m_printPageEventArgs.HasMorePages)
                    {
                        m_intCurrentPrintType = 5;
                    }
                }
            }
        }

        /// <summary>
        /// 打印检验图片
        /// </summary>
        public override void m_mthPrintImgItem()
        {
            // With no images the stage goes straight to 3, and the stage check below then returns.
            if ((m_lstPrintImage == null) || (m_lstPrintImage.Count <= 0))
            {
                m_intCurrentPrintType = 3;
            }

            // Images are drawn only in stage 2.
            if (m_intCurrentPrintType != 2)
            {
                return;
            }

            clsPrintImage pmgItem = null;

            int intCurrentX = m_intStartX;
            int intImgNameHeight = (int)m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem);
            int intMaxHeight = 0;
            // Images start at the current m_intEndY, and the limit is pushed 140 units lower for
            // them.
            m_intCurrentY = m_intEndY;
            m_intEndY += 140;

            for (; m_intCurrentItemIdx < m_lstPrintImage.Count; m_intCurrentItemIdx++)
            {
                // An image that would pass the limit is shrunk to the remaining height minus its
                // caption and 15 units, and its width is scaled by the same ratio. Example: limit
                // 1000, Y 860 and caption 14 give a height of 111; a 300-wide, 200-high image
                // becomes 166 wide. The list item keeps the smaller image and sizes.
                if ((m_intCurrentY + m_lstPrintImage[m_intCurrentItemIdx].m_intPrintHeight + intImgNameHeight) > m_intEndY)
                {
                    Image img = m_lstPrintImage[m_intCurrentItemIdx].m_img;
                    int intHeight = m_intEndY - intImgNameHeight - m_intCurrentY - 15;
                    int intWidth = (int)(((float)intHeight / m_lstPrintImage[m_intCurrentItemIdx].m_intPrintHeight) * m_lstPrintImage[m_intCurrentItemIdx].m_intPrintWidth);

                    // GetThumbnailImage requires an abort callback; this one never aborts.
                    m_lstPrintImage[m_intCurrentItemIdx].m_img = img.GetThumbnailImage(intWidth, intHeight,
                        delegate { return false; }, IntPtr.Zero);
                    m_lstPrintImage[m_intCurrentItemIdx].m_intPrintHeight = intHeight;
                    m_lstPrintImage[m_intCurrentItemIdx].m_intPrintWidth = intWidth;


                }

                pmgItem = m_lstPrintImage[m_intCurrentItemIdx];
                // The caption is drawn at the current position and the image just below it, offset
                // by the caption height.
                m_printMethodTool.m_mthDrawString(pmgItem.m_strImgName, m_fntItem, intCurrentX,
                                                  (float)m_intCurrentY, pmgItem.m_intPrintHeight);
                m_printPageEventArgs.Graphics.DrawImage(pmgItem.m_img, intCurrentX, m_intCurrentY + intImgNameHeight, pmgItem.m_intPrintWidth, pmgItem.m_intPrintHeight);

                // Tracks the tallest image in the current row so the next row clears it.
                if (pmgItem.m_intPrintHeight > intMaxHeight)
                {
                    intMaxHeight = pmgItem.m_intPrintHeight;
                }
                intCurrentX += pmgItem.m_intPrintWidth + m_intImgSpace;
                // When X reaches m_intPrintWidth, output wraps to a new row below the tallest
                // image, its caption and the spacing.
                if (intCurrentX >= m_intPrintWidth)
                {
                    m_intCurrentY = m_intCurrentY + intMaxHeight + intImgNameHeight + m_intImgSpace;
                    intCurrentX = m_intStartX;
                    intMaxHeight = 0;
                }

            }

            // Accounts for the last row, which is still partly filled.
            if (intCurrentX != m_intStartX)
            {
                m_intCurrentY += intMaxHeight + intImgNameHeight + m_intImgSpace;
            }
            // Moves to the summary stage and resets the shared index.
            if (!m_printPageEventArgs.HasMorePages)
            {
                m_intCurrentPrintType = 3;
                m_intCurrentItemIdx = 0;
            }
        }

        /// <summary>
        /// 打印检验基本信息
        /// </summary>
        public override void m_mthPrintBseInfo()
        {
            // The header needs both the base-info table and the report style.
            if ((m_dtbBaseInfo == null) || (m_objReportStyle == null))
            {
                return;
            }

            // Four header columns at 0, 28, 50 and 70 percent of the width. The fourth column's
            // fields are drawn 20 units further right.
            float intFirstX = m_intStartX;  //第一排X坐标
            float intSecondX = m_intPrintWidth * 0.28f; //第二排X坐标
            float intThirdX = m_intPrintWidth * 0.5f; //第三排X坐标
            float intForthX = m_intPrintWidth * 0.7f; //第四排X坐标
            string strText = "";

            //报告单标题
            m_printMethodTool.m_mthPrintTitle(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle, m_intCurrentY, m_intPrintWidth);
            // Moves below the report title plus the configured title gap.
            m_intCurrentY += System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle)) + m_intTitleSpace;

            /*******************************第一行开始*************************************/
            //Draw 姓名
            strText = m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
            // m_fntGetSpecialPrintFont picks the content font for each field by its column name,
            // choosing between the normal and the special element font.
            Font fltSpecialPrintFont = m_fntGetSpecialPrintFont("patient_name_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strPatientName, strText, intFirstX, m_intCurrentY);

            //Draw 病人号
            string strXXH = m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            string strInPatient = null;
            // patient_type_chr 2 shows the outpatient card number, 3 the physical-exam number, and
            // anything else the inpatient number. The label is stored in m_strInPatientNo.
            switch (strXXH)
            {
                case "2":
                    m_strInPatientNo = "门诊号:";
                    strInPatient = m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    fltSpecialPrintFont = m_fntGetSpecialPrintFont("patientcardid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                case "3":
                    m_strInPatientNo = "体检号:";
                    strInPatient = m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    fltSpecialPrintFont = m_fntGetSpecialPrintFont("pepatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                default:
                    m_strInPatientNo = "住院号:";
                    strInPatient = m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    fltSpecialPrintFont = m_fntGetSpecialPrintFont("inpatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
            }
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strInPatientNo, strInPatient, intSecondX, m_intCurrentY);

            //Draw 样本类型
            strText = m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();
            fltSpecialPrintFont = m_fntGetSpecialPrintFont("sample_type_desc_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strSampleType, strText, intThirdX, m_intCurrentY);

            //Draw 检验科室
            strText = m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
            fltSpecialPrintFont = m_fntGetSpecialPrintFont("app_dept_name", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strDepartment, strText, intForthX + 20, m_intCurrentY);

            // Every header row advances by the height of one title line.
            m_intCurrentY += System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));


            /*******************************第二行开始*************************************/
            //Draw 性别
            strText = m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
            fltSpecialPrintFont = m_fntGetSpecialPrintFont("sex_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strSex, strText, intFirstX, m_intCurrentY);

            //Draw 检验号
            strText = m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
            fltSpecialPrintFont = m_fntGetSpecialPrintFont("form_no_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strCheckNo, strText, intSecondX, m_intCurrentY);

            //Draw 申请者
            strText = m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
            fltSpecialPrintFont = m_fntGetSpecialPrintFont("applyer", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strApplyDoc, strText, intThirdX, m_intCurrentY);

            //Draw 开单日期
            strText = "";
            // If accept_dat does not parse, the date is printed as an empty string; valid dates
            // use yyyy-MM-dd HH:mm.
            try
            {
                strText = DateTime.Parse(m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
            }
            catch (Exception ex)
            {

            }
            fltSpecialPrintFont = m_fntGetSpecialPrintFont("accept_dat", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strCheckDate, strText, intForthX + 20, m_intCurrentY);

            m_intCurrentY += System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));
            /*******************************第三行开始*************************************/
            //Draw 年龄
            strText = m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();

            fltSpecialPrintFont = m_fntGetSpecialPrintFont("age_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strAge, strText, intFirstX, m_intCurrentY);

            //Draw 床位
            strText = m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
            fltSpecialPrintFont = m_fntGetSpecialPrintFont("bedno_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strBedNo, strText, intSecondX, m_intCurrentY);

            //Draw 标本状态
            strText = m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
            fltSpecialPrintFont = m_fntGetSpecialPrintFont("app_samplestatus", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strSampleStatus, strText, intThirdX, m_intCurrentY);

            //Draw 临床诊断
            strText = m_dtbBaseInfo.Rows[0]["diagnose_vchr"].ToString().Trim();
            fltSpecialPrintFont = m_fntGetSpecialPrintFont("diagnose_vchr", m_fntElment, m_fntSpecialElment);
            // Height of one header line; it is multiplied when the diagnosis wraps.
            int intStrHeight = System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));

            List<string> strLineStringArr;
            // Tests whether the label plus the diagnosis fits in the width from the fourth column
            // to the right edge, less 2.
            m_printMethodTool.getLineString((int)(m_intPrintWidth - intForthX - 2), m_strDiagnose + strText, m_fntElmentTitle, out strLineStringArr);
            // When it wraps, the label is drawn at the column start without the 20-unit shift. The
            // diagnosis alone is rewrapped into the width left after the label and drawn beside
            // it, and the row grows by its line count. Example: 3 lines of 16 give 48.
            if (strLineStringArr.Count > 1)
            {

                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strDiagnose, "", intForthX, m_intCurrentY);
                int intDiagnoseLen = System.Convert.ToInt32(m_printPageEventArgs.Graphics.MeasureString(m_strDiagnose, m_fntElmentTitle).Width);
                m_printMethodTool.getLineString((int)(m_intPrintWidth - intForthX - 2) - intDiagnoseLen, strText, m_fntElmentTitle, out strLineStringArr);
                m_printMethodTool.DrawStrings(strLineStringArr, fltSpecialPrintFont, intForthX + intDiagnoseLen, m_intCurrentY, intStrHeight);
                intStrHeight = intStrHeight * strLineStringArr.Count;
            }
            else
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fltSpecialPrintFont, m_strDiagnose, strText, intForthX + 20, m_intCurrentY);

            m_intCurrentY += intStrHeight;

            // One extra unit separates the header from the item area.
            m_intCurrentY += 1;
        }

        /// <summary>
        /// 打印页尾
        /// </summary>
        public override void m_mthPrintPageEnd()
        {
            // Without a base-info row no footer is drawn and m_intEndY keeps its earlier value.
            if ((m_dtbBaseInfo == null) || (m_dtbBaseInfo.Rows.Count <= 0))
            {
                return;
            }

            // m_intEndY restarts at the bottom of the printable area. Each footer line then moves
            // it upward, and its final value bounds the item area.
            m_intEndY = m_intStartY + m_intPrintHeight;
            DataRow dtrBase = m_dtbBaseInfo.Rows[0];
            string strText = "";
            float intCol1 = m_intStartX;
            // Second footer column at 70 percent of the print width.
            float intCol2 = m_intPrintWidth * 2.1f / 3f;

            //特定医院的附加提示
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0001117")
            {
                // An extra notice line at the very bottom, printed only when the global ID equals
                // this fixed value.
                m_intEndY -= System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strNotice2, m_fntElmentTitle));
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, "", m_strNotice2, intCol1, m_intEndY);
            }

            //提示
            m_intEndY -= System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strNotice, m_fntElmentTitle));
            // General notice line, placed above any extra notice.
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, "", m_strNotice, intCol1, m_intEndY);

            // On the same line, a confirmer signature label appears when the style flag is "1";
            // otherwise app_summary is shown as a remark.
            if (m_objReportStyle.m_strIsPrintConfirmerSign == "1")
            {
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, "审核者签名:", "", intCol2, m_intEndY);
            }
            else
            {
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, "备注:", (dtrBase["app_summary"]).ToString().Trim(), intCol2 - 20, m_intEndY);
            }

            float fltDateCol = m_intStartX;
            // Date, tester and confirmer share one line at 0, 46.7 and 70 percent of the width; at
            // width 700 that is 0, 326.67 and 490.
            float intCol3 = m_intPrintWidth * 1.4f / 3f;
            float intCol4 = m_intPrintWidth * 2.1f / 3f;

            //打印报告日期、检验者、审核者
            m_intEndY -= System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strReportDate, m_fntElmentTitle));
            //Draw 报告日期
            try
            {
                // If confirm_dat is null or does not parse, the conversion throws and the date
                // prints as an empty string.
                strText = System.Convert.ToDateTime(dtrBase["confirm_dat"].ToString()).ToString("yyyy-MM-dd HH:mm");
            }
            catch
            {
                strText = "";
            }
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strReportDate, strText, fltDateCol, m_intEndY);

            //Draw 检验者
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strCheckDoc, dtrBase["reportor"].ToString().Trim(), intCol3, m_intEndY);

            //Draw 审核者
            if (!(dtrBase["changename"] == DBNull.Value))
            {
                // A non-null changename is shown as the confirmer in place of the signature or the
                // confirmer column.
                m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strConfirmEmp, dtrBase["changename"].ToString().Trim(), intCol4, m_intEndY);
            }
            else
            {
                #region  手工签名
                // Without a stored signature the confirmer's name is printed as text.
                if (dtrBase["sign_grp"] == DBNull.Value)
                {
                    m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, m_fntElment, m_strConfirmEmp, dtrBase["confirmer"].ToString().Trim(), intCol4, m_intEndY);
                }
                else
                {
                    // The stored signature bytes are decoded into an image through a memory stream
                    // and drawn after the confirmer label.
                    byte[] bytePic = (byte[])dtrBase["sign_grp"];
                    System.IO.MemoryStream ms = new System.IO.MemoryStream(bytePic);
                    Image img = Image.FromStream(ms);

                    m_printMethodTool.m_mthDrawTextAndImage(m_fntElmentTitle, m_fntElment, m_strConfirmEmp, img, intCol4, m_intEndY);
                }
                #endregion
            }

            m_intEndY -= 2;
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intEndY, m_intStartX + m_intPrintWidth, m_intEndY);
            m_intEndY -= 125;
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intEndY, m_intStartX + m_intPrintWidth, m_intEndY);
        }
    }
}
