/*
 * Prints a lab report onto a PrintDocument page by page, one area after another.
 * m_mthInitPrintTool takes the printable size and margins from the page settings, and
 * m_mthSetPrintColumnInfo then places three, five or six result columns across that width. The
 * print methods share a vertical cursor, m_intCurrentY, and two pieces of state that outlive a
 * page. m_intCurrentPrintType names the active area, moving from ResultItemArea to ImageArea,
 * SummaryArea, AnnotationArea and End, and m_intCurrentItemIdx holds the next row or image. When
 * an area runs out of room it sets HasMorePages and stops, so the next page resumes at the same
 * area and index.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    public class clsUnifyReportPrint_Auto : clsPrintLisReportBase
    {
        /// <summary>
        /// Holds the same x positions as m_fltColumnArr, and both are set together in
        /// m_mthSetPrintColumnInfo. The row code reads cell starts and widths from this array,
        /// while the header reads m_fltColumnArr.
        /// </summary>
        private float[] fltColPostion = null;

        #region 方法区域

        public override void m_mthInitPrintTool(object p_objArg)
        {
            // Only a PrintDocument is accepted: null returns with nothing changed, and any other
            // type fails the cast. Sizes are in hundredths of an inch, as the page settings give
            // them.
            if (p_objArg == null) return;

            m_printDoc = (PrintDocument)p_objArg;

            if (m_printDoc == null) return;

            PageSettings objPageSetting = m_printDoc.DefaultPageSettings;

            // In landscape the paper's width and height swap roles. An 827 by 1169 sheet with
            // margins of 50 all round gives a printable width of 1069 and height of 727, against
            // 727 by 1069 in portrait.
            if (objPageSetting.Landscape)
            {
                m_intPrintHeight = objPageSetting.PaperSize.Width - objPageSetting.Margins.Left - objPageSetting.Margins.Right;
                m_intPrintWidth = objPageSetting.PaperSize.Height - objPageSetting.Margins.Top - objPageSetting.Margins.Bottom;

            }
            else
            {
                m_intPrintWidth = objPageSetting.PaperSize.Width - objPageSetting.Margins.Left - objPageSetting.Margins.Right;
                m_intPrintHeight = objPageSetting.PaperSize.Height - objPageSetting.Margins.Top - objPageSetting.Margins.Bottom;

            }

            //初始参数
            m_intStartX = objPageSetting.Margins.Left;
            m_intStartY = objPageSetting.Margins.Top;
            m_intEndY = 0;
            m_intTitleSpace = 2;
            // The negative item space lets a row end up to 2 units below m_intEndY in the
            // page-break test. It also enters the size and spacing of the summary and annotation
            // boxes.
            m_intItemSpace = -2;
            m_intImgSpace = 10;

        }


        /// <summary>
        /// 结果区域的结果打印项：1.打印字段名；2.打印字段值矩阵；
        /// </summary>
        public override void m_mthSetPrintColumnInfo(clsLisReportGroupInfo_VO p_objReportStyle)
        {
            // A null style leaves the columns as they were. The positions use m_intStartX and
            // m_intPrintWidth, so m_mthInitPrintTool must have run first.
            if (p_objReportStyle == null) return;
            bool checkResult = false;
            // There are four base columns, plus one for a second result and one for the check
            // method. Neither flag gives the three-column else branch, one flag gives five
            // columns, and both flags give six. Each flag counts only when it equals "1".
            int cols = 4;
            if (p_objReportStyle.m_strHasTwoResult == "1")
            {
                checkResult = true;
                cols += 1;
            }
            if (p_objReportStyle.m_strIsPrintCheckMethod == "1")
            {
                cols += 1;
            }

            // With m_intStartX 50 and width 727, the five column starts are 50, 253.56, 326.26,
            // 398.96 and 558.9. Whichever flag raised the count decides whether the third column
            // is the second result or the unit.
            if (cols == 5)
            {
                //检验项目
                //检验结果
                //双结果
                //单位
                //参考值
                //方法
                m_fltColumnArr = new float[] { m_intStartX, m_intStartX + m_intPrintWidth * 0.28f, 
                                                             m_intStartX + m_intPrintWidth * 0.38f, 
                                                             m_intStartX + m_intPrintWidth * 0.48f, 
                                                             m_intStartX + m_intPrintWidth * 0.70f};
                fltColPostion = new float[] { m_intStartX, m_intStartX + m_intPrintWidth * 0.28f, 
                                                             m_intStartX + m_intPrintWidth * 0.38f, 
                                                             m_intStartX + m_intPrintWidth * 0.48f, 
                                                             m_intStartX + m_intPrintWidth * 0.70f};
                if (checkResult)
                {
                    // For the same numbers the result width is (326.26 - 253.56) × 0.6 = 43.62.
                    m_fltResultPrintWidth = (m_fltColumnArr[2] - m_fltColumnArr[1]) * 0.6f;

                    m_strColTitleNameArr = new string[] { m_strCheckItem, m_strResult, p_objReportStyle.m_strTwoResultTitleName, m_strUnit, m_strReference };
                    m_strColNameArr = new string[] { "check_item_name_vchr", "result_vchr", "result2_vchr", "unit_vchr", "refrange_vchr" };
                }
                else
                {
                    // Here the width comes straight from the print width instead: 727 × 0.22 × 0.2
                    // = 31.988.
                    m_fltResultPrintWidth = m_intPrintWidth * 0.22f * 0.2f;

                    m_strColTitleNameArr = new string[] { m_strCheckItem, m_strResult, m_strUnit, m_strReference, m_strCheckMethod };
                    m_strColNameArr = new string[] { "check_item_name_vchr", "result_vchr", "unit_vchr", "refrange_vchr", "checkmethod_name_vchr" };
                }
            }
            else if (cols == 6)
            {
                //检验项目
                //检验结果
                //双结果
                //单位
                //参考值
                //方法
                m_fltColumnArr = new float[] { m_intStartX, m_intStartX + m_intPrintWidth * 0.28f, 
                                                             m_intStartX + m_intPrintWidth * 0.45f, 
                                                             m_intStartX + m_intPrintWidth * 0.53f,
                                                             m_intStartX + m_intPrintWidth * 0.67f, 
                                                             m_intStartX + m_intPrintWidth * 0.78f};
                m_fltResultPrintWidth = (m_fltColumnArr[2] - m_fltColumnArr[1]) * 0.6f;

                fltColPostion = new float[] { m_intStartX, m_intStartX + m_intPrintWidth * 0.28f, 
                                                             m_intStartX + m_intPrintWidth * 0.45f, 
                                                             m_intStartX + m_intPrintWidth * 0.53f,
                                                             m_intStartX + m_intPrintWidth * 0.67f, 
                                                             m_intStartX + m_intPrintWidth * 0.78f};

                m_strColTitleNameArr = new string[] { m_strCheckItem, m_strResult, p_objReportStyle.m_strTwoResultTitleName, m_strUnit, m_strReference, m_strCheckMethod };
                m_strColNameArr = new string[] { "check_item_name_vchr", "result_vchr",
                                                                 "result2_vchr", "unit_vchr", 
                                                                 "refrange_vchr", "checkmethod_name_vchr" };
            }
            else
            {
                //检验项目
                //检验结果
                //参考值
                m_fltColumnArr = new float[] { m_intStartX, m_intStartX + m_intPrintWidth * 0.21f, m_intStartX + m_intPrintWidth * 0.75f };
                m_fltResultPrintWidth = (m_fltColumnArr[2] - m_fltColumnArr[1]) * 0.6f;

                fltColPostion = new float[] { m_intStartX, m_intStartX + m_intPrintWidth * 0.21f, m_intStartX + m_intPrintWidth * 0.75f };
                // In every layout the position, title and field arrays have equal length, and
                // column 1 is result_vchr. The printing code relies on this when it indexes all of
                // them with one i and treats i = 1 as the result.
                m_strColTitleNameArr = new string[] { m_strCheckItem, m_strResult, m_strReference };
                m_strColNameArr = new string[] { "check_item_name_vchr", "result_vchr", "refrange_vchr" };
            }
        }



        public override void m_mthPrintResultItem()
        {
            // Nothing is printed without result data or a column layout.
            if (m_dtItemResult == null) return;
            if (m_fltColumnArr == null || m_fltColumnArr.Length == 0) return;

            int intColumnCount = m_fltColumnArr.Length;

            //分割线
            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

            //分栏的检验项目相关的内容
            for (int i = 0; i < intColumnCount; i++)
            {
                if (1 == i)
                {
                    float titleWidth = m_printMethodTool.m_fltGetStringWidth(m_strResult + "↑", m_fntItemTitle);

                    float startX = m_fltColumnArr[1];
                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[1], m_fntItemTitle, startX, m_intCurrentY);
                }
                else
                {
                    m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[i], m_fntItemTitle, m_fltColumnArr[i], m_intCurrentY);
                }
            }

            // The header row's height is measured from the first title alone.
            float fltColumnHeight = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);
            m_intCurrentY += System.Convert.ToInt32(fltColumnHeight);

            m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

            // The header is drawn before this check, so it appears on every call that passes the
            // checks above. Item rows follow only while the result area is active.
            if (m_intCurrentPrintType != (int)CstPrintAreaType.ResultItemArea)
            {
                return;
            }


            string strItemPrintValue = string.Empty;
            string strItemResultFlag = string.Empty;
            int intHeight = System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
            int intMaxHeight = 0;
            int intCurrentHeight = 0;
            int intSingleHeight = 0;
            DataTable dtItemResult = m_dtvItemResult.ToTable();
            System.Drawing.StringFormat objStringFormat = new StringFormat();

            // m_intCurrentItemIdx survives between pages, so a new page resumes at the first row
            // that did not fit. Each row is first measured column by column, keeping the tallest
            // cell height, and is drawn only if that height fits.
            while (m_intCurrentItemIdx < m_dtvItemResult.Count)
            {
                intMaxHeight = 0;
                intCurrentHeight = 0;
                intSingleHeight = 0;

                //每一项检验结果的打印
                for (int i = 0; i < intColumnCount; i++)
                {
                    if (1 == i)
                    {

                        #region 如果是结果列：1.设置结果；2.计算结果行数

                        //设置检验结果
                        strItemPrintValue = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                        strItemResultFlag = m_dtvItemResult[m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();
                        // Every layout has at least three starts, so this width always exists.
                        float itemCellWith = fltColPostion[2] - fltColPostion[1];

                        //是否存在Resultflag
                        if (string.IsNullOrEmpty(strItemResultFlag))
                        {
                            intSingleHeight = (int)m_printMethodTool.m_fltCountStringsMutiHeight(strItemPrintValue, m_fntItem,
                                                                    0, 0, itemCellWith, out objStringFormat);
                            if (intSingleHeight > intMaxHeight)
                                intMaxHeight = intSingleHeight;

                        }
                        else
                        {
                            // Flags map to markers: H adds " ↑", L adds " ↓", DH adds " ↑↑", DL
                            // adds " ↓↓", and any other non-empty flag adds two spaces. A result
                            // 5.6 flagged H is measured and drawn as "5.6 ↑" in the abnormal font,
                            // while an empty flag keeps the normal font.
                            switch (strItemResultFlag)
                            {
                                case "H":
                                    strItemPrintValue = strItemPrintValue + " ↑";
                                    break;
                                case "L":
                                    strItemPrintValue = strItemPrintValue + " ↓";
                                    break;
                                case "DH":
                                    strItemPrintValue = strItemPrintValue + " ↑↑";
                                    break;
                                case "DL":
                                    strItemPrintValue = strItemPrintValue + " ↓↓";
                                    break;
                                default:
                                    strItemPrintValue = strItemPrintValue + "  ";
                                    break;

                            }

                            intSingleHeight = (int)m_printMethodTool.m_fltCountStringsMutiHeight(strItemPrintValue, m_fntAbnormalItemResult,
                                                                            0, 0, itemCellWith, out objStringFormat);
                            if (intSingleHeight > intMaxHeight)
                                intMaxHeight = intSingleHeight;
                        }

                        #endregion
                    }
                    else
                    {
                        #region 非结果列的其他列

                        #region 如果为检验项目列，则加入序号
                        if (0 == i)
                        {
                            // The number is padded to two characters and joined to the item name
                            // by two spaces: 3 and ALT give " 3  ALT", and 12 gives "12  ALT".
                            strItemPrintValue = m_intItemPrintNO.ToString();
                            if (strItemPrintValue.Length < 2)
                            {
                                strItemPrintValue = strItemPrintValue.PadLeft(2, ' ');
                            }
                            strItemPrintValue = strItemPrintValue + "  " + m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                        }
                        else
                        {
                            strItemPrintValue = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                        }

                        #endregion

                        // The last column is measured against the space from its start to the
                        // right edge of the print area.
                        if (i == intColumnCount - 1)//如果是最后一列，用打印区域右边界减当前列的开始位置计算高度即计算参考值的高度：
                        {
                            intSingleHeight = (int)m_printMethodTool.m_fltCountStringsMutiHeight(strItemPrintValue, m_fntItem, 0, 0, m_intStartX + m_intPrintWidth - fltColPostion[i], out objStringFormat);
                            if (intSingleHeight > intMaxHeight) intMaxHeight = intSingleHeight;
                        }
                        else//如果是中间列，则使用后一列的开始位置-当前列的开始位置动态计算
                        {
                            float itemCellWith = fltColPostion[i + 1] - fltColPostion[i];
                            intSingleHeight = (int)m_printMethodTool.m_fltCountStringsMutiHeight(strItemPrintValue, m_fntItem, 0, 0, itemCellWith, out objStringFormat);
                            if (intSingleHeight > intMaxHeight) intMaxHeight = intSingleHeight;
                        }
                        #endregion
                    }
                }

                //判断打印是否换页
                if ((m_intCurrentY + m_intItemSpace + intMaxHeight) > m_intEndY)
                {
                    m_intCurrentPrintType = (int)CstPrintAreaType.ResultItemArea;
                    m_printPageEventArgs.HasMorePages = true;
                    // Breaking before m_intCurrentItemIdx++ leaves the index on this row, so the
                    // next page measures it again.
                    break;
                }
                else
                {
                    //检验项目打印
                    for (int i = 0; i < intColumnCount; i++)
                    {
                        if (1 == i)
                        {
                            //设置检验结果
                            strItemPrintValue = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                            strItemResultFlag = m_dtvItemResult[m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();
                            float itemCellWith = fltColPostion[2] - fltColPostion[1];
                            float itemStartX = fltColPostion[1];
                            //是否存在Resultflag
                            if (string.IsNullOrEmpty(strItemResultFlag))
                            {
                                m_printMethodTool.m_mthDrawStringsMuti(strItemPrintValue, m_fntItem,
                                                                                 itemStartX, m_intCurrentY,
                                                                                 itemCellWith);
                            }
                            else
                            {
                                switch (strItemResultFlag)
                                {
                                    case "H":
                                        strItemPrintValue = strItemPrintValue + " ↑";
                                        break;
                                    case "L":
                                        strItemPrintValue = strItemPrintValue + " ↓";
                                        break;
                                    case "DH":
                                        strItemPrintValue = strItemPrintValue + " ↑↑";
                                        break;
                                    case "DL":
                                        strItemPrintValue = strItemPrintValue + " ↓↓";
                                        break;
                                    default:
                                        strItemPrintValue = strItemPrintValue + "  ";
                                        break;

                                }
                                m_printMethodTool.m_mthDrawStringsMuti(strItemPrintValue, m_fntAbnormalItemResult,
                                                                                itemStartX, m_intCurrentY,
                                                                                itemCellWith);
                            }
                        }
                        else
                        {
                            if (0 == i)
                            {
                                strItemPrintValue = m_intItemPrintNO.ToString();
                                if (strItemPrintValue.Length < 2)
                                {
                                    strItemPrintValue = strItemPrintValue.PadLeft(2, ' ');
                                }
                                strItemPrintValue = strItemPrintValue + "  " + m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                                // The number advances only when the row is drawn, so a row pushed
                                // to the next page keeps the number it was measured with.
                                m_intItemPrintNO++;
                            }
                            else
                            {
                                strItemPrintValue = m_dtvItemResult[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                            }


                            if (i == intColumnCount - 1)//如果是最后列，用打印区域右边界减当前列的开始位置计算宽度
                            {
                                m_printMethodTool.m_mthDrawStringsMuti(strItemPrintValue, m_fntItem,
                                                                                            fltColPostion[i], m_intCurrentY,
                                                                                            m_intStartX + m_intPrintWidth - fltColPostion[i]);
                            }
                            else//如果是中间列则使用后一列打开始位置-当前列开始位置计算列宽度
                            {
                                float itemCellWith = fltColPostion[i + 1] - fltColPostion[i];
                                m_printMethodTool.m_mthDrawStringsMuti(strItemPrintValue, m_fntItem,
                                                                                            fltColPostion[i], m_intCurrentY,
                                                                                            itemCellWith);
                            }
                        }
                    }

                    // The cursor moves down by the tallest cell, so every column of the next row
                    // starts level.
                    m_intCurrentY += intMaxHeight;

                }

                m_intCurrentItemIdx++;
            }

            // Once every row is printed the image area takes over, and the index is reset to 0
            // because image printing reuses it.
            if (!m_printPageEventArgs.HasMorePages)
            {
                m_intCurrentPrintType = (int)CstPrintAreaType.ImageArea;
                m_intCurrentItemIdx = 0;
            }


        }

        public virtual void m_mthPrintImgItem()
        {
            // With no images, an active image area passes straight to the summary area; otherwise
            // this method prints only while the image area is active.
            if (m_lstPrintImage == null || m_lstPrintImage.Count <= 0)
            {
                if (m_intCurrentPrintType == (int)CstPrintAreaType.ImageArea)
                    m_intCurrentPrintType = (int)CstPrintAreaType.SummaryArea;
                return;
            }
            if (m_intCurrentPrintType != (int)CstPrintAreaType.ImageArea)
            {
                return;
            }
            clsPrintImage objPrintImage = null;

            // curPointX starts at the left margin on each call, so every page begins a new image
            // row.
            int curPointX = m_intStartX;
            int imgNameHeight = (int)m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem);

            int imgMaxHeight = 0;
            while (m_intCurrentItemIdx < m_lstPrintImage.Count)
            {
                // At the start of each row the cursor drops by the image spacing, and the row
                // height comes from m_intGetMaxImageHeight. Room is checked only here, for the
                // whole row plus its name line, so a row's images always stay on the same page.
                if (curPointX == m_intStartX)
                {
                    m_intCurrentY += m_intImgSpace;
                    imgMaxHeight = m_intGetMaxImageHeight(m_intCurrentItemIdx, m_objReportStyle.m_intImgCountByRow);
                    if (m_intCurrentY + imgMaxHeight + imgNameHeight > m_intEndY)
                    {
                        m_intCurrentPrintType = (int)CstPrintAreaType.ImageArea;
                        m_printPageEventArgs.HasMorePages = true;
                        break;
                    }
                }

                objPrintImage = m_lstPrintImage[m_intCurrentItemIdx];
                //图片名称
                m_printMethodTool.m_mthDrawString(objPrintImage.m_strImgName, m_fntItem, curPointX, m_intCurrentY, objPrintImage.m_intPrintHeight);
                //图片
                m_printPageEventArgs.Graphics.DrawImage(objPrintImage.m_img, curPointX, m_intCurrentY + imgNameHeight, objPrintImage.m_intPrintWidth, objPrintImage.m_intPrintHeight);
                //重置当前的curPointX
                curPointX += objPrintImage.m_intPrintWidth + m_intImgSpace;

                // The row wraps once curPointX reaches m_intPrintWidth. With start 50, 200-wide
                // images and spacing 10, images start at 50, 260, 470 and 680, and the fourth
                // moves curPointX to 890, which wraps.
                if (curPointX >= m_intPrintWidth)
                {
                    m_intCurrentY += (imgMaxHeight + imgNameHeight + m_intImgSpace);
                    curPointX = m_intStartX;
                }

                m_intCurrentItemIdx++;
            }
            // A partly filled last row still moves the cursor below itself.
            if (curPointX != m_intStartX)
            {
                m_intCurrentY += imgMaxHeight + imgNameHeight + m_intImgSpace;
            }

            // Once all images are drawn, the summary area takes over and the shared index is reset
            // to 0.
            if (!m_printPageEventArgs.HasMorePages)
            {
                m_intCurrentPrintType = (int)CstPrintAreaType.SummaryArea;
                m_intCurrentItemIdx = 0;
            }


        }

        public override void m_mthPrintSummary()
        {
            // Without a base-info row, neither the summary nor the annotation is printed.
            if (m_dtbBaseInfo == null || m_dtbBaseInfo.Rows.Count <= 0) return;

            int intSplite = 10;

            // Summary and annotation follow one pattern, and both can print in the same call,
            // since finishing the summary switches the area to AnnotationArea before the second
            // test.
            if (this.m_intCurrentPrintType == (int)CstPrintAreaType.SummaryArea)
            {
                string strSummary = m_dtbBaseInfo.Rows[0]["summary_vchr"].ToString().Trim();

                // An empty summary draws nothing but still hands over to the annotation area.
                if (!string.IsNullOrEmpty(strSummary))
                {
                    string strSummaryXML = m_dtbBaseInfo.Rows[0]["xml_summary_vchr"].ToString().Trim();
                    // The text is indented 40 past the left margin and measured for a width of
                    // m_intPrintWidth minus that indented start.
                    int intSummaryTextStartX = m_intStartX + 40;
                    int intSummaryHeight = 0;
                    //取得整个结果区域的高度

                    SizeF objSummaryRect = m_rectGetPrintStringRectangle(m_fntItemTitle, m_fntItem, strSummary,
                                                        m_intPrintWidth - intSummaryTextStartX, m_intItemSpace, m_printPageEventArgs.Graphics);
                    intSummaryHeight = (int)objSummaryRect.Height;

                    // A block that does not fit asks for a new page once and sets m_blnBlockMoved.
                    // On the next page the set flag lets it draw even if it still does not fit, so
                    // it cannot push itself onto new pages forever. The flag is cleared before
                    // drawing.
                    if (m_intCurrentY + intSummaryHeight > m_intEndY && !m_blnBlockMoved)
                    {
                        m_blnBlockMoved = true;
                        m_printPageEventArgs.HasMorePages = true;
                        return;
                    }
                    m_blnBlockMoved = false;

                    // The title sits 10 below the cursor, and the cursor then moves past the title
                    // font height plus that 10.
                    m_printMethodTool.m_mthDrawString(m_strSummary, m_fntItemTitle, m_intStartX, m_intCurrentY + intSplite);
                    m_intCurrentY += m_fntItemTitle.Height + intSplite;

                    // The text box height is the measured height minus the title font height minus
                    // the item space. A measured 120 with a 16-high title font and -2 spacing
                    // gives 106, after which the cursor moves 106 + (-2) = 104.
                    Rectangle drawRect = new Rectangle(intSummaryTextStartX, m_intCurrentY,
                            (int)objSummaryRect.Width, (int)(objSummaryRect.Height - m_fntItemTitle.Height - m_intItemSpace));
                    clsPrintRichTextContext objRichText = new clsPrintRichTextContext(Color.Black, m_fntItem);
                    objRichText.m_mthPrintText(strSummary, strSummaryXML, m_fntItem, Color.Black, drawRect, m_printPageEventArgs.Graphics);

                    m_intCurrentY += (drawRect.Height + m_intItemSpace);
                }

                if (!m_printPageEventArgs.HasMorePages)
                {
                    m_intCurrentPrintType = (int)CstPrintAreaType.AnnotationArea;
                }
            }


            if (this.m_intCurrentPrintType == (int)CstPrintAreaType.AnnotationArea)
            {
                string strAnnotation = m_dtbBaseInfo.Rows[0]["annotation_vchr"].ToString().Trim();

                if (!string.IsNullOrEmpty(strAnnotation))
                {
                    string strAnnotationXML = m_dtbBaseInfo.Rows[0]["xml_annotation_vchr"].ToString().Trim();
                    int intAnnotationTextStartX = m_intStartX + 40;
                    int intAnnotationHeight = 0;
                    //取得整个结果区域的高度
                    SizeF objAnnotationRect = m_rectGetPrintStringRectangle(m_fntItemTitle, m_fntItem, strAnnotation,
                                                        m_intPrintWidth - intAnnotationTextStartX, m_intItemSpace, m_printPageEventArgs.Graphics);
                    intAnnotationHeight = (int)objAnnotationRect.Height;

                    // The annotation moves to a new page once, the same way as the summary, and
                    // shares m_blnBlockMoved with it.
                    if (m_intCurrentY + intAnnotationHeight > m_intEndY && !m_blnBlockMoved)
                    {
                        m_blnBlockMoved = true;
                        m_printPageEventArgs.HasMorePages = true;
                        return;
                    }
                    m_blnBlockMoved = false;

                    m_printMethodTool.m_mthDrawString(m_strAnnotation, m_fntItemTitle, m_intStartX, m_intCurrentY + intSplite);
                    m_intCurrentY += m_fntItemTitle.Height + intSplite;

                    Rectangle drawRect = new Rectangle(intAnnotationTextStartX, m_intCurrentY,
                            (int)objAnnotationRect.Width, (int)(objAnnotationRect.Height - m_fntItemTitle.Height - m_intItemSpace));
                    clsPrintRichTextContext objRichText = new clsPrintRichTextContext(Color.Black, m_fntItem);
                    objRichText.m_mthPrintText(strAnnotation, strAnnotationXML, m_fntItem, Color.Black, drawRect, m_printPageEventArgs.Graphics);

                    m_intCurrentY += (drawRect.Height + m_intItemSpace);
                }

                if (!m_printPageEventArgs.HasMorePages)
                {
                    // End marks that every area of this report has been printed.
                    m_intCurrentPrintType = (int)CstPrintAreaType.End;
                }
            }
        }
        #endregion
    }
}
