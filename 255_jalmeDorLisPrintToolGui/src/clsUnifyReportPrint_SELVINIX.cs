/*
 * Draws the result and patient-information sections of a laboratory report page through
 * m_printMethodTool, moving the shared vertical cursor m_intCurrentY down the page as each section
 * is drawn. m_mthPrintBseInfo prints the report title and three rows of patient and sample fields.
 * m_mthPrintResultItem prints result rows grouped by applying unit, adding a fixed table of four
 * phase reference ranges to rows whose text contains certain hormone words. Paging relies on an
 * "itemprint" column in the result table: drawn rows are set to 1, each call regroups only rows
 * still at 0, and a call that ends without requesting another page resets every flag to 0 and sets
 * m_intCurrentPrintType to 2.
 */
using System;
using System.Linq;
using System.Drawing;
using jalmeDor.Pub.PrintPreview;
using System.Data;
using jalmeDor;


namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// Report printer whose result section adds four phase reference columns; the fields, fonts,
    /// drawing tool and page state that both overrides use are inherited from
    /// clsPrintLisReportBase.
    /// </summary>
    public class clsUnifyReportPrint_SELVINIX : clsPrintLisReportBase
    {
        #region 打印检验结果项目
        /// <summary>
        /// Prints result rows for the current page while m_intCurrentPrintType is 1, one block per
        /// applying unit, each block with its own header row. It stops and sets HasMorePages when a
        /// later block or the next row would pass m_intEndY; drawn rows are flagged so the next
        /// call regroups only the rows that are left.
        /// </summary>
        public override void m_mthPrintResultItem()
        {
            //如果检验结果项目为空，或者打印列名为空,直接返回
            if (m_dtItemResult == null || m_fltColumnArr == null || m_fltColumnArr.Length == 0)
            {
                // With no result table or no column layout, nothing is drawn, no flag column is
                // added and m_intCurrentPrintType keeps its value.
                return;
            }
            // The column is added with default 0 on the first call, so every existing row starts
            // as unprinted; on later calls it already exists, and the flags set on earlier pages
            // are kept.
            if (!m_dtItemResult.Columns.Contains("itemprint")) //判断打印标识列是否存在
            {
                DataColumn P_dcItemPrintFlag = new DataColumn("itemprint", typeof(int));
                P_dcItemPrintFlag.DefaultValue = 0;
                m_dtItemResult.Columns.Add(P_dcItemPrintFlag);
            }
            //数据源中非描述“结果类型resulttype_chr  1.定量2.定性3.描述 ”、打印标志为0的项目被检验申请单位分组
            m_dtvItemResult.RowFilter = "itemprint = 0 and resulttype_chr <> 3";
            //通过DataView  的ToTable 方法，返回去除重复行的应用单位（部门）
       
            DataTable P_dtbItemGroupbyApplyUnit = m_dtvItemResult.ToTable(true, new string[] { "apply_unit_id_chr" });
            //全部有检验项目的部门分组信息，可能为多个，然后再对每一组进行遍历，分别打印（继续判断是否需要跨页）。如果连续两组中，第一组当前页打印不下，
            //接着打印第二组，那么新的一页要重现第二组数据部分的打印
            DataTable[] p_dtbItemWithApplyUnit = new DataTable[P_dtbItemGroupbyApplyUnit.Rows.Count];
            string p_strAppUnitID = null;
            DataView p_dvItemWithAppUnit = null;
            // Builds one table per distinct applying unit from rows that are still unprinted and
            // not of result type 3; these tables are snapshots taken here, so flags set while
            // drawing do not change them during this call.
            for (int i = 0; i < P_dtbItemGroupbyApplyUnit.Rows.Count; i++)
            {
                p_strAppUnitID = P_dtbItemGroupbyApplyUnit.Rows[i]["apply_unit_id_chr"].ToString().Trim();
                //通过DataView  的ToTable ，将同一个申请科室且打印标志为0的数据转换成 DataTable 类型 
                p_dvItemWithAppUnit = m_dtvItemResult.ToTable().DefaultView;
                // The id is trimmed, and any single quote is doubled so it stays inside the quoted
                // filter literal, e.g. O'1 becomes O''1.
                p_dvItemWithAppUnit.RowFilter = "apply_unit_id_chr='" + p_strAppUnitID.Replace("'", "''") + "' and itemprint = 0";
                p_dtbItemWithApplyUnit[i] = p_dvItemWithAppUnit.ToTable();
            }
			 #region 设置打印列开始位置和各期参考值列位置
            //项目列的起始坐标X
            m_fltColumnArr = new float[] { m_intStartX,m_intStartX+(m_intPrintWidth*0.20f),m_intStartX+(m_intPrintWidth*0.4f),m_intStartX+(m_intPrintWidth*0.48f) };
            //各期参考值列的起始坐标X
            float[] p_rfCargeStandard = new float[] { m_intStartX + (m_intPrintWidth * 0.60f), m_intStartX + (m_intPrintWidth * 0.70f), m_intStartX + (m_intPrintWidth * 0.80f), m_intStartX + (m_intPrintWidth * 0.90f) };
            // Each of these four arrays holds one range string per phase column, in the order of
            // the headings drawn at p_rfCargeStandard[0] to [3]; which array a row uses depends on
            // the words matched in its printed text further down.
            string[] p_strMorningFollicular = new string[] { "2.8-11.3", "5.8-21", "1.2-9.0", "9.7-153" };//卵泡刺激素各期参考值
            string[] p_strPeriOvulation = new string[] { "1.1-11.6", "17-77", "0-14.7", "11.3-39.8" };//促黄体生成素各期参考值
            string[] p_strPeriCorpluteum = new string[] { "0-578", "124-1468", "101-905", "0-110" };//雌二醇各期参考值
            string[] p_strPostmenopausal = new string[] { "0-12.8", "2.83-26.1", "0-26.6", "0-11.0" };//孕酮各期参考值

            // The layout just assigned has four columns, so the header and row loops run over
            // indexes 0 to 3, with index 1 as the result column. With m_intStartX 20 and
            // m_intPrintWidth 700, the columns start at 20, 160, 300 and 356, and the phase
            // columns at 440, 510, 580 and 650.
            int intGridColNum = m_fltColumnArr.Length;
            float intTitlePadding;
            // The header loop reads m_strColTitleNameArr[0] to [3], and the row loop reads
            // m_strColNameArr[0] to [3], so both arrays need at least four entries.
            intTitlePadding = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);
            //单列打印，  每项检测项目打印
			#endregion

            #region 单列打印
            if (m_intCurrentPrintType == 1)
            {
                string p_strCharge = "";

                int p_intHeight;
                // The height of a two-character sample in the item font is the minimum row height,
                // so a row with an empty or short reference range still gets one full text line.
                int p_intMaxItemNameHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
                int p_intItemHeight = 0;

                // Set when a row does not fit, so that the outer group loop also stops after the
                // inner loop breaks.
                bool p_bolIsBreakBreak = false;

                DataView p_dvForApplyUnitItem = null;

                string p_strItem_Id = null;
                DataView dw = null;
                // Index in m_dtvItemResult of the row most recently flagged; it starts at 0 and
                // keeps its value from one row to the next.
                int Item_i = 0;
                for (int appi = 0; appi < p_dtbItemWithApplyUnit.Length; appi++)//通过检验项目的申请科室，打印项目结果
                {
                    p_dvForApplyUnitItem = p_dtbItemWithApplyUnit[appi].DefaultView;                            //DataView对象 
                    // The estimated block height is used only to decide whether a group after the
                    // first should move to a new page.
                    p_intHeight = m_IntCalcAppUnitHeight(p_dvForApplyUnitItem);
                    intTitlePadding = m_printMethodTool.m_fltGetStringHeight("测试", m_fntItemTitle);
                    //考虑多余一个科室时，需要换页打印
                    if (m_intCurrentY + p_intHeight > m_intEndY && appi != 0)
                    {
                        // The first group on a page is always started, even if its estimate is too
                        // tall, and is then split row by row by the per-row check. A later group
                        // that would not fit whole is left for the next page, where it is
                        // regrouped and its header is drawn again.
                        m_intCurrentItemIdx = 0;
                        m_intCurrentPrintType = 1;
                        m_printPageEventArgs.HasMorePages = true;
                        break;
                    }
                    //画横线
                    m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

                    // Draws the header row. Column 0 shows the group's print title or unit name,
                    // column 1 shows the result title plus the four phase headings at the
                    // reference positions, and columns 2 and 3 show their titles.
                    for (int i = 0; i < intGridColNum; ++i)
                    {
                        if (i == 1)
                        {

                            float p_fltVauePrintLen = m_printMethodTool.m_fltGetStringWidth(m_strResult + "↑", m_fntItemTitle);
                            float p_fltStartX = m_fltColumnArr[1];
                            m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[1], m_fntItemTitle, p_fltStartX, m_intCurrentY);
                            m_printMethodTool.m_mthDrawString("卵泡期", m_fntItemTitle, p_rfCargeStandard[0], m_intCurrentY);
                            m_printMethodTool.m_mthDrawString("排卵期", m_fntItemTitle, p_rfCargeStandard[1], m_intCurrentY);
                            m_printMethodTool.m_mthDrawString("黄体期", m_fntItemTitle, p_rfCargeStandard[2], m_intCurrentY);
                            m_printMethodTool.m_mthDrawString("绝经期", m_fntItemTitle, p_rfCargeStandard[3], m_intCurrentY);
                        }
                        else
                        {
                            if (i == 0) //第0列为申请科室名称
                            {
                                // Only the first row of the group is read; print_title_vchr falls
                                // back to apply_unit_name_vchr when it is empty after trimming.
                                string strTitleInfo = p_dtbItemWithApplyUnit[appi].Rows[0]["print_title_vchr"].ToString().Trim();
                                if (string.IsNullOrEmpty(strTitleInfo))
                                {
                                    strTitleInfo = p_dtbItemWithApplyUnit[appi].Rows[0]["apply_unit_name_vchr"].ToString().Trim();
                                }

                                m_printMethodTool.m_mthDrawString(strTitleInfo, m_fntItemTitle, m_fltColumnArr[i], m_intCurrentY);
                            }
                            else
                            {
                                m_printMethodTool.m_mthDrawString(m_strColTitleNameArr[i], m_fntItemTitle, m_fltColumnArr[i], m_intCurrentY);
                            }
                        }
                    }
                    intTitlePadding = m_printMethodTool.m_fltGetStringHeight(m_strColTitleNameArr[0], m_fntItemTitle);
                    // Moves the cursor below the header by the height of the first column title in
                    // the title font, before the second rule is drawn.
                    m_intCurrentY += Convert.ToInt32(intTitlePadding);

                    //画横线
                    m_printMethodTool.m_mthDrawLine(m_intStartX, m_intCurrentY - 3, m_intStartX + m_intPrintWidth, m_intCurrentY - 3);

                    p_bolIsBreakBreak = false;

                    // The row index is the shared field m_intCurrentItemIdx and restarts at 0 for
                    // each group, because each group table holds only rows that were unflagged
                    // when the groups were built.
                    for (m_intCurrentItemIdx = 0; m_intCurrentItemIdx < p_dvForApplyUnitItem.Count; m_intCurrentItemIdx++)//循环打印项目结果通过检验项目的申请科室
                    {
                        p_intItemHeight = 0;
                        p_strItem_Id = p_dvForApplyUnitItem[m_intCurrentItemIdx]["check_item_id_chr"].ToString().Trim();
                        //有打印的有效参考值项目
                        p_strCharge = p_dvForApplyUnitItem[m_intCurrentItemIdx]["refrange_vchr"].ToString().Trim();
                        // Row height is the height of the reference-range text in the item font,
                        // raised to at least p_intMaxItemNameHeight, so a multi-line range makes
                        // the whole row taller.
                        if (!string.IsNullOrEmpty(p_strCharge))
                        {
                            p_intItemHeight = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(p_strCharge, m_fntItem));

                        }
                        if (p_intItemHeight < p_intMaxItemNameHeight)
                        {
                            p_intItemHeight = p_intMaxItemNameHeight;
                        }

                        //如果当前坐标下，不再打印下个项目了，这换页打印
                        if ((m_intCurrentY + m_intItemSpace + p_intItemHeight) > m_intEndY)
                        {

                            // The remaining rows of this group are still flagged 0, so the next
                            // call regroups them and prints this unit's header again on the new
                            // page.
                            m_intCurrentPrintType = 1;
                            m_printPageEventArgs.HasMorePages = true;
                            p_bolIsBreakBreak = true;
                            break;
                        }

                        // The spacing is added above each row, matching the spacing included in
                        // the fit check just made.
                        m_intCurrentY += m_intItemSpace;              //各项目之间的间距

                        #region 分列打印
                        for (int i = 0; i < intGridColNum; ++i)
                        {
                            if (i == 1)//第二列为检验结果
                            {
                                string printValue = p_dvForApplyUnitItem[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                                string printValueAbnormalFlag = p_dvForApplyUnitItem[m_intCurrentItemIdx]["abnormal_flag_chr"].ToString().Trim();
                                float p_fltVauePrintLen = m_printMethodTool.m_fltGetStringWidth(printValue + " ↑", m_fntItem);
                                float p_fltStartX = m_fltColumnArr[1];
                                // With an empty flag, the plain value is drawn in the item font.
                                // Any non-empty flag switches to m_fntAbnormalItemResult: value
                                // 5.2 with flag H prints "5.2 ↑", and with DL prints "5.2 ↓↓"; an
                                // unlisted flag adds two spaces but still uses the abnormal font.
                                if (string.IsNullOrEmpty(printValueAbnormalFlag))
                                {
                                    m_printMethodTool.m_mthDrawString(printValue, m_fntItem, p_fltStartX, m_intCurrentY);
                                }
                                else
                                {
                                    switch (printValueAbnormalFlag)
                                    { 
                                        case "H":
                                            printValue += " ↑";
                                            break;
                                        case "L":

                                            printValue += " ↓";
                                            break;
                                        case "DH":

                                            printValue += " ↑↑";
                                            break;
                                        case "DL":

                                            printValue += " ↓↓";
                                            break;
                                        default:
                                            printValue += "  ";
                                            break;
                                    }
                                    
                                    
                                    
                                    m_printMethodTool.m_mthDrawString(printValue, m_fntAbnormalItemResult, p_fltStartX, m_intCurrentY);
                                }
                            }
                            else
                            {
                                string printValue;
                                if (i == 0)
                                {
                                    // Column 0 is prefixed with the running number
                                    // m_intItemPrintNO, padded to two characters, so 7 prints as "
                                    // 7 " and 12 as "12 " before the name. The counter is a field,
                                    // so numbering continues across groups and pages.
                                    string p_strItemPrintNO = m_intItemPrintNO.ToString();
                                    if (p_strItemPrintNO.Length < 2)
                                    {
                                        p_strItemPrintNO = p_strItemPrintNO.PadLeft(2, ' ');
                                    }
                                    printValue = p_strItemPrintNO + " " + p_dvForApplyUnitItem[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                                    
                                    m_intItemPrintNO = m_intItemPrintNO + 1;

                                }
                                else
                                {
                                    printValue = p_dvForApplyUnitItem[m_intCurrentItemIdx][m_strColNameArr[i]].ToString().Trim();
                                }
                                m_printMethodTool.m_mthDrawString(printValue, m_fntItem, m_fltColumnArr[i], m_intCurrentY);
                                // The text of each non-result cell is checked for 卵泡, 雌二醇, 促黄体 and
                                // 孕酮 in that order, and only the first match draws its four ranges
                                // on this row. Column 0 text, which includes the number prefix, is
                                // checked the same way as columns 2 and 3.
                                if (printValue.Contains("卵泡"))
                                {
                                    for (int r = 0; r < 4; ++r)
                                    {
                                        m_printMethodTool.m_mthDrawString(p_strMorningFollicular[r], m_fntItem, p_rfCargeStandard[r], m_intCurrentY);//项目各期参考值
                                    }
                                }
                                else if (printValue.Contains("雌二醇"))
                                {
                                    for (int r = 0; r < 4; ++r)
                                    {
                                        m_printMethodTool.m_mthDrawString(p_strPeriCorpluteum[r], m_fntItem, p_rfCargeStandard[r], m_intCurrentY);//项目各期参考值
                                    }
                                }
                                else if (printValue.Contains("促黄体"))
                                {
                                    for (int r = 0; r < 4; ++r)
                                    {
                                        m_printMethodTool.m_mthDrawString(p_strPeriOvulation[r], m_fntItem, p_rfCargeStandard[r], m_intCurrentY);//项目各期参考值
                                    }
                                }
                                else if (printValue.Contains("孕酮"))
                                {
                                    for (int r = 0; r < 4; ++r)
                                    {
                                        m_printMethodTool.m_mthDrawString(p_strPostmenopausal[r], m_fntItem, p_rfCargeStandard[r], m_intCurrentY);//项目各期参考值
                                    }
                                }

                            }
                        }
                        #endregion
                        // Finds, by linear search, the first row in the shared view with the same
                        // check_item_id_chr, then flags it as printed so that later grouping,
                        // which filters on itemprint = 0, leaves it out.
                        for (int k = 0; k < m_dtvItemResult.Count; k++)
                        {
                            if (m_dtvItemResult[k]["check_item_id_chr"].ToString().Trim() == p_strItem_Id)
                            {
                                Item_i = k;
                                break;
                            }
                        }
                        m_dtvItemResult[Item_i]["itemprint"] = 1;
                        // Advances the cursor by the row height after drawing, so the next row's
                        // fit check starts from the bottom of this one.
                        m_intCurrentY += p_intItemHeight; //加上有效参考值的高度	
                    }
                    if (p_bolIsBreakBreak)
                    {
                        break;
                    }
                }
                //全部打印结果后
                if (!m_printPageEventArgs.HasMorePages)
                {
                    // Reached only when no break asked for another page. Setting the phase to 2
                    // makes later calls skip the row block, and resetting every itemprint flag to
                    // 0 lets the same table be laid out again from the start.
                    m_intCurrentPrintType = 2;
                    m_intCurrentItemIdx = 0;
                    for (int i = 0; i < m_dtItemResult.Rows.Count; i++)
                    {
                        m_dtItemResult.Rows[i]["itemprint"] = 0;
                    }
                    
                }
            }
            #endregion
        } 
		/// <summary>
		/// Sums, for each row, the height of its reference range in the item font, or of the
		/// two-character sample when the range is empty, then adds m_intItemSpace count − 1 times.
		/// Example: rows of 20, 20 and 40 with spacing 5 give 80 + 10 = 90. A non-empty range
		/// shorter than the sample is counted at its own height, and an empty view returns minus
		/// m_intItemSpace.
		/// </summary>
		public int m_IntCalcAppUnitHeight(DataView p_dvTemp)
        {
            int p_intItemCount = p_dvTemp.Count;

            int p_intHeight = 0;
            int p_intHeg = 0;
            DataRowView drv = null;
            string p_strCharge = null;
            for (int i = 0; i < p_dvTemp.Count; i++)
            {
                drv = p_dvTemp[i];
                p_strCharge = drv["refrange_vchr"].ToString().Trim();
                if (string.IsNullOrEmpty(p_strCharge))
                {
                    p_intHeg = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight("测试", m_fntItem));
                }
                else
                {
                    p_intHeg = Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(p_strCharge, m_fntItem));
                }

                p_intHeight += p_intHeg;
            }

            p_intHeight += m_intItemSpace * (p_intItemCount - 1);
            return p_intHeight;
        }
         #endregion
    
        #region 打印基本信息

        /// <summary>
        /// 打印标签的基本信息
        /// </summary>
        public override void m_mthPrintBseInfo()
        {

            //报告单打印的基本样式内容为空返回
            if (m_dtbBaseInfo == null || m_objReportStyle == null)
            {
                // Without base data or a report style, neither the title nor any field is drawn,
                // and m_intCurrentY is unchanged.
                return;
            }
            //分四列打印基本信息

            float p_fltInfoStartX = m_intStartX;
            // Fields go in four columns: the first at m_intStartX, and the others at 28%, 50% and
            // 70% of m_intPrintWidth measured from zero, not from m_intStartX; with width 700 they
            // fall at 196, 350 and 490.
            float p_fltInfoStartX2 = m_intPrintWidth * 0.28f;
            float p_fltInfoStartX3 = m_intPrintWidth * 0.5f;
            float p_fltInfoStartX4 = m_intPrintWidth * 0.7f;
            //打印题头信息  m_intCurrentY : 当前坐标
            //m_objReportStyle.m_strPRINT_TITLE_VCHR  报告单头
            m_printMethodTool.m_mthPrintTitle(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle, m_intCurrentY, m_intPrintWidth);
            //当前坐标也要做相应的改变
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_objReportStyle.m_strPRINT_TITLE_VCHR, m_fntReportTitle)) + m_intTitleSpace;

           
            //打印各列中的信息
            string currentBaseInfo = m_dtbBaseInfo.Rows[0]["patient_name_vchr"].ToString().Trim();
            // Only Rows[0] of m_dtbBaseInfo is read, so it must have at least one row. Each
            // value's font comes from m_fntGetSpecialPrintFont, chosen by its column name between
            // the normal and special element fonts, while captions always use m_fntElmentTitle.
            Font tmpFont = m_fntGetSpecialPrintFont("patient_name_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, tmpFont, m_strPatientName, currentBaseInfo, p_fltInfoStartX, m_intCurrentY);
            //根据患者类型 打印 住院号，门诊号，还是体检号
            string p_strPatType = m_dtbBaseInfo.Rows[0]["patient_type_chr"].ToString().Trim();
            string p_strPatNo = null;
            // Type "2" selects the outpatient caption with patientcardid_chr, and "3" the
            // physical-exam caption with pepatientid_chr. Any other value, including empty,
            // selects the inpatient caption with inpatientid_chr. The caption is written into the
            // field m_strInPatientNo, so it stays set after this method returns.
            switch (p_strPatType)
            {
                case "2":
                    m_strInPatientNo = "门诊号:";
                    p_strPatNo = m_dtbBaseInfo.Rows[0]["patientcardid_chr"].ToString().Trim();
                    tmpFont = m_fntGetSpecialPrintFont("patientcardid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                case "3":
                    m_strInPatientNo = "体检号:";
                    p_strPatNo = m_dtbBaseInfo.Rows[0]["pepatientid_chr"].ToString().Trim();
                    tmpFont = m_fntGetSpecialPrintFont("pepatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
                default:
                    m_strInPatientNo = "住院号:";
                    p_strPatNo = m_dtbBaseInfo.Rows[0]["inpatientid_chr"].ToString().Trim();
                    tmpFont = m_fntGetSpecialPrintFont("inpatientid_chr", m_fntElment, m_fntSpecialElment);
                    break;
            }
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, tmpFont, m_strInPatientNo, p_strPatNo, p_fltInfoStartX2, m_intCurrentY);

            //样本类型
            currentBaseInfo = m_dtbBaseInfo.Rows[0]["sample_type_desc_vchr"].ToString().Trim();
            tmpFont = m_fntGetSpecialPrintFont("sample_type_desc_vchr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, tmpFont, m_strSampleType, currentBaseInfo, p_fltInfoStartX3, m_intCurrentY);

            //申请科室
            currentBaseInfo = m_dtbBaseInfo.Rows[0]["app_dept_name"].ToString().Trim();
            tmpFont = m_fntGetSpecialPrintFont("app_dept_name", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, tmpFont, m_strDepartment, currentBaseInfo, p_fltInfoStartX4, m_intCurrentY);

            // Each of the three field rows advances the cursor by the height of m_strSampleID in
            // the caption font, whatever height the drawn values have.
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));

            //性别
            currentBaseInfo = m_dtbBaseInfo.Rows[0]["sex_chr"].ToString().Trim();
            tmpFont = m_fntGetSpecialPrintFont("sex_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, tmpFont, m_strSex, currentBaseInfo, p_fltInfoStartX, m_intCurrentY);
            //检验单号
            currentBaseInfo = m_dtbBaseInfo.Rows[0]["form_no_chr"].ToString().Trim();
            tmpFont = m_fntGetSpecialPrintFont("form_no_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, tmpFont, m_strCheckNo, currentBaseInfo, p_fltInfoStartX2, m_intCurrentY);
            //申请医生
            currentBaseInfo = m_dtbBaseInfo.Rows[0]["applyer"].ToString().Trim();
            tmpFont = m_fntGetSpecialPrintFont("applyer", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, tmpFont, m_strApplyDoc, currentBaseInfo, p_fltInfoStartX3, m_intCurrentY);

            //送检时间
            currentBaseInfo = "";
            try
            {
                // DateTime.Parse follows the current culture, and a missing or unparsable
                // accept_dat leaves the value empty instead of stopping the print; a parsed value
                // is shown as yyyy-MM-dd HH:mm.
                currentBaseInfo = DateTime.Parse(m_dtbBaseInfo.Rows[0]["accept_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
            }
            catch
            {
            }

            tmpFont = m_fntGetSpecialPrintFont("accept_dat", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, tmpFont, m_strCheckDate, currentBaseInfo, p_fltInfoStartX4, m_intCurrentY);

            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));

            //年龄
            currentBaseInfo = m_dtbBaseInfo.Rows[0]["age_chr"].ToString().Trim();
            tmpFont = m_fntGetSpecialPrintFont("age_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, tmpFont, m_strAge, currentBaseInfo, p_fltInfoStartX, m_intCurrentY);
            //床号
            currentBaseInfo = m_dtbBaseInfo.Rows[0]["bedno_chr"].ToString().Trim();
            tmpFont = m_fntGetSpecialPrintFont("bedno_chr", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, tmpFont, m_strBedNo, currentBaseInfo, p_fltInfoStartX2, m_intCurrentY);
            
            //标本状态
            currentBaseInfo = m_dtbBaseInfo.Rows[0]["app_samplestatus"].ToString().Trim();
            tmpFont = m_fntGetSpecialPrintFont("app_samplestatus", m_fntElment, m_fntSpecialElment);
            m_printMethodTool.m_mthDrawTextAndContent(m_fntElmentTitle, tmpFont, m_strSampleStatus, currentBaseInfo, p_fltInfoStartX3, m_intCurrentY);
            m_intCurrentY += Convert.ToInt32(m_printMethodTool.m_fltGetStringHeight(m_strSampleID, m_fntElmentTitle));
            // One extra unit of space is left below the third field row.
            m_intCurrentY += 1;
        }
        #endregion
    }
}
