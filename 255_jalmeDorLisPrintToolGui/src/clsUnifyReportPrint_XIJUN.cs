/*
 * Prints a lab report page by page: a patient header, a table of antibiotics with sensitivity and
 * MIC columns under an identification result, a boxed remark at the page bottom, and an
 * annotation. The table fills the left half of the page and then moves to the right half. Once
 * both halves are full it asks for another page and resumes from the saved row index. Progress is
 * kept in m_intCurrentPrintType: 1 prints rows, 3 prints the remark box and 4 the annotation, and
 * on completion these move to 2 and 5. The shared cursor m_intCurrentY moves down as each block is
 * drawn. m_mthPrintResultItem lowers m_intEndY by the remark box height, so table rows stop above
 * the strip where state 3 later draws the box.
 */
using System;
using System.Data;
using jalmeDor.Lis.ValueObject;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    public class clsUnifyReportPrint_XIJUN : clsPrintLisReportBase
    {
        /// <summary>
        /// True means the table should use the split (half-width) layout. m_mthSetPrintColumnInfo
        /// reads it, and so does the row loop; both clear it after use, so it only carries a
        /// decision for one step.
        /// </summary>
        private bool blnHasTwoPart = false;

        /// <summary>
        /// 打印病人基本信息。
        /// </summary>
        public override void m_mthPrintBseInfo()
        {
            // Every field below reads Rows[0], so the table is expected to hold at least one row.
            // A null table or a null style prints nothing and leaves the cursor where it was.
            if (m_dtbBaseInfo == null)
            {
                return;
            }
            if (this.m_objReportStyle == null)
            {//如果打印样式为空，这不打印
                return;
            }

            #region 报表基本信息列
            //报表列开始坐标
            float fltColumnOne = m_intStartX;
            //第二列位置
            float fltColumnSecond = m_intPrintWidth * 0.28f;
            //第三列位置
            float fltColumnThird = m_intPrintWidth * 0.50f;
            //第四列位置
            float fltColumnFourth = m_intPrintWidth * 0.70f;
            #endregion

            // Only the first column adds m_intStartX; the other three are plain fractions of the
            // print width. With a width of 700 they begin at 196, 350 and 490.
            m_printMethodTool.m_mthPrintTitle(this.m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle,
                m_intCurrentY, this.m_intPrintWidth);

            // The cursor moves past the title height plus the title spacing, so the first header
            // row starts below the title.
            this.m_intCurrentY += System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                this.m_objReportStyle.m_strPRINT_TITLE_VCHR,
                this.m_fntReportTitle)) + this.m_intTitleSpace;

            //病人姓名----------------------------------------------------
            string strTempValue = this.m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
            // Each value's font comes from m_fntGetSpecialPrintFont, keyed by the source column
            // name and given both element fonts; every label uses the element title font.
            Font fntTemp = m_fntGetSpecialPrintFont(
                "patient_name_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle,
                fntTemp, m_strPatientName, strTempValue, fltColumnOne, this.m_intCurrentY);

            //病人住院号---------------------------------------------------
            string patienttypevchr = this.m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            string patientstrTempValue = null;
            // patient_type_chr picks which ID column and label to print. "2" uses
            // patientcardid_chr, "3" uses pepatientid_chr, and any other value, empty included,
            // falls to inpatientid_chr.
            switch (patienttypevchr)
            {
                case "2": //门诊病人
                    // The label is written into the m_strInPatientNo field rather than a local, so
                    // the field keeps the label of the last printed patient.
                    this.m_strInPatientNo = "门诊号:";
                    patientstrTempValue = this.m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    fntTemp = m_fntGetSpecialPrintFont(
                           "patientcardid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                case "3": //体检病人
                    this.m_strInPatientNo = "体检号:";
                    patientstrTempValue = this.m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    fntTemp = m_fntGetSpecialPrintFont(
                           "pepatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                default: //住院病人
                    this.m_strInPatientNo = "住院号:";
                    patientstrTempValue = this.m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    fntTemp = m_fntGetSpecialPrintFont(
                        "inpatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
            }

            // The ID is printed in the second column on the same row as the name.
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle,
                fntTemp, m_strInPatientNo, patientstrTempValue, fltColumnSecond, this.m_intCurrentY);

            //标本类型----------------------------------
            strTempValue = this.m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont(
                "sample_type_desc_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle,
                fntTemp, m_strSampleType, strTempValue, fltColumnThird, this.m_intCurrentY);

            //病人科室----------------------------------------
            strTempValue = this.m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont(
                "app_dept_name", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle,
                fntTemp, m_strDepartment, strTempValue, fltColumnFourth, this.m_intCurrentY);

            // Every header row advances by the height of m_strSampleID in the title font. That
            // text is not drawn here; it only serves as a fixed row height.
            this.m_intCurrentY += System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                m_strSampleID, this.m_fntElmentTitle));

            //病人性别----------------------------------------
            strTempValue = this.m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont(
                "sex_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle,
                fntTemp, m_strSex, strTempValue, fltColumnOne, this.m_intCurrentY);

            //标本号------------------------------------
            strTempValue = this.m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont(
                "form_no_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle,
                fntTemp, m_strCheckNo, strTempValue, fltColumnSecond, this.m_intCurrentY);

            //送检医生----------------------------------
            strTempValue = this.m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont(
                "applyer", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle,
                fntTemp, m_strApplyDoc, strTempValue, fltColumnThird, this.m_intCurrentY);

            // The date defaults to empty, so a value that fails to parse prints as a blank date
            // rather than stopping the page.
            strTempValue = "";
            try
            {
                // Any parse failure, such as an empty or non-date value, is swallowed and leaves
                // strTempValue as "".
                strTempValue = DateTime.Parse(this.m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch
            {
            }
            fntTemp = m_fntGetSpecialPrintFont(
                "accept_dat", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle,
              fntTemp, m_strCheckDate, strTempValue, fltColumnFourth, this.m_intCurrentY);

            this.m_intCurrentY += System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                m_strSampleID, this.m_fntElmentTitle));

            //年龄-----------------------------
            strTempValue = this.m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont(
                "age_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle,
                fntTemp, m_strAge, strTempValue, fltColumnOne, this.m_intCurrentY);

            //床号-----------------------------
            strTempValue = this.m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont(
                "bedno_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle,
                fntTemp, m_strBedNo, strTempValue, fltColumnSecond, this.m_intCurrentY);

            //标本处理-------------------
            strTempValue = this.m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
            fntTemp = m_fntGetSpecialPrintFont(
                "app_samplestatus", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(this.m_fntElmentTitle,
                fntTemp, m_strSampleStatus, strTempValue, fltColumnThird, this.m_intCurrentY);

            this.m_intCurrentY += System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                m_strSampleID, this.m_fntElmentTitle));

            // The one extra pixel separates the last header row from the line the result table
            // draws at the cursor.
            this.m_intCurrentY += 1;
        }

        /// <summary>
        /// 打印检验结果项目。
        /// </summary>
        public override void m_mthPrintResultItem()
        {
            // The column array is checked before m_mthSetPrintColumnInfo rebuilds it below, so it
            // must already be non-empty for anything to print.
            if (m_dtItemResult == null)
            {
                return;
            }
            if (this.m_fltColumnArr == null ||
                this.m_fltColumnArr.Length == 0)
            {
                return;
            }

            float fltTemp = 0;

            //画线------------------------------------------
            this.m_printMethodTool.m_mthDrawLine(
                m_intStartX, this.m_intCurrentY, m_intStartX + this.m_intPrintWidth, this.m_intCurrentY);

            // This one-pixel step matches the one at the end of the header.
            this.m_intCurrentY += 1;

            System.Data.DataView dvTempView = m_dtItemResult.DefaultView;
            // The remark text is read here only to size the space it needs at the page bottom.
            string strNote = this.m_dtbBaseInfo.Rows[0]["summary_vchr"].ToString().Trim();

            int intTempHeight = 0;
            if (!string.IsNullOrEmpty(strNote))
            {
                // The reserve is the remark's text height plus 5, or a fixed 41 when there is no
                // remark. State 3 in m_mthPrintSummary uses the same rule, so the box matches the
                // reserved strip.
                intTempHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strNote, this.m_fntItem)) + 5;
            }
            else
            {
                intTempHeight = 41;
            }
            // Lowering m_intEndY keeps table rows, the centred result and the overflow checks
            // above the strip where the remark box is drawn.
            m_intEndY -= intTempHeight;

            string strTempNote = null;
            dvTempView = this.m_dtItemResult.DefaultView;
            // In a RowFilter, '=' compares the literal text with the asterisk included, since
            // wildcards apply only with LIKE. This matches the exact check in the row loop.
            dvTempView.RowFilter = "check_item_name_vchr='鉴定结果*'";
            string strResultTitle = null;
            // When no such row exists, strTempNote and strResultTitle both stay null.
            if (dvTempView != null && dvTempView.Count > 0)
            {
                strTempNote = dvTempView[0]["result_vchr"].ToString().Trim();
                strResultTitle = "鉴定结果:";
            }

            dvTempView = this.m_dtItemResult.DefaultView;
            // The remaining rows are the drug rows; they drive both the height estimate and the
            // choice between the two branches below.
            dvTempView.RowFilter = "check_item_name_vchr<>'鉴定结果*'";

            // The estimate is the drug rows (m_intCalcPrintHeight), plus the column header height,
            // plus 1, plus one line of the identification result in the special font.
            fltTemp = m_printMethodTool.m_fltGetStringHeight(
                   m_strColTitleNameArr[1], this.m_fntItemTitle);

            //计算print行高度大概值
            int intHeight = this.m_intCalcPrintHeight(dvTempView)
                            + Convert.ToInt32(fltTemp) + 1
                            + Convert.ToInt32(this.m_printMethodTool.m_fltGetStringHeight(
                            strResultTitle, this.m_fntSpecialElment));

            // If the estimate overruns the lowered end, the table starts in the split layout.
            if (this.m_intCurrentY + intHeight > this.m_intEndY)
            {
                blnHasTwoPart = true;
            }

            // The columns are built while the flag still holds the decision, then the flag is
            // cleared so the row loop can make its own move to the right half.
            this.m_mthSetPrintColumnInfo(this.m_objReportStyle);

            blnHasTwoPart = false;
            // m_mthSetPrintColumnInfo always builds four columns when the style is not null.
            int intColNum = m_fltColumnArr.Length;
            //如果没有药敏项目，那么居中打印鉴定结果
            if (dvTempView.Count == 0)
            {
                //打印列标题
                for (int intColCounter = 0; intColCounter < intColNum; intColCounter++)
                {
                    m_printMethodTool.m_mthDrawString(
                        this.m_strColTitleNameArr[intColCounter],
                        this.m_fntItemTitle, this.m_fltColumnArr[intColCounter], this.m_intCurrentY);
                }

                // The header height is measured from the second title, since the first is empty.
                fltTemp = m_printMethodTool.m_fltGetStringHeight(
                   m_strColTitleNameArr[1], this.m_fntItemTitle);

                //画收缩线
                this.m_intCurrentY += Convert.ToInt32(fltTemp);

                this.m_printMethodTool.m_mthDrawLine(
                   m_intStartX, this.m_intCurrentY - 3, m_intStartX + this.m_intPrintWidth, m_intCurrentY - 3);

                // Concatenating null strings gives "", so a missing result centres an empty
                // string. For centring, a width of 700 and a text width of 200 give X = 350 - 100
                // = 250, measured from 0 rather than m_intStartX. Y is midway between the cursor
                // and the lowered end: 300 and 900 give 600.
                string strTempStr = strResultTitle + strTempNote;
                //提示显示总宽度
                int intTotalWidth = Convert.ToInt32(this.m_printMethodTool.m_fltGetStringWidth(
                    strTempStr, this.m_fntSpecialElment));

                //水平居中
                int intStartX = this.m_intPrintWidth / 2 - intTotalWidth / 2;

                //垂直处理----------------------------------
                int intStartY = (m_intEndY - m_intCurrentY) / 2 + m_intCurrentY;


                //打印结果title
                m_printMethodTool.m_mthDrawTextAndContent(this.m_fntSpecialElment,
                    this.m_fntSpecialElment, strResultTitle,
                    strTempNote, intStartX, intStartY);
            }
            else
            {
                //打印结果title
                m_printMethodTool.m_mthDrawTextAndContent(this.m_fntSpecialElment,
                    this.m_fntSpecialElment, strResultTitle,
                    strTempNote, this.m_intStartX, this.m_intCurrentY);

                // The cursor moves past the identification line, and the extra pixel leaves room
                // for the rule drawn 3 above it.
                this.m_intCurrentY += System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(
                    strResultTitle, this.m_fntSpecialElment));
                this.m_intCurrentY += 1;

                // Drawing the rule 3 pixels above the cursor places it just under the text just
                // printed.
                this.m_printMethodTool.m_mthDrawLine(
                   m_intStartX, this.m_intCurrentY - 3, m_intStartX + this.m_intPrintWidth, m_intCurrentY - 3);

                // This is where the right half restarts its headers: one item spacing below the Y
                // where the left-half headers are drawn next.
                int intTempInitY = this.m_intCurrentY + this.m_intItemSpace;

                for (int intColCounter = 0; intColCounter < intColNum; intColCounter++)
                {
                    m_printMethodTool.m_mthDrawString(
                        this.m_strColTitleNameArr[intColCounter],
                        this.m_fntItemTitle, this.m_fltColumnArr[intColCounter], this.m_intCurrentY);
                }

                fltTemp = m_printMethodTool.m_fltGetStringHeight(
                   m_strColTitleNameArr[1], this.m_fntItemTitle);

                this.m_intCurrentY += Convert.ToInt32(fltTemp);

                this.m_printMethodTool.m_mthDrawLine(
                   m_intStartX, this.m_intCurrentY - 3, m_intStartX + this.m_intPrintWidth, m_intCurrentY - 3);

                //打印项目
                if (this.m_intCurrentPrintType != 1)
                {
                    // Column headers are drawn in every state, but rows are printed only in state
                    // 1.
                    return;
                }

                strTempNote = "";
                strTempNote = "";

                // The minimum row height is one line of the item font; the sample text is only
                // measured, never drawn.
                int intItemHeight = Convert.ToInt32(this.m_printMethodTool.m_fltGetStringHeight(
                    "测试", this.m_fntItem));

                int intRowHeight = 0;
                // Whether this page's rows have already moved to the right half; it resets on each
                // call, so every page starts on the left.
                bool blnRightPart = false;

                // The loop resumes at m_intCurrentItemIdx, so a new page continues where the last
                // one stopped. It walks m_dtvItemResult rather than the filtered view, so it skips
                // the identification row itself.
                while (this.m_intCurrentItemIdx < this.m_dtvItemResult.Count)
                {
                    if (m_dtvItemResult[this.m_intCurrentItemIdx]["check_item_name_vchr"].ToString().Trim() == "鉴定结果*")
                    {
                        //滤掉鉴定结果
                    }
                    else
                    {
                        intRowHeight = 0;
                        strTempNote = m_dtvItemResult[this.m_intCurrentItemIdx]["result_vchr"].ToString().Trim();

                        //如果值不为空,那么求出当前文本应有的高度,
                        //否则使用默认的
                        if (!string.IsNullOrEmpty(strTempNote))
                        {
                            // A long result can measure more than one line, which makes the row
                            // taller.
                            intRowHeight = Convert.ToInt32(this.m_printMethodTool.m_fltGetStringHeight(
                                strTempNote, this.m_fntItem));
                        }

                        if (intRowHeight < intItemHeight)
                        {
                            intRowHeight = intItemHeight;
                        }

                        // The check includes the spacing that is added before the row is drawn, so
                        // a row that fits exactly still passes.
                        if (this.m_intCurrentY + this.m_intItemSpace + intRowHeight > this.m_intEndY)
                        {
                            if (blnRightPart)
                            {
                                // Breaking without incrementing the index makes this row the first
                                // one on the next page. The state stays 1.
                                m_printPageEventArgs.HasMorePages = true;
                                break;
                            }
                            // The first overflow on a page moves the table to the right half
                            // instead of ending the page.
                            blnHasTwoPart = true;
                        }



                        if (blnHasTwoPart)
                        {
                            // Right-half columns at 50%, 55%, 85% and 95%. With a start of 50 and
                            // a width of 700 they fall at 400, 435, 645 and 715.
                            this.m_fltColumnArr = new float[]{
                            m_intStartX + this.m_intPrintWidth * 0.50f,
                            m_intStartX + this.m_intPrintWidth * 0.55f,
                            m_intStartX + this.m_intPrintWidth * 0.85f,
                            m_intStartX + this.m_intPrintWidth * 0.95f};

                            // The result width is 90% of the gap between columns 1 and 2. In the
                            // left-split, right-half and unsplit layouts that gap is 30% of the
                            // width, so 700 gives 189 each time.
                            this.m_fltResultPrintWidth = (this.m_fltColumnArr[2] - this.m_fltColumnArr[1]) * 0.90f;

                            // The cursor jumps back up so the right half lines up with the top of
                            // the left half.
                            this.m_intCurrentY = intTempInitY;

                            for (int intColCounter = 0; intColCounter < intColNum; intColCounter++)
                            {
                                m_printMethodTool.m_mthDrawString(
                                    this.m_strColTitleNameArr[intColCounter],
                                    this.m_fntItemTitle, this.m_fltColumnArr[intColCounter], this.m_intCurrentY);
                            }

                            fltTemp = m_printMethodTool.m_fltGetStringHeight(
                               m_strColTitleNameArr[1], this.m_fntItemTitle);

                            this.m_intCurrentY += Convert.ToInt32(fltTemp);

                            // Clearing the flag makes the move happen once; a later overflow hits
                            // the blnRightPart branch and ends the page.
                            blnHasTwoPart = false;
                            blnRightPart = true;
                        }

                        this.m_intCurrentY += m_intItemSpace;

                        for (int intColCounter = 0; intColCounter < intColNum; intColCounter++)
                        {
                            // Values come from the columns in m_strColNameArr, index for index
                            // under the titles, so the empty first title sits over the English
                            // name.
                            strTempNote = m_dtvItemResult[this.m_intCurrentItemIdx][m_strColNameArr[intColCounter]].ToString().Trim();
                            m_printMethodTool.m_mthDrawString(
                                strTempNote,
                                this.m_fntItem, this.m_fltColumnArr[intColCounter], this.m_intCurrentY);
                        }

                        // The row advances by the larger of the result height and one line. The
                        // heights of the other columns are not measured.
                        this.m_intCurrentY += intRowHeight;
                    }
                    //检验结果元素指针向前
                    this.m_intCurrentItemIdx++;

                }

                // Only when every row is done does the state move to 2 and the index reset to 0
                // for the next pass.
                if (!m_printPageEventArgs.HasMorePages)
                {
                    this.m_intCurrentPrintType = 2;
                    this.m_intCurrentItemIdx = 0;
                }
            }
        }
        /// <summary>
        /// 打印检验结果项目总结。
        /// </summary>
        public override void m_mthPrintSummary()
        {
            // Both summary states read Rows[0], so an empty or null table prints nothing and
            // leaves the state unchanged.
            if (this.m_dtbBaseInfo == null ||
                this.m_dtbBaseInfo.Rows.Count <= 0)
            {
                return;
            }

            // State 3 draws the remark box in the strip that item printing reserved.
            if (this.m_intCurrentPrintType == 3)//-------------------------------打印打印结果总结
            {
                string strNote = this.m_dtbBaseInfo.Rows[0]["summary_vchr"].ToString().Trim();

                int intNoteHeight = 0;
                if (!string.IsNullOrEmpty(strNote))
                {
                    // Same sizing as the reserve in m_mthPrintResultItem: an empty remark gives a
                    // box 41 high.
                    intNoteHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strNote, this.m_fntItem)) + 5;
                }
                else
                {
                    intNoteHeight = 41;
                }

                // The box runs from m_intEndY to m_intEndY plus its height, which is exactly the
                // strip removed from m_intEndY during item printing.
                this.m_intCurrentY = this.m_intEndY;
                this.m_printMethodTool.m_mthDrawLine(
                    m_intStartX, this.m_intCurrentY, m_intStartX + this.m_intPrintWidth, this.m_intCurrentY);

                this.m_printMethodTool.m_mthDrawLine(
                    m_intStartX, this.m_intCurrentY, m_intStartX, this.m_intCurrentY + intNoteHeight);

                this.m_printMethodTool.m_mthDrawLine(
                    m_intStartX, this.m_intCurrentY + intNoteHeight, m_intStartX + this.m_intPrintWidth, this.m_intCurrentY + intNoteHeight);

                this.m_printMethodTool.m_mthDrawLine(
                    m_intStartX, this.m_intCurrentY, m_intStartX, this.m_intCurrentY + intNoteHeight);

                this.m_printMethodTool.m_mthDrawLine(
                   m_intPrintWidth + m_intStartX, m_intCurrentY, m_intStartX + this.m_intPrintWidth, this.m_intCurrentY + intNoteHeight);

                // The divider 20 units in from the left edge forms the narrow cell for the
                // vertical label.
                this.m_printMethodTool.m_mthDrawLine(m_intStartX + 20, m_intCurrentY, m_intStartX + 20, this.m_intCurrentY + intNoteHeight);

                this.m_printMethodTool.m_mthDrawString("评", m_fntItem, m_intStartX, m_intCurrentY + 2);
                // The two label characters are stacked in the narrow cell: the first 2 below the
                // top, the second one character height plus 5 below it.
                this.m_printMethodTool.m_mthDrawString("语", m_fntItem, m_intStartX, m_intCurrentY + Convert.ToInt32(this.m_printMethodTool.m_fltGetStringHeight("评", m_fntItem)) + 5);

                if (!string.IsNullOrEmpty(strNote))
                {
                    string xmlSummary = this.m_dtbBaseInfo.Rows[0]["xml_summary_vchr"].ToString().Trim();

                    int intTempX = m_intStartX + 20;
                    {
                        // The remark starts at the divider, 3 below the box top, drawn in a single
                        // call with no width passed.
                        this.m_printMethodTool.m_mthDrawString(strNote, this.m_fntItem, intTempX, this.m_intCurrentY + 3);
                    }
                }

                // The state moves to 4 only when no further page has been requested. It is checked
                // in this same call, so the annotation block below can run right away.
                if (!m_printPageEventArgs.HasMorePages)
                {
                    this.m_intCurrentPrintType = 4;
                }

                // The cursor moves below the box, so an annotation printed in the same call starts
                // under it.
                this.m_intCurrentY += intNoteHeight;
            }
            // This block also runs in the same call immediately after state 3 completes, not only
            // on a later page.
            if (this.m_intCurrentPrintType == 4)//"打印总结意义"----------------------------
            {
                string strDesc = m_dtbBaseInfo.Rows[0]["annotation_vchr"].ToString().Trim();
                // With no annotation text nothing is drawn, and the state goes straight to 5.
                if (!string.IsNullOrEmpty(strDesc))
                {
                    string xmlStr = m_dtbBaseInfo.Rows[0]["xml_annotation_vchr"].ToString().Trim();


                    // Annotation text is indented 40 units; its measuring width is the print width
                    // minus that indent.
                    int intTempX = m_intStartX + 40;
                    int intCurHeight = 0;

                    // The measured size includes the label line and one item spacing, which is why
                    // the text rectangle below subtracts both from the height.
                    SizeF fSizeTemp = this.m_rectGetPrintStringRectangle(
                        this.m_fntItemTitle, this.m_fntItem,
                        strDesc, this.m_intPrintWidth - intTempX,
                        m_intItemSpace,
                        this.m_printPageEventArgs.Graphics);

                    intCurHeight = (int)fSizeTemp.Height;

                    // If the annotation does not fit, ask for another page once and leave the state
                    // at 4. The annotation is then printed on the next page, never split.
                    if (this.m_intCurrentY + intCurHeight > this.m_intEndY && !m_blnBlockMoved)
                    {
                        m_blnBlockMoved = true;
                        this.m_printPageEventArgs.HasMorePages = true;
                        return;
                    }
                    // The flag clears once the annotation is drawn. On a retry the flag is already
                    // set, so the annotation is drawn even if it is still taller than the space
                    // left.
                    m_blnBlockMoved = false;

                    m_printMethodTool.m_mthDrawString(this.m_strAnnotation, this.m_fntItemTitle, this.m_intStartX, this.m_intCurrentY);
                    // The cursor moves by the title font height to leave the label line.
                    this.m_intCurrentY += this.m_fntItemTitle.Height;

                    //文本打印位置
                    Rectangle rectTemp = new Rectangle(intTempX,
                        this.m_intCurrentY, (int)fSizeTemp.Width,
                        (int)(fSizeTemp.Height - this.m_fntItemTitle.Height - this.m_intItemSpace));


                    // Renders the plain annotation text using the formatting in the
                    // xml_annotation_vchr markup, inside the computed rectangle.
                    clsPrintRichTextContext objRtfContext = new clsPrintRichTextContext(Color.Black, this.m_fntItem);
                    objRtfContext.m_mthPrintText(strDesc,
                        xmlStr, this.m_fntItem,
                        System.Drawing.Color.Black,
                        rectTemp, this.m_printPageEventArgs.Graphics);

                    // The cursor moves past the drawn text plus one item spacing.
                    this.m_intCurrentY += rectTemp.Height + m_intItemSpace;
                }

                // The state moves to 5 unless a new page is pending.
                if (!m_printPageEventArgs.HasMorePages)
                {
                    this.m_intCurrentPrintType = 5;
                }
            }
        }
        /// <summary>
        /// 根据传入的样式信息重新设置打印坐标
        /// </summary>
        /// <param name="p_objReportStyle">样式设置信息</param>
        public override void m_mthSetPrintColumnInfo(clsLisReportGroupInfo_VO p_objReportStyle)
        {
            // A null style leaves the current column array and titles unchanged.
            if (p_objReportStyle == null)
            {
                return;
            }
            {
                // The split layout packs the table into the left half: 0, 5%, 35% and 45%, against
                // 0, 15%, 45% and 68% when unsplit. With a start of 50 and a width of 700 that is
                // 50, 85, 295, 365 versus 50, 155, 365, 526.
                if (blnHasTwoPart)
                {
                    this.m_fltColumnArr = new float[]{m_intStartX,
                    m_intStartX + this.m_intPrintWidth * 0.05f,
                    m_intStartX + this.m_intPrintWidth * 0.35f,
                    m_intStartX + this.m_intPrintWidth * 0.45f};
                }
                else
                {

                    this.m_fltColumnArr = new float[]{m_intStartX,
                    m_intStartX + this.m_intPrintWidth * 0.15f,
                    m_intStartX + this.m_intPrintWidth * 0.45f,
                    m_intStartX + this.m_intPrintWidth * 0.68f};
                }

                // Titles and data column names are parallel arrays; index i of one labels index i
                // of the other, and the row loop relies on both having four entries.
                this.m_strColTitleNameArr = new string[] { "", "抗生素", "敏感性", "MIC" };
                this.m_strColNameArr = new string[] { "check_item_english_name_vchr", "check_item_name_vchr", "result_vchr", "result2_vchr" };

                // The result width is 30% of the print width times 0.9 in either layout.
                this.m_fltResultPrintWidth = (this.m_fltColumnArr[2] - this.m_fltColumnArr[1]) * 0.90f;

            }

        }
        /// <summary>
        /// 计算打印项目内容的大概高度
        /// </summary>
        /// <param name="p_dvTemp">打印项目视图</param>
        /// <returns>大概高度</returns>
        private int m_intCalcPrintHeight(DataView p_dvTemp)
        {
            // A null or empty view estimates zero height.
            if (p_dvTemp == null
                || p_dvTemp.Count <= 0)
            {
                return 0;
            }

            // Every row in the view passed in is counted; the caller passes the view already
            // filtered to drug rows.
            int intCounter = p_dvTemp.Count;

            int intHeight = 0;
            int intHeightTemp = 0;
            DataRowView drvTemp = null;
            string strTemp = null;
            int intItemHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", this.m_fntItem));
            for (int intCurIndex = 0; intCurIndex < p_dvTemp.Count; intCurIndex++)
            {
                drvTemp = p_dvTemp[intCurIndex];
                strTemp = drvTemp["result_vchr"].ToString().Trim();
                // The estimate measures result_vchr, with each row at least one item-font line
                // high, as printed rows are.
                intHeightTemp = Convert.ToInt32(
                        m_printMethodTool.m_fltGetStringHeight(
                        strTemp, this.m_fntItem));
                intHeightTemp = Math.Max(intHeightTemp, intItemHeight);

                intHeight += intHeightTemp;
            }


            // Spacing is counted before each row, so n rows add n gaps. Five rows 14 high
            // with a spacing of 3 give 70 + 15 = 85.
            intHeight += m_intItemSpace * intCounter;
            return intHeight;
        }
    }
}
