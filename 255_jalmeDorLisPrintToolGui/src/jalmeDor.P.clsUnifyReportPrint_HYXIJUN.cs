/*
 * Prints a microbiology-style lab report page by page through the clsPrintLisReportBase print
 * loop. For each result_few group it draws a culture result line, an identification result line
 * and a four-column antibiotic table (antibiotic, sensitivity, MIC). Progress between pages lives
 * in shared state: m_intCurrentPrintType (1 for items, 3 for the comment, 4 for the annotation,
 * ending at 5), an itemprint column that flags rows already drawn, and blnHasTwoPart, which
 * m_mthSetPrintColumnInfo reads to choose a narrow left-half layout. Each call to
 * m_mthPrintResultItem draws at most one group and requests a new page while more groups remain.
 * m_mthPrintSummary then fills the space reserved at the bottom with the comment box and the
 * rich-text annotation.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Control;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    public class clsUnifyReportPrint_HYXIJUN : clsPrintLisReportBase
    {
        #region 构造对象
        public clsUnifyReportPrint_HYXIJUN()
            : base() { }
        #endregion

        #region 打印项目部分
        /// <summary>
        /// 打印项目部分
        /// </summary>
        public override void m_mthPrintResultItem()
        {
            // Nothing is drawn and the state is left unchanged when the results or the column
            // positions are missing.
            if (m_dtItemResult == null) return;
            if (m_fltColumnArr == null || m_fltColumnArr.Length == 0) return;
            //创建打印项目信息，存储已打印过的项目，为适应资料库结果排序的功能

            if (!m_dtItemResult.Columns.Contains("itemprint"))
            {
                // itemprint is 0 for unprinted rows and is set to 1 as each row is drawn. The
                // column is added only once and persists between pages, so later calls skip rows
                // already on paper.
                DataColumn columnAdd = new DataColumn("itemprint", typeof(Int32));
                columnAdd.DefaultValue = 0;
                m_dtItemResult.Columns.Add(columnAdd);
            }

            // The view is live, so setting itemprint to 1 drops that row from m_dtvItemResult
            // immediately. That is why each marking loop below breaks right after its first match.
            // Rows with resulttype_chr 3 are never printed here.
            m_dtvItemResult.RowFilter = "itemprint = 0 and resulttype_chr <> 3";

            // Distinct result_few values define the groups. For example, values A, A, B give two
            // groups, one with two rows and one with one row.
            DataTable dtResultTemp = m_dtvItemResult.ToTable(true, new string[] { "result_few" });
            DataTable[] results = new DataTable[dtResultTemp.Rows.Count];
            string strResultFew = null;
            DataView dvTemp = null;
            string strCheckItemID = null;
            string strPreCheckItemID = null;
            int index = 0;
            for (int i = 0; i < results.Length; i++)
            {
                strResultFew = dtResultTemp.Rows[i]["result_few"].ToString().Trim();
                // ToTable copies the rows, so each group table is detached: drawing reads the
                // copies while printed flags are written back to m_dtvItemResult. TRIM and ISNULL
                // let a null result_few match a blank one, and single quotes are doubled inside
                // the filter literal.
                dvTemp = m_dtvItemResult.ToTable().DefaultView;
                dvTemp.RowFilter = "TRIM(ISNULL(result_few,''))='" + strResultFew.Replace("'", "''") + "' and itemprint = 0";
                results[i] = dvTemp.ToTable();
            }


            //以检验项目分类进行打印
            for (int i = 0; i < results.Length; i++)
            {
                m_printMethodTool.m_mthDrawLine(
                        m_intStartX, m_intCurrentY, m_intStartX + m_intPrintWidth, m_intCurrentY);
                m_intCurrentY += 1;
                dvTemp = results[i].DefaultView;
                strCheckItemID = dvTemp[0]["result_few"].ToString().Trim();

                //由于底部可能信息较多，所以先计算底部信息，以确定上面能打印的信息
                string strSummary1 = m_dtbBaseInfo.Rows[0]["summary_vchr"].ToString().Trim();
                // Space for the comment box is reserved before drawing: the measured text height
                // plus 5, or 41 ((15+5)*2+1) when the summary is empty. m_mthPrintSummary uses the
                // same sizes and starts its box at the lowered m_intEndY.
                int intSummaryHeight1 = 0;
                if (!string.IsNullOrEmpty(strSummary1))
                {
                    intSummaryHeight1 = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                        strSummary1, m_fntItem)) + 5;
                }
                else
                {
                    intSummaryHeight1 = (15 + 5) * 2 + 1;
                }
                m_intEndY -= intSummaryHeight1;

                //初始化要鉴定结果、培养结果信息
                string strIdentifyResult = null;
                dvTemp = results[i].DefaultView;
                // The asterisk is part of the item name, because = in a RowFilter does no wildcard
                // matching.
                dvTemp.RowFilter = "check_item_name_vchr='鉴定结果*'";
                string strIdentifyName = null;
                string strCheckIdetifyID = null;
                // When no identification row exists, the name, result and id all stay null. A null
                // id never equals a row's trimmed text, so no row is flagged for it later.
                if (dvTemp != null && dvTemp.Count > 0)
                {
                    strIdentifyResult = dvTemp[0]["result_vchr"].ToString().Trim();
                    strIdentifyName = "鉴定结果:";
                    strCheckIdetifyID = dvTemp[0]["check_item_id_chr"].ToString().Trim();
                }
                dvTemp = results[i].DefaultView;
                dvTemp.RowFilter = "check_item_name_vchr<>'鉴定结果*'";

                string strCultureResult = null;
                dvTemp = results[i].DefaultView;
                dvTemp.RowFilter = "check_item_name_vchr='培养结果'";
                string strCultureName = null;
                string strCheckCultureID = null;
                if (dvTemp != null && dvTemp.Count > 0)
                {
                    strCultureResult = dvTemp[0]["result_vchr"].ToString().Trim();
                    strCultureName = "培养结果:";
                    strCheckCultureID = dvTemp[0]["check_item_id_chr"].ToString().Trim();
                }
                dvTemp = results[i].DefaultView;
                // This last filter leaves only the antibiotic rows that make up the table.
                dvTemp.RowFilter = "check_item_name_vchr<>'培养结果' and check_item_name_vchr<>'鉴定结果*'";

                //在situation的基础上判断是否需要启用备用纸
                int intItemHeight = this.m_intCalcPrintHeight(dvTemp)
                    + Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strCultureName, m_fntSpecialElment))
                    + Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strIdentifyName, m_fntSpecialElment))
                    + 1 + Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("抗生素", m_fntItemTitle));
                // The estimate covers the table rows, both special lines, one unit and the header.
                // If it runs past the reserved bottom, blnHasTwoPart makes m_mthSetPrintColumnInfo
                // use the narrow left-half columns. The flag is then cleared so the row loop's own
                // overflow check starts from false.
                if (m_intCurrentY + intItemHeight > m_intEndY)
                {
                    blnHasTwoPart = true;
                }
                m_mthSetPrintColumnInfo(m_objReportStyle);
                blnHasTwoPart = false;


                //设置项目各列信息
                int intColsLen = m_fltColumnArr.Length;
                float fltHeight = 0;

                // With no antibiotic rows, only the header is drawn, and the culture and
                // identification results are placed in the middle of the remaining space.
                if (dvTemp.Count == 0)// 如果只有鉴定结果，或者 只有培养结果
                {
                    /*--------------------------------
                     * 此处是 项目结果信息为空的时候--则表示只有 鉴定结果，或者 只有培养结果
                     * 屏蔽下半部，只显示 标题内容栏
                     * +
                     * 加了一个： 只显示 培养结果或者 鉴定结果
                     * --------------------------------*/
                    for (int j = 0; j < intColsLen; j++)
                    {
                        m_printMethodTool.m_mthDrawString(
                              m_strColTitleNameArr[j],
                              m_fntItemTitle,
                              m_fltColumnArr[j], m_intCurrentY);
                    }
                    fltHeight = m_printMethodTool.m_fltGetStringHeight(
                                m_strColTitleNameArr[1], m_fntItemTitle);
                    m_intCurrentY += Convert.ToInt32(fltHeight);
                    m_printMethodTool.m_mthDrawLine(
                            m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
                    /*--------------------------------
                     * 在位置屏蔽掉了 下半部分，接着从此打印鉴定结果 或者 培养结果的位置
                     * --------------------------------*/
                    string s1 = strIdentifyName + strIdentifyResult;
                    int width1 = Convert.ToInt32(m_printMethodTool.m_fltGetStringWidth(
                                    s1, m_fntSpecialElment));
                    // x1 centres on half the print width using only the identification text width,
                    // without adding m_intStartX. For example, a width of 700 and a text width of
                    // 201 give 350 - 100 = 250. y1 is the midpoint between the header and the
                    // reserved bottom.
                    int x1 = this.m_intPrintWidth / 2 - width1 / 2;
                    int y1 = (m_intEndY - m_intCurrentY) / 2 + m_intCurrentY;
                    // The culture line goes at y1 and the identification line one text height
                    // below it. Both source rows are then flagged as printed.
                    m_printMethodTool.m_mthDrawTextAndContent(
                        m_fntSpecialElment, m_fntSpecialElment, strCultureName, strCultureResult, x1, y1);
                    y1 += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(s1, m_fntSpecialElment));
                    m_printMethodTool.m_mthDrawTextAndContent(
                        m_fntSpecialElment, m_fntSpecialElment, strIdentifyName, strIdentifyResult, x1, y1);
                    m_mthMarkItemPrinted(strCheckCultureID, strCheckItemID);
                    m_mthMarkItemPrinted(strCheckIdetifyID, strCheckItemID);
                    // The state moves to 2 only when no new page was requested, and
                    // m_intCurrentItemIdx restarts at 0 for the next stage.
                    if (m_intCurrentPrintType == 1 && !m_printPageEventArgs.HasMorePages)
                    {
                        m_intCurrentPrintType = 2;
                        m_intCurrentItemIdx = 0;
                    }

                }
                else //正常情况下     ，处理 项目结果信息不为空的时候
                {
                    // The culture and identification results each take one line above the table.
                    // Each source row is flagged as printed right after its line is drawn.
                    m_printMethodTool.m_mthDrawTextAndContent(m_fntSpecialElment, m_fntSpecialElment
                    , strCultureName, strCultureResult, m_intStartX, m_intCurrentY);
                    m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strCultureName, m_fntSpecialElment));
                    for (int count = 0; count < m_dtvItemResult.Count; count++)
                    {
                        if (m_dtvItemResult[count]["check_item_id_chr"].ToString().Trim()
                            == strCheckCultureID
                            && strCheckItemID == m_dtvItemResult[count]["result_few"].ToString().Trim())
                        {
                            //跳出循环，并记录循环下标值
                            index = count;
                            m_dtvItemResult[index]["itemprint"] = 1;
                            break;
                        }
                    }
                    m_printMethodTool.m_mthDrawTextAndContent(m_fntSpecialElment, m_fntSpecialElment,
                        strIdentifyName, strIdentifyResult, m_intStartX, m_intCurrentY);
                    m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strIdentifyName, m_fntSpecialElment));
                    for (int count = 0; count < m_dtvItemResult.Count; count++)
                    {
                        if (m_dtvItemResult[count]["check_item_id_chr"].ToString().Trim()
                            == strCheckIdetifyID && strCheckItemID ==
                            m_dtvItemResult[count]["result_few"].ToString().Trim())
                        {
                            //跳出循环，并记录循环下标值
                            index = count;
                            m_dtvItemResult[index]["itemprint"] = 1;
                            break;
                        }
                    }
                    m_intCurrentY += 1;
                    m_printMethodTool.m_mthDrawLine(
                        m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
                    // initY is where right-column rows start if the table overflows. It is taken
                    // before the header so that the right-hand header lines up with the left one.
                    int initY = m_intCurrentY + m_intItemSpace;
                    for (int j = 0; j < intColsLen; j++)
                    {
                        m_printMethodTool.m_mthDrawString(
                              m_strColTitleNameArr[j],
                              m_fntItemTitle,
                              m_fltColumnArr[j], m_intCurrentY);
                    }
                    fltHeight = m_printMethodTool.m_fltGetStringHeight(
                                m_strColTitleNameArr[1], m_fntItemTitle);
                    m_intCurrentY += Convert.ToInt32(fltHeight);
                    m_printMethodTool.m_mthDrawLine(
                            m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);
                    // Outside state 1, only the headers are drawn and no rows follow.
                    if (m_intCurrentPrintType != 1) { return; };

                    //解决翻页失败问题
                    string strResult = "";
                    strIdentifyResult = "";
                    int intHeightTemp = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                            "测试", m_fntItem));
                    int intOneLineHeight;
                    bool blnInRightColumn = false;
                    // The row loop always restarts at 0. Rows printed on an earlier page are
                    // already missing from dvTemp, because the groups were rebuilt from itemprint
                    // = 0.
                    for (m_intCurrentItemIdx = 0;
                        m_intCurrentItemIdx < dvTemp.Count;
                        m_intCurrentItemIdx++)
                    {

                        if (dvTemp[m_intCurrentItemIdx]["check_item_name_vchr"].ToString().Trim() == "鉴定结果*" ||
                            dvTemp[m_intCurrentItemIdx]["check_item_name_vchr"].ToString().Trim() == "培养结果")
                        {
                            continue;
                        }
                        // Row height is the result text height, raised to at least one line of the
                        // item font as measured on a sample string.
                        intOneLineHeight = 0;
                        strPreCheckItemID = dvTemp[m_intCurrentItemIdx]["check_item_id_chr"].ToString().Trim();
                        strResult = dvTemp[m_intCurrentItemIdx]["result_vchr"].ToString().Trim();
                        if (!string.IsNullOrEmpty(strResult))
                        {
                            intOneLineHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                                strResult, m_fntItem));
                        }
                        if (intOneLineHeight < intHeightTemp)
                        {
                            intOneLineHeight = intHeightTemp;
                        }

                        //第11步：在判断替换纸
                        if (m_intCurrentY + m_intItemSpace + intOneLineHeight > m_intEndY)
                        {
                            if (blnInRightColumn)
                            {
                                m_printPageEventArgs.HasMorePages = true;
                                break;
                            }
                            blnHasTwoPart = true;
                        }

                        //在此分析是否替换打印样式
                        if (blnHasTwoPart)
                        {
                            // Right-column positions sit at 53%, 68%, 85% and 95% of the width.
                            // With a start of 0 and a width of 1000 they are 530, 680, 850 and
                            // 950, and the result width is (850-680)*0.9 = 153.
                            m_fltColumnArr = new float[4];// ;
                            m_fltColumnArr[0] = m_intStartX + m_intPrintWidth * 0.53f;            //项目
                            m_fltColumnArr[1] = m_intStartX + m_intPrintWidth * 0.68f;            //耐药
                            m_fltColumnArr[2] = m_intStartX + m_intPrintWidth * 0.85f;            //敏感
                            m_fltColumnArr[3] = m_intStartX + m_intPrintWidth * 0.95f;            //MIC
                            this.m_fltResultPrintWidth = (m_fltColumnArr[2] - m_fltColumnArr[1]) * 0.9f;

                            // Y returns to initY, level with the left-hand header, and the header
                            // is drawn again at the new positions.
                            m_intCurrentY = initY;
                            for (int j = 0; j < intColsLen; j++)
                            {
                                m_printMethodTool.m_mthDrawString(
                                        this.m_strColTitleNameArr[j],
                                        m_fntItemTitle,
                                        m_fltColumnArr[j], m_intCurrentY);
                            }
                            fltHeight = m_printMethodTool.m_fltGetStringHeight(
                                        m_strColTitleNameArr[1], m_fntItemTitle);
                            // Clearing the flag lets the following rows continue in the right
                            // column without redrawing headers; a row that overflows the right
                            // column continues on the next page.
                            m_intCurrentY += Convert.ToInt32(fltHeight);
                             //改变 blnHasTwoPart  一次打印走先走，显示的现象
                            blnHasTwoPart = false;
                            blnInRightColumn = true;
                        }
                        m_intCurrentY += m_intItemSpace;
                        // Each of the four columns draws the field named at the same index in
                        // m_strColNameArr.
                        for (int j = 0; j < intColsLen; j++)
                        {
                            strResult = dvTemp[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                            m_printMethodTool.m_mthDrawString(
                                    strResult, m_fntItem,
                                    m_fltColumnArr[j], m_intCurrentY);
                        }

                        // The row is flagged only after it is drawn, so a row cut off by a page
                        // break stays unprinted and is picked up again on the next call.
                        for (int count = 0; count < m_dtvItemResult.Count; count++)
                        {
                            if (m_dtvItemResult[count]["check_item_id_chr"].ToString().Trim()
                                == strPreCheckItemID && strCheckItemID ==
                                m_dtvItemResult[count]["result_few"].ToString().Trim())
                            {
                                //跳出循环，并记录循环下标值
                                index = count;
                                m_dtvItemResult[index]["itemprint"] = 1;
                                break;
                            }
                        }
                        m_intCurrentY += intOneLineHeight;
                    }
                    // When the rows finished without a page break, the items stage ends.
                    if (!m_printPageEventArgs.HasMorePages)//如果在所有项目打印完了后，再换纸打印
                    {
                        m_intCurrentPrintType = 2;
                        m_intCurrentItemIdx = 0;
                    }
                }
                // With more than one unprinted group, each group gets its own page: a break is
                // forced and the state stays 1, so the next call prints the next group. For
                // example, three groups print on three pages, and the third call sees one group
                // and does not force a break.
                if (results.Length > 1)
                {
                    m_printPageEventArgs.HasMorePages = true;
                    m_intCurrentPrintType = 1;
                    break;
                }
            }
        }

        #endregion

        #region 打印细菌部分
        /// <summary>
        /// Set only by overflow checks. It is read by m_mthSetPrintColumnInfo and decides when the
        /// row loop switches to the right column.
        /// </summary>
        bool blnHasTwoPart = false;

        /// <summary>
        /// Flags the first row in the live view whose check_item_id_chr and result_few match. The
        /// loop stops there because the flagged row leaves the filtered view, and a null id matches
        /// nothing.
        /// </summary>
        private void m_mthMarkItemPrinted(string p_strCheckItemID, string p_strResultFew)
        {
            for (int count = 0; count < m_dtvItemResult.Count; count++)
            {
                if (m_dtvItemResult[count]["check_item_id_chr"].ToString().Trim() == p_strCheckItemID
                    && p_strResultFew == m_dtvItemResult[count]["result_few"].ToString().Trim())
                {
                    m_dtvItemResult[count]["itemprint"] = 1;
                    break;
                }
            }
        }
        #endregion

        #region 打印备注部分
        /// <summary>
        /// 打印备注部分
        /// </summary>
        public override void m_mthPrintSummary()
        {
            // Needs at least one base-info row. With none, neither stage runs and the state does
            // not advance.
            if (m_dtbBaseInfo == null || !(m_dtbBaseInfo.Rows.Count > 0)) return;

            //----------------------------------------------------------------
            //第9步:打印 评语
            if (m_intCurrentPrintType == 3)
            {
                string strSummary = m_dtbBaseInfo.Rows[0]["summary_vchr"].ToString().Trim();
                int intSummaryHeight = 0;
                if (!string.IsNullOrEmpty(strSummary))
                {
                    intSummaryHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                        strSummary, m_fntItem)) + 5;
                }
                else
                {
                    intSummaryHeight = (15 + 5) * 2 + 1;
                }


                // The box starts at m_intEndY, which m_mthPrintResultItem lowered by this same
                // height, so the box fills the reserved space.
                m_intCurrentY = m_intEndY;
                m_printMethodTool.m_mthDrawLine(//评语:打印下划线
                           m_intStartX,
                           m_intCurrentY,
                           m_intStartX + m_intPrintWidth,
                           m_intCurrentY);
                m_printMethodTool.m_mthDrawLine(//评语:打印上线左
                           m_intStartX,
                           m_intCurrentY,
                           m_intStartX,
                           m_intCurrentY + intSummaryHeight);

                m_printMethodTool.m_mthDrawLine(//评语:打印上线右
                    m_intStartX,
                    m_intCurrentY + intSummaryHeight,
                    m_intStartX + m_intPrintWidth,
                    m_intCurrentY + intSummaryHeight);

                m_printMethodTool.m_mthDrawLine(//评语:打印左竖右
                        m_intStartX,
                        m_intCurrentY,
                        m_intStartX,
                        m_intCurrentY + intSummaryHeight);
                m_printMethodTool.m_mthDrawLine(//评语:打印右竖右
                        m_intPrintWidth + m_intStartX,
                        m_intCurrentY,
                        m_intStartX + m_intPrintWidth,
                        m_intCurrentY + intSummaryHeight);
                // A vertical rule 20 units in marks off a narrow label column where 评 and 语 are
                // stacked. The summary text starts just to the right of it.
                m_printMethodTool.m_mthDrawLine(//评语:打印中竖右
                        m_intStartX + 20,
                        m_intCurrentY,
                        m_intStartX + 20,
                        m_intCurrentY + intSummaryHeight);

                m_printMethodTool.m_mthDrawString("评",
                    m_fntItem,
                    m_intStartX,
                    m_intCurrentY + 2);
                m_printMethodTool.m_mthDrawString("语",
                    m_fntItem,
                    m_intStartX,
                    (m_intCurrentY + Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                    "评", m_fntItem)) + 5));
                if (!string.IsNullOrEmpty(strSummary))
                {
                    string strSumxml = m_dtbBaseInfo.Rows[0]["xml_summary_vchr"].ToString().Trim();
                    int intXLocaltion = m_intStartX + 20;
                    m_printMethodTool.m_mthDrawString(
                        strSummary, m_fntItem,
                        intXLocaltion, m_intCurrentY + 3);
                }
                // Moving to state 4 within the same call lets the annotation follow on this page.
                if (!m_printPageEventArgs.HasMorePages)
                {
                    m_intCurrentPrintType = 4;
                }

                m_intCurrentY += intSummaryHeight;
            }



            //------------------------------------------------------------------------
            //第11步:打印 备注
            if (m_intCurrentPrintType == 4)
            {
                string strAnnotation = m_dtbBaseInfo.Rows[0]["annotation_vchr"].ToString().Trim();
                if (!string.IsNullOrEmpty(strAnnotation))
                {
                    //第11.1步:计算备注的长度和宽度
                    
                    string strAnnotationXml = m_dtbBaseInfo.Rows[0]["xml_annotation_vchr"].ToString().Trim();
                    // The annotation content is indented 40 units and measured against the print
                    // width minus that indent.
                    int intXLocaltion = m_intStartX + 40;

                    int intAnnotationHeight = 0;
                    SizeF size = m_rectGetPrintStringRectangle(
                        m_fntItemTitle, m_fntItem,
                        strAnnotation,
                        m_intPrintWidth - intXLocaltion,
                        m_intItemSpace, m_printPageEventArgs.Graphics);
                    intAnnotationHeight = (int)size.Height;
                    //第11.2:判断剩下空间是否能打印下
                    if (m_intCurrentY + intAnnotationHeight > m_intEndY && !m_blnBlockMoved)
                    {
                        m_blnBlockMoved = true;
                        m_printPageEventArgs.HasMorePages = true;
                        return;
                    }
                    m_blnBlockMoved = false;
                    //第11.3.1:打印标题
                    m_printMethodTool.m_mthDrawString(m_strAnnotation,
                        m_fntItemTitle, m_intStartX, m_intCurrentY);
                    m_intCurrentY += m_fntItemTitle.Height;
                    //第11.3.2:打印内容
                    Rectangle rectTemp = new Rectangle(intXLocaltion, m_intCurrentY,
                        (int)size.Width, (int)(size.Height - m_fntItemTitle.Height - m_intItemSpace));

                    // The content rectangle is the measured size reduced by the title height and
                    // one item space, and it is drawn as rich text from the plain and XML
                    // annotation fields.
                    clsPrintRichTextContext printTextHelper =
                            new clsPrintRichTextContext(Color.Black, m_fntItem);
                    printTextHelper.m_mthPrintText(strAnnotation, strAnnotationXml,
                        m_fntItem, Color.Black,
                        rectTemp, m_printPageEventArgs.Graphics);

                    //第11.4.修改当前 的值
                    m_intCurrentY += rectTemp.Height + m_intItemSpace;
                }
                // State 5 is reached whether or not an annotation exists, unless a page break was
                // requested.
                if (!m_printPageEventArgs.HasMorePages)
                {
                    m_intCurrentPrintType = 5;
                }
            }
        }
        #endregion

        #region 重新指定打印项部分

        public override void m_mthSetPrintColumnInfo(
            clsLisReportGroupInfo_VO p_objReportStyle)
        {
            // Without a style object, the column arrays keep their current values.
            if (p_objReportStyle == null) return;

            // The two-part layout squeezes the table into the left 45%. With a start of 0 and a
            // width of 1000, the columns are 0, 150, 350 and 450, and the result width is
            // (350-150)*0.9 = 180. The normal layout gives 0, 150, 450 and 680, with a result
            // width of 270.
            if (blnHasTwoPart)
            {
                m_fltColumnArr = new float[4];// ;
                m_fltColumnArr[0] = m_intStartX;            
                m_fltColumnArr[1] = m_intStartX + m_intPrintWidth * 0.15f;       
                m_fltColumnArr[2] = m_intStartX + m_intPrintWidth * 0.35f;            
                m_fltColumnArr[3] = m_intStartX + m_intPrintWidth * 0.45f;          
            }
            else
            {
                m_fltColumnArr = new float[4];// ;
                m_fltColumnArr[0] = m_intStartX;                //项目
                m_fltColumnArr[1] = m_intStartX + m_intPrintWidth * 0.15f;            //项目
                m_fltColumnArr[2] = m_intStartX + m_intPrintWidth * 0.45f;            //耐药
                m_fltColumnArr[3] = m_intStartX + m_intPrintWidth * 0.68f;            //敏感

            }
            // Titles and field names pair by index with the four positions, and the empty first
            // title sits above the English short name.
            m_strColTitleNameArr = new string[] { "", "抗生素", "敏感性", "MIC" };
            m_strColNameArr = new string[] { 
                  "check_item_english_name_vchr",    //	1 检验项目（英文简称)
				  "check_item_name_vchr",            //	2 检验项目（中文名称，经他名称）
				  "result_vchr",                     //	3 检验结果
				  "result2_vchr"};                   //	4 检验结果
            m_fltResultPrintWidth = (m_fltColumnArr[2] - m_fltColumnArr[1]) * 0.9f;
        }
        #endregion

       
        
        #region 计算高度
        /// <summary>
        /// Estimated table height: the sum of the result text heights, each at least one line of
        /// the item font, plus the item space drawn before each row. For example, three rows of 14
        /// with spacing 4 give 42 + 12 = 54. An empty or null view gives 0.
        /// </summary>
        private int m_intCalcPrintHeight(DataView p_dvTemp)
        {
            if (p_dvTemp == null || !(p_dvTemp.Count > 0))
            {
                return 0;
            }
            int rowCount = p_dvTemp.Count;
            int height = 0;
            int intOneLineHeight = 0;
            DataRowView drvTemp = null;
            string strResult = null;
            int intHeightTemp = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                "测试", m_fntItem));
            for (int i = 0; i < p_dvTemp.Count; i++)
            {
                drvTemp = p_dvTemp[i];
                strResult = drvTemp["result_vchr"].ToString().Trim();
                intOneLineHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                    strResult, m_fntItem));
                if (intOneLineHeight < intHeightTemp)
                {
                    intOneLineHeight = intHeightTemp;
                }
                height += intOneLineHeight;
            }
            height += m_intItemSpace * rowCount;
            return height;
        }
        #endregion
    }
}
