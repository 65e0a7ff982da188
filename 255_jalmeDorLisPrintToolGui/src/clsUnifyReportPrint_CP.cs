/*
 * Two overrides draw a lab report onto a print page. m_mthPrintBseInfo writes the report title and
 * three lines of patient and sample fields. m_mthPrintResultItem writes result items grouped by
 * apply_unit_id_chr, with column titles for each group. Both advance the shared vertical cursor
 * m_intCurrentY. Paging depends on state kept between calls: an itemprint column added to the
 * result table marks the items already drawn, and m_intCurrentPrintType and HasMorePages tell the
 * next page how to continue. m_IntCalcAppUnitHeight estimates a group's height, so a group that
 * would not fit moves whole to the next page.
 */
using System;
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.Utility;
using System.Drawing;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// 客户端统一报告打印
    /// </summary>
    public class clsUnifyReportPrint_CP : clsPrintLisReportBase 
    {
        #region 打印检验项目
        /// <summary>
        /// Draws nothing unless the result table and column positions exist and
        /// m_intCurrentPrintType is 1. Each call draws as many unprinted items as fit between
        /// m_intCurrentY and m_intEndY.
        /// </summary>
        public override void m_mthPrintResultItem()
        {
            if (m_dtItemResult == null)
            {
                return;
            }

            if (m_fltColumnArr == null || m_fltColumnArr.Length == 0)
            {
                return;
            }

            // The itemprint flag is created on first use with default 0. It stays in
            // m_dtItemResult across pages, so items drawn on an earlier page are filtered out of
            // later ones.
            if (!m_dtItemResult.Columns.Contains("itemprint"))
            {
                DataColumn dtcTemp = new DataColumn("itemprint", typeof(int));
                dtcTemp.DefaultValue = 0;
                m_dtItemResult.Columns.Add(dtcTemp);
            }

            DataTable[] dtArr;

            // Rows with resulttype_chr 3 and rows already marked as printed are excluded. The
            // distinct apply_unit_id_chr values of the remaining rows become the groups, in order
            // of first occurrence.
            m_dtvItemResult.RowFilter = "itemprint = 0 and resulttype_chr <> 3"; 
            DataTable dtTmpTable = m_dtvItemResult.ToTable(true, new string[] { "apply_unit_id_chr" });
            dtArr = new DataTable[dtTmpTable.Rows.Count];

            string m_strapply_unit_id_chr = null;
            DataView v = null;
            for (int i = 0; i < dtTmpTable.Rows.Count; i++)
            {
                m_strapply_unit_id_chr = dtTmpTable.Rows[i]["apply_unit_id_chr"].ToString().Trim();
                // Each group is cut from a fresh copy of the filtered view, so the group tables
                // are detached copies. Drawing reads those copies, while the printed marks are
                // written back through m_dtvItemResult.
                v = m_dtvItemResult.ToTable().DefaultView;
                v.RowFilter = "apply_unit_id_chr='" + m_strapply_unit_id_chr + "' and itemprint = 0";
                dtArr[i] = v.ToTable();
            }

            int iColCount = m_fltColumnArr.Length;

            float fltTempHeight;

            fltTempHeight = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);

            if (m_intCurrentPrintType == 1)
            {
                string strItemResult = "";
                string strItemResultFlag = "";                
                int iRowHeight = 0;
                // This is the base row height: the height of a short sample string in the item
                // font. It is used when a reference range is empty or measures less.
                int iItemResultHeight = System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
                int iSubItemHeight = 0;
                DataView dvTemp = null;               
                bool blnShouldBreak = false;

                string strTmpItemID = null;
                DataView dtvTemp;
                int i_Num = 0; //b表计数
                string strTmp = null;
                int iAppUnitHeight;
                //字段数组分别为序号 项目名 结果 参考范围 结果范围值单位
                for (int i = 0; i < dtArr.Length; i++)
                {
                    dvTemp = dtArr[i].DefaultView;

                    //应用组间隔
                    iAppUnitHeight = m_IntCalcAppUnitHeight(dvTemp);
                    fltTempHeight = m_printMethodTool.m_fltGetStringHeight("测试", m_fntItemTitle);
                    // A group that would overrun the page bottom moves whole to the next page,
                    // unless it is the first group this call draws. That first group is always
                    // started, so a group taller than a page still prints, split item by item
                    // below.
                    if (m_intCurrentY + iAppUnitHeight > m_intEndY && i != 0)
                    {
                        //既然到了行尾,这一行就不打印了,让它打印到下一页.
                        m_intCurrentItemIdx = 0;
                        m_intCurrentPrintType = 1;
                        m_printPageEventArgs.HasMorePages = true;
                        break;
                    }

                    //画线
                    m_printMethodTool.m_mthDrawLine(m_intStartX,
                        m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

                    //打印检验组列标题
                    for (int j = 0; j < iColCount; j++)
                    {

                        //结果列特殊处理
                        if (j == 1)
                        {
                            float widthm_intColumn2 = m_printMethodTool.m_fltGetStringWidth(m_strResult + "↑", m_fntItemTitle);
                            float m_intColumn2 = m_fltColumnArr[1];
                            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[1],
                                m_fntItemTitle, m_intColumn2, m_intCurrentY);
                        }
                        else
                        {
                            // Column 0's title is the group name: print_title_vchr from the
                            // group's first row when that is present and non-empty, otherwise
                            // apply_unit_name_vchr, otherwise the title of the result column.
                            if (j == 0)
                            {
                                //打印标题
                                strTmp = null;
                                if (dtArr[i].Columns.Contains("print_title_vchr"))
                                    strTmp = dtArr[i].Rows[0]["print_title_vchr"].ToString().Trim();

                                //若未启用打印标题则取申请单位名称
                                if (string.IsNullOrEmpty(strTmp))
                                {
                                    if (dtArr[i].Columns.Contains("apply_unit_name_vchr"))
                                        strTmp = dtArr[i].Rows[0]["apply_unit_name_vchr"].ToString().Trim();
                                    else
                                        strTmp = m_strColTitleNameArr[1];
                                }
                                m_printMethodTool.m_mthDrawString(strTmp, m_fntItemTitle,
                                    m_fltColumnArr[j], m_intCurrentY);
                            }
                            else
                            {
                                m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[j], m_fntItemTitle,
                                    m_fltColumnArr[j], m_intCurrentY);
                            }
                        }
                    }
                    // The cursor moves down by the height of the first column title in the title
                    // font, and the underline is drawn 3 units above the new position.
                    fltTempHeight = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);
                    m_intCurrentY += System.Convert.ToInt32(fltTempHeight);
                    m_printMethodTool.m_mthDrawLine(m_intStartX,
                        m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);//标题画下划线
                    blnShouldBreak = false;
                    // Each group starts at index 0. A group split across pages also restarts at 0
                    // on the next page, because its already printed items have been filtered out
                    // of the new group table.
                    m_intCurrentItemIdx = 0;

                    for (; m_intCurrentItemIdx < dvTemp.Count; m_intCurrentItemIdx++)
                    {
                        iSubItemHeight = 0;

                        strTmpItemID = dvTemp[m_intCurrentItemIdx]["check_item_id_chr"].ToString().Trim();

                        //参考范围行高重新计算
                        strItemResult = dvTemp[m_intCurrentItemIdx]["refrange_vchr"].ToString().Trim();

                        // The row height is the larger of the reference-range height and the base
                        // height. For example, a two-line range measuring 28 against a base of 14
                        // gives 28, and an empty range gives 14.
                        if (!string.IsNullOrEmpty(strItemResult))
                        {
                            iSubItemHeight = System.Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(strItemResult, m_fntItem));
                        }
                        if (iSubItemHeight < iItemResultHeight)
                        {
                            iSubItemHeight = iItemResultHeight;
                        }

                        // If the item plus its spacing would pass m_intEndY, the loop stops before
                        // drawing it, and blnShouldBreak ends the group loop too. The item stays
                        // unmarked, so it is the first item printed on the next page.
                        if ((m_intCurrentY + m_intItemSpace + iSubItemHeight) > m_intEndY)
                        {
                            m_intCurrentPrintType = 1;
                            m_printPageEventArgs.HasMorePages = true;
                            blnShouldBreak = true;
                            break;
                        }

                        m_intCurrentY += m_intItemSpace;

                        for (int j = 0; j < iColCount; j++)
                        {
                            //结果列特殊处理
                            if (j == 1)
                            {
                                strItemResult = dvTemp[m_intCurrentItemIdx]
                                    [m_strColNameArr[j]].ToString().Trim();

                                strItemResultFlag = dvTemp[m_intCurrentItemIdx]
                                    ["abnormal_flag_chr"].ToString().Trim();
                                //打印箭头符号的位置
                                float widthm_intColumn2 = m_printMethodTool.m_fltGetStringWidth(strItemResult + " ↑", m_fntItem);
                                float m_intColumn2 = m_fltColumnArr[1];


                                // An empty abnormal_flag_chr draws the result in the item font.
                                // Any non-empty flag switches to the abnormal font: H, L, DH and
                                // DL add one or two arrows, and any other flag adds two spaces.
                                if (string.IsNullOrEmpty(strItemResultFlag))
                                {
                                    m_printMethodTool.m_mthDrawString(strItemResult,
                                        m_fntItem, m_intColumn2, m_intCurrentY);
                                }
                                else
                                {
                                    switch (strItemResultFlag)
                                    {
                                        case "H":
                                            strItemResult += " ↑";
                                            break;
                                        case "L":
                                            strItemResult += " ↓";
                                            break;
                                        case "DH":
                                            strItemResult += " ↑↑";
                                            break;
                                        case "DL":
                                            strItemResult += " ↓↓";
                                            break;
                                        default:
                                            strItemResult += "  ";
                                            break;
                                    }

                                    m_printMethodTool.m_mthDrawString(strItemResult,
                                   m_fntAbnormalItemResult, m_intColumn2, m_intCurrentY);

                                }
                            }

                            else
                            {
                                if (j == 0)
                                {
                                    //项目序号
                                    strItemResult = m_intItemPrintNO.ToString();
                                    // m_intItemPrintNO runs on across groups and calls and is not
                                    // reset here. It is padded to two characters, so item 7 prints
                                    // as " 7 name" and item 12 as "12 name".
                                    if (strItemResult.Length < 2)
                                    {
                                        strItemResult = strItemResult.PadLeft(2, ' ');
                                    }
                                    strItemResult = strItemResult + " " +
                                        dvTemp[m_intCurrentItemIdx][m_strColNameArr[j]].ToString().Trim();
                                    m_intItemPrintNO++;
                                }
                                else
                                {
                                    strItemResult = dvTemp[m_intCurrentItemIdx]
                                        [m_strColNameArr[j]].ToString().Trim();
                                }
                                m_printMethodTool.m_mthDrawString(strItemResult, m_fntItem,
                                    m_fltColumnArr[j], m_intCurrentY);
                            }
                        }
                        // Finds the first row in m_dtvItemResult with this item's
                        // check_item_id_chr and marks it as printed. If the same id appears more
                        // than once, that first matching row is the one marked.
                        for (int k = 0; k < m_dtvItemResult.Count; k++)
                        {
                            if (
                                m_dtvItemResult[k]
                                ["check_item_id_chr"].ToString().Trim() == strTmpItemID)
                            {
                                i_Num = k;
                                break;
                            }
                        }
                        m_dtvItemResult[i_Num]["itemprint"] = 1;

                        m_intCurrentY += iSubItemHeight;
                    }
                    if (blnShouldBreak)
                    {
                        break;
                    }
                }

                // When a page ends without needing another, the stage moves to print type 2, which
                // stops this block from running again. Every itemprint flag is cleared, so a later
                // printing of the same table starts from its first item.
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
        /// Adds up each item's height (the reference-range height, or the base height when the
        /// range is empty) plus m_intItemSpace between items. For example, three items of 14, 14
        /// and 28 with spacing 4 give 56 + 4 × 2 = 64. The group title and the spacing before the
        /// first item are not counted, and an empty view returns −m_intItemSpace.
        /// </summary>
        public int m_IntCalcAppUnitHeight(DataView p_dvTemp)
        {//单个检验组的高度
            int m_intTempRowHeight = p_dvTemp.Count;//检验项目行高
            int m_intReturnHeight = 0; //检验组标题高度
            int iSubItemHeight = 0;
            DataRowView m_dwTemp = null;
            string strTempResult = null;
            for (int z = 0; z < p_dvTemp.Count; z++)
            {
                m_dwTemp = p_dvTemp[z];

                //参考范围行高重新计算
                strTempResult = m_dwTemp["refrange_vchr"].ToString().Trim();
                if (string.IsNullOrEmpty(strTempResult))
                {
                    iSubItemHeight = System.Convert.ToInt32(m_printMethodTool.
                        m_fltGetStringHeight("测试", m_fntItem));
                }
                else
                {
                    iSubItemHeight = System.Convert.ToInt32(m_printMethodTool.
                        m_fltGetStringHeight(strTempResult, m_fntItem));
                }

                m_intReturnHeight += iSubItemHeight;
            }
            m_intReturnHeight += m_intItemSpace *
                (m_intTempRowHeight - 1);
            return m_intReturnHeight;
        }

        #endregion

        #region 打印基本信息
        /// <summary>
        /// Returns without drawing when the base info or the report style is missing. Otherwise it
        /// reads row 0 of m_dtbBaseInfo for every field and moves m_intCurrentY past the title and
        /// three lines of fields.
        /// </summary>
        public override void m_mthPrintBseInfo()
        {
            if (m_dtbBaseInfo == null || m_objReportStyle == null)
            {
                return;
            }
            float fltTempLocation1 = m_intStartX;

            // Columns 2 to 4 start at fixed fractions of the print width measured from zero, not
            // from m_intStartX; with a width of 800 they fall at 224, 400 and 560.
            float fltTempLocation2 = m_intPrintWidth * 0.28f ;

            float fltTempLocation3 = m_intPrintWidth * 0.5f ;

            float fltTempLocation4 = m_intPrintWidth * 0.7f;

            // A title that holds the two characters /n but no real newline has them turned into
            // line breaks. The result is stored back into the style object, so later calls see the
            // converted text.
            if (m_objReportStyle.m_strPRINT_TITLE_VCHR.Contains("/n") &&
                !m_objReportStyle.m_strPRINT_TITLE_VCHR.Contains("\n"))
                m_objReportStyle.m_strPRINT_TITLE_VCHR = m_objReportStyle.m_strPRINT_TITLE_VCHR.Replace("/n", "\n");

            m_printMethodTool.m_mthPrintTitle(
                m_objReportStyle.m_strPRINT_TITLE_VCHR
                , m_fntReportTitle, m_intCurrentY, m_intPrintWidth);
            // The cursor moves down by the measured title height in the report title font, plus
            // m_intTitleSpace.
            m_intCurrentY += System.Convert.ToInt32(
                m_printMethodTool.m_fltGetStringHeight(
                m_objReportStyle.m_strPRINT_TITLE_VCHR,
                 m_fntReportTitle))
                 + m_intTitleSpace;

            //姓名
            string strTemppatient_name = m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
            //颜色区分
            Font fnt2 = m_fntGetSpecialPrintFont("patient_name_vchr",
                m_fntElment, m_fntSpecialElment);
            // Each value's font comes from m_fntGetSpecialPrintFont, which is given the column
            // name and both element fonts, while each label is drawn in m_fntElmentTitle.
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fnt2,
                m_strPatientName, strTemppatient_name,
                fltTempLocation1, m_intCurrentY);

            //门诊号住院号判定
            #region 门诊号住院号判定，查找成功打印输出
            string strPatientType = m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            string strTemp = null;
            // As in the result layout, "2" gives 门诊号 with patientcardid_chr, "3" gives 体检号 with
            // pepatientid_chr, and any other value gives 住院号 with inpatientid_chr. The chosen
            // label is kept in the field m_strInPatientNo.
            switch (strPatientType)
            {
                case "2":
                    m_strInPatientNo = "门诊号:";

                    strTemp = m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    fnt2 = m_fntGetSpecialPrintFont("patientcardid_chr",
                      m_fntElment, m_fntSpecialElment);

                    break;
                case "3":
                    m_strInPatientNo = "体检号:";

                    strTemp = m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    fnt2 = m_fntGetSpecialPrintFont("pepatientid_chr",
                      m_fntElment, m_fntSpecialElment);
                    break;
                default:
                    m_strInPatientNo = "住院号:";

                    strTemp = m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    fnt2 = m_fntGetSpecialPrintFont("inpatientid_chr",
                      m_fntElment, m_fntSpecialElment);
                    break;
            }
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fnt2,
                m_strInPatientNo, strTemp, fltTempLocation2, m_intCurrentY);
            #endregion

            //样本类型
            strTemppatient_name = m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();
            fnt2 = m_fntGetSpecialPrintFont("sample_type_desc_vchr",
                  m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fnt2,
                m_strSampleType, strTemppatient_name,
                fltTempLocation3, m_intCurrentY);

            //科室
            strTemppatient_name = m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
            fnt2 = m_fntGetSpecialPrintFont("app_dept_name",
                  m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fnt2,
                m_strDepartment, strTemppatient_name,
                fltTempLocation4, m_intCurrentY);

            // Each new line advances by the height of m_strSampleID in the title font, however
            // tall the fields on the line being left measure.
            m_intCurrentY += System.Convert.ToInt32(
            m_printMethodTool.m_fltGetStringHeight(m_strSampleID,
                  m_fntElmentTitle));

            //性别
            strTemppatient_name = m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
            fnt2 = m_fntGetSpecialPrintFont("sex_chr",
               m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fnt2,
                m_strSex, strTemppatient_name,
                fltTempLocation1, m_intCurrentY);

            //编号
            strTemppatient_name = m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
            fnt2 = m_fntGetSpecialPrintFont("form_no_chr",
              m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fnt2,
                m_strCheckNo, strTemppatient_name,
                fltTempLocation2, m_intCurrentY);

            //送检医生
            strTemppatient_name = m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
            fnt2 = m_fntGetSpecialPrintFont("applyer",
             m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fnt2,
                m_strApplyDoc, strTemppatient_name,
                fltTempLocation3, m_intCurrentY);

            //采样时间
            strTemppatient_name = "";
            try
            {
                // accept_dat is shown to the second. A missing or unparsable value leaves the
                // field blank rather than stopping the header.
                strTemppatient_name = DateTime.Parse(
                    m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch { }
            fnt2 = m_fntGetSpecialPrintFont("accept_dat",
                  m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fnt2,
                m_strCheckDate, strTemppatient_name,
                fltTempLocation4, m_intCurrentY);

            m_intCurrentY += System.Convert.ToInt32(
                m_printMethodTool.m_fltGetStringHeight(m_strSampleID,
                  m_fntElmentTitle));

            //年龄
            strTemppatient_name = m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();
            fnt2 = m_fntGetSpecialPrintFont("age_chr",
            m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fnt2,
                m_strAge, strTemppatient_name,
                fltTempLocation1, m_intCurrentY);

            //病区床位
            strTemppatient_name = m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
            fnt2 = m_fntGetSpecialPrintFont("bedno_chr",
              m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fnt2,
                m_strBedNo, strTemppatient_name,
                fltTempLocation2, m_intCurrentY);

            //标本状态
            strTemppatient_name = m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
            fnt2 = m_fntGetSpecialPrintFont("app_samplestatus",
              m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, fnt2,
                m_strSampleStatus, strTemppatient_name,
                fltTempLocation3, m_intCurrentY);

            m_intCurrentY += System.Convert.ToInt32(
                m_printMethodTool.m_fltGetStringHeight(m_strSampleID,m_fntElmentTitle));
            // One extra unit of space is left below the third line of fields.
            m_intCurrentY += 1;
        }
        #endregion
    }
}
