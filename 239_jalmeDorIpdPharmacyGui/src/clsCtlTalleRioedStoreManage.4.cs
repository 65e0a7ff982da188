/*
 * Fills the pharmacy's undispensed-order detail grid and its per-medicine summary grid from a
 * DataView of order rows. m_mthLoadUnPutMedDetail sorts the rows and asks the domain object which
 * registrations are over their overdraft limit. It can narrow the view to patients and groups that
 * share a chosen medicine, then builds one string array per row, appends a totals row, colours the
 * rows and finally calls m_mthComputeUnPutMedStat. That method filters to undispensed rows sorted
 * by medicine id and folds each run of equal ids into one grid row with count, quantity and
 * amount, ending with a grand total. Patient balances are cached in m_gdicPatientChargeInfo during
 * one load and cleared at its end, and the filtered path leaves dtbSourceCopy, dtbFilter, dvFilter
 * and strFilter set on the instance. m_mthGetCurrentMedStoreVo looks up the store named by the
 * viewer's store id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using jalmeDor.Ipd.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        /// <summary>
        /// 在未摆药Space中显示详细信息
        /// </summary>
        internal void m_mthLoadUnPutMedDetail(DataView dv, bool m_blnUpdate)
        {
            #region 显示数据
            // The grid starts empty so that loop index intIndex equals the grid row index, which
            // Rows[intIndex].Tag and the summary row at intIndex + 1 rely on.
            this.m_objViewer.m_dgvUnPutMedDetail.Rows.Clear();

            //用于计算是否超出透支额
            Dictionary<string, bool> dicLimitInfo = null;

            // Sorting by registration id puts equal ids next to each other, so the loop only
            // compares each row with the last id added. For example, ids A, B, A sort to A, A, B
            // and give the list [A, B].
            dv.Sort = "registerid_chr";

            string strRegisterId = string.Empty;
            List<string> lstRegisterId = new List<string>(dv.Count);

            foreach (DataRowView rowTemp in dv)
            {
                if (strRegisterId != rowTemp["registerid_chr"].ToString())
                {
                    lstRegisterId.Add(rowTemp["registerid_chr"].ToString());
                    strRegisterId = rowTemp["registerid_chr"].ToString();
                }
            }
            // The list was sized for every row; this shrinks it to the number of distinct
            // registrations.
            lstRegisterId.TrimExcess();

            // The domain is queried only when there is at least one registration. On an empty view
            // dicLimitInfo stays null, and the loop then treats every patient as within the limit.
            if (lstRegisterId.Count > 0)
            {
                //判断病人是否超出透支额 
                long longRet = m_objDomain.m_lngOverDraftLimitEnt(lstRegisterId, out dicLimitInfo);
            }

            // Both sort orders group rows by department, bed, nurse execution date and
            // registration, and keep a patient's rows together for the first-row-of-patient checks
            // in the loop. The last tiebreaker depends on the hospital setting: execution time in
            // one case, order id in the other.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.welvobex)
            {
                dv.Sort = "deptname_vchr,bed_no,nurserexecorder_dat, registerid_chr,recipeno_int,create_dat,exectime_vchr";
            }
            else
            {
                dv.Sort = "deptname_vchr,bed_no,nurserexecorder_dat, registerid_chr,recipeno_int,create_dat,orderid_chr";
            }
            //复制药品的时候，应该把病人所有的记录都显示出来 
            if (m_objViewer.m_strFilterMedicineID.Length > 0) //查找出有相同药品的病人所有药品信息
            {
                // dtbSourceCopy keeps the full sorted rows for the summary grid, and dtbFilter is
                // a second copy that gets narrowed.
                dtbSourceCopy = dv.ToTable().Copy();
                dtbFilter = dv.ToTable().Copy();
                dvFilter = dtbFilter.DefaultView;
                //查找出项目中的其他部分
                DataRow[] dr = dtbFilter.Select("medicineid_chr = '" + m_objViewer.m_strFilterMedicineID + "'");
                // When the medicine occurs, the filter keeps that medicine plus every row in the
                // same registration and group as each match, so a patient's whole group is shown.
                // For example, medicine M found for registration R1 in group 2 gives
                // "(medicineid_chr = 'M') or  (registerid_chr = 'R1' and groupno_int = '2')".
                if (dr.Length > 0)
                {
                    strFilter = "(medicineid_chr = '" + m_objViewer.m_strFilterMedicineID + "') or ";
                    foreach (DataRow row in dr)
                    {
                        strFilter = strFilter + " (registerid_chr = '" + row["registerid_chr"].ToString() + "' and groupno_int = '" + row["groupno_int"].ToString() + "') or ";
                    }

                    // Each clause ends in ") or ", so cutting the last three characters drops the
                    // final "or " and leaves a valid expression.
                    strFilter = strFilter.Substring(0, strFilter.Length - 3);
                }
                else
                {
                    // With no match, the filter is on the medicine alone, which yields an empty
                    // view.
                    strFilter = "medicineid_chr = '" + m_objViewer.m_strFilterMedicineID + "'";
                }

                // The sort is copied so the filtered rows keep the same order. ToTable builds a
                // new table and dv now points at it, so the writes to Rational and putmedmsg_vchr
                // below change this copy and not the caller's rows.
                dvFilter.Sort = dv.Sort;
                dvFilter.RowFilter = strFilter;
                dtbFilter = dvFilter.ToTable();
                dv = dtbFilter.DefaultView;
            }

            string[] strArr = null;
            // On update, the grid's Tag holds a table built from the rows about to be shown.
            if (m_blnUpdate)
                this.m_objViewer.m_dgvUnPutMedDetail.Tag = dv.ToTable();
            int m_intDataRowCount = dv.Count;
            DataRow m_drvCurrenciesV = null;
            double dbpMny = 0.00;
            bool blnLimit = false;

            // Every data column is shifted right by one, which leaves index 0 for the problem-drug
            // marker, so array index k lands in grid column k.
            int intColIndex = 1;
            // The progress dialog stays up for the whole loop and shows the current medicine name.
            // It is hidden after the loop.
            frmMsg.Show();  //加载数据时显示
            frmMsg.m_lblTotalNum.Text = "正在整理摆药信息";
            frmMsg.m_lblMsg.Text = "请稍候.....";
            // Compares the hospital id with a fixed value. When they match, the specification
            // column always shows the full text.
            bool m_blnIsGz8Hjalriria = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000975";
            for (int intIndex = 0; intIndex < m_intDataRowCount; intIndex++)
            {
                // Holds 37 slots, indexes 0 to 36, which covers the highest index used, 35 +
                // intColIndex.
                strArr = new string[36 + 1];
                m_drvCurrenciesV = dv[intIndex].Row;
                frmMsg.m_lblBottom.Text = m_drvCurrenciesV["medicinename_vchr"].ToString().Trim(); //加载数据时，显示当前加载的药品信息
                #region 电子处方审核药品问题标识
                // The Rational column is added to the row's table once, then set per row. Rows a
                // pharmacist has checked are blanked. Otherwise a row gets "*" when its order id
                // is in m_lstProblemOrderId or isproblem_int is 1. If neither applies, the
                // existing value is kept.
                if (m_objViewer.m_blnHisInfoPost)
                {
                    if (!m_drvCurrenciesV.Table.Columns.Contains("Rational"))
                    {
                        m_drvCurrenciesV.Table.Columns.Add("Rational", typeof(string));
                    }
                    //电子处方审核返回后处理
                    string orderid = m_drvCurrenciesV["orderid_chr"].ToString();
                    if (m_drvCurrenciesV["ischeckmed_int"].ToString() == "1") //经药师审核正常的药品，不处理;
                    {
                        m_drvCurrenciesV["Rational"] = "";
                    }
                    else
                    {
                        if (m_lstProblemOrderId.Contains(orderid))  //问题药品标记
                        {
                            m_drvCurrenciesV["Rational"] = "*";  //电子处方返回的问题药品
                        }
                        else if (m_drvCurrenciesV["isproblem_int"].ToString().Trim() == "1")
                        {
                            m_drvCurrenciesV["Rational"] = "*";  //药师已经处理过的问题药品
                        }
                    }

                    strArr[0] = m_drvCurrenciesV["Rational"].ToString().Trim();
                }
                #endregion
                // Department, code, name and sex are written only on the first row of each
                // registration, so a patient's later rows show blanks there. This depends on the
                // sort keeping the patient's rows together.
                if (intIndex == 0 || dv[intIndex - 1]["registerid_chr"].ToString().Trim() != dv[intIndex]["registerid_chr"].ToString().Trim())
                {
                    strArr[1 + intColIndex] = m_drvCurrenciesV["deptname_vchr"].ToString().Trim();
                    strArr[2 + intColIndex] = m_drvCurrenciesV["code_chr"].ToString().Trim();
                    strArr[3 + intColIndex] = m_drvCurrenciesV["lastname_vchr"].ToString().Trim();
                    strArr[4 + intColIndex] = m_drvCurrenciesV["sex_chr"].ToString().Trim();

                }
                // Column 1 holds the urgent marker for orders flagged 1.
                strArr[0 + intColIndex] = m_drvCurrenciesV["isurgent_int"].ToString() == "1" ? "！" : "";
                strArr[5 + intColIndex] = m_drvCurrenciesV["recipeno_int"].ToString().Trim();
                // Order execution types 1 to 5 map to text labels. Any other value leaves the
                // order-type cell null.
                if (Convert.ToByte(m_drvCurrenciesV["ORDEREXECTYPE_INT"]) == 1)
                {
                    strArr[6 + intColIndex] = "长嘱";
                }
                else if (Convert.ToByte(m_drvCurrenciesV["ORDEREXECTYPE_INT"]) == 2)
                {
                    strArr[6 + intColIndex] = "临嘱";
                }
                else if (Convert.ToByte(m_drvCurrenciesV["ORDEREXECTYPE_INT"]) == 3)
                {
                    strArr[6 + intColIndex] = "补次";
                }
                else if (Convert.ToByte(m_drvCurrenciesV["ORDEREXECTYPE_INT"]) == 4)
                {
                    strArr[6 + intColIndex] = "出院带药";
                }
                else if (Convert.ToByte(m_drvCurrenciesV["ORDEREXECTYPE_INT"]) == 5)
                {
                    strArr[6 + intColIndex] = "补发";
                }
                strArr[7 + intColIndex] = m_drvCurrenciesV["medicinename_vchr"].ToString().Trim();
                // With the hospital flag set the spec is shown in full. Otherwise, when bill style
                // is "0", only the text before the first '*' is kept, so "10mg*20" becomes "10mg";
                // any other style shows the full spec.
                strArr[8 + intColIndex] = m_blnIsGz8Hjalriria ? m_drvCurrenciesV["medspec_vchr"].ToString() : m_objViewer.m_strPutMedBillStyle == "0" ? m_drvCurrenciesV["medspec_vchr"].ToString().Split('*')[0] : m_drvCurrenciesV["medspec_vchr"].ToString();//发药标签格式控制
                strArr[9 + intColIndex] = m_drvCurrenciesV["putmedmsg_vchr"].ToString().Trim();

                // Dose and unit are joined with no separator, so "0.5" and "g" give "0.5g".
                strArr[10 + intColIndex] = m_drvCurrenciesV["dosage_dec"].ToString().Trim() + m_drvCurrenciesV["dosageunit_vchr"].ToString().Trim();

                // 显示医嘱描述
                strArr[11 + intColIndex] = m_drvCurrenciesV["freqname_chr"].ToString().Trim();
                strArr[12 + intColIndex] = m_drvCurrenciesV["productorid_chr"].ToString().Trim();
                strArr[13 + intColIndex] = m_drvCurrenciesV["creator_chr"].ToString().Trim();
                strArr[14 + intColIndex] = m_drvCurrenciesV["exectime_vchr"].ToString().Trim();
                strArr[15 + intColIndex] = m_drvCurrenciesV["get_dec"].ToString().Trim() + m_drvCurrenciesV["unit_vchr"].ToString().Trim();
                strArr[16 + intColIndex] = m_drvCurrenciesV["usagename_vchr"].ToString().Trim();
                strArr[17 + intColIndex] = Convert.ToDouble(m_drvCurrenciesV["unitprice_mny"].ToString().Trim()).ToString("F2");
                // Line amount is unit price times quantity issued, so 1.5 × 4 gives "6.00". dbpMny
                // adds the unrounded product for the totals row.
                strArr[18 + intColIndex] = Convert.ToDouble(Convert.ToDouble(m_drvCurrenciesV["unitprice_mny"]) * Convert.ToDouble(m_drvCurrenciesV["get_dec"])).ToString("F2");

                dbpMny += Convert.ToDouble(m_drvCurrenciesV["unitprice_mny"]) * Convert.ToDouble(m_drvCurrenciesV["get_dec"]);

                strArr[19 + intColIndex] = m_drvCurrenciesV["create_dat"].ToString().Trim();
                strArr[20 + intColIndex] = m_drvCurrenciesV["pubdate_dat"].ToString().Trim();
                strArr[21 + intColIndex] = m_drvCurrenciesV["assistcode_chr"].ToString().Trim();//病区

                // Pay type, overdraft limit, balance, inpatient number and unit are filled only on
                // a patient's first row. blnLimit is true only when the domain result lists the
                // registration as true; a null result or a missing key counts as false.
                if (intIndex == 0 || dv[intIndex - 1]["registerid_chr"].ToString().Trim() != dv[intIndex]["registerid_chr"].ToString().Trim())
                {
                    strArr[22 + intColIndex] = m_drvCurrenciesV["paytypename_vchr"].ToString().Trim();
                    if (dicLimitInfo == null)
                    {
                        blnLimit = false;
                    }
                    else if (dicLimitInfo.ContainsKey(dv[intIndex]["registerid_chr"].ToString().Trim()))
                    {
                        blnLimit = dicLimitInfo[dv[intIndex]["registerid_chr"].ToString().Trim()];
                    }
                    else
                    {
                        blnLimit = false;
                    }

                    // For a patient over the limit the limit cell is blanked. Otherwise, under
                    // derive version A07, a negative limit shows the unlimited-amount label, and
                    // in every other case the raw value is shown.
                    if (!blnLimit)
                        if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.A07))
                        {
                            if (clsCommon.ConvertObjToDecimal(m_drvCurrenciesV["overdraftlimit_mny"].ToString().Trim()) < 0)
                            {
                                strArr[23 + intColIndex] = "不限金额";
                            }
                            else
                            {
                                strArr[23 + intColIndex] = m_drvCurrenciesV["overdraftlimit_mny"].ToString().Trim();
                            }
                        }
                        else
                        {
                            strArr[23 + intColIndex] = m_drvCurrenciesV["overdraftlimit_mny"].ToString().Trim();
                        }
                    else
                        strArr[23 + intColIndex] = string.Empty;


                    // 显示病人账户余额
                    if (!m_gdicPatientChargeInfo.ContainsKey(m_drvCurrenciesV["registerid_chr"].ToString()))
                    {
                        // Each registration's balance is fetched once per load and cached. The
                        // domain is asked only when m_intGetChargeFlag is 1; otherwise 0 is
                        // cached. The deposit value is stored, not the after-charge value.
                        double dblHjalririaDerositAfterCharge = 0;
                        double dblHjalririaDeposit = 0;
                        if (m_objViewer.m_intGetChargeFlag == 1)
                        {
                            bool blnPassed = m_objDomain.m_blnGetAvailableMoney(m_drvCurrenciesV["registerid_chr"].ToString(), m_drvCurrenciesV["relateregisterid_chr"].ToString(), m_objViewer.m_strOverDraftMode, m_objViewer.m_strControlExpenseInvoiceid,
                                out dblHjalririaDeposit, out dblHjalririaDerositAfterCharge);
                        }
                        m_gdicPatientChargeInfo.Add(m_drvCurrenciesV["registerid_chr"].ToString(), dblHjalririaDeposit);
                    }
                    strArr[24 + intColIndex] = m_gdicPatientChargeInfo[m_drvCurrenciesV["registerid_chr"].ToString()].ToString("0.00");

                    // 显示住院号
                    strArr[25 + intColIndex] = m_drvCurrenciesV["inpatientid_chr"].ToString().Trim();

                    //显示药品单位
                    strArr[26 + intColIndex] = m_drvCurrenciesV["unitname"].ToString().Trim();

                }
                // 备注
                strArr[27 + intColIndex] = m_drvCurrenciesV["remark_vchr"].ToString().Trim();

                // 病人反应
                strArr[28 + intColIndex] = m_drvCurrenciesV["feelresult_vchr"].ToString().Trim();
                // 反应登记标志
                strArr[29 + intColIndex] = m_drvCurrenciesV["feel_int"].ToString().Trim();

                // A pause flag of "0" shows no and any other value shows yes.
                if (m_drvCurrenciesV["pauseflg_int"].ToString().Trim() == "0")
                    strArr[30 + intColIndex] = "否";
                else
                    strArr[30 + intColIndex] = "是";

                // 暂停原因
                strArr[31 + intColIndex] = m_drvCurrenciesV["pausereason_vchr"].ToString().Trim();
                strArr[32 + intColIndex] = m_drvCurrenciesV["groupno_int"].ToString().Trim();
                strArr[33 + intColIndex] = m_drvCurrenciesV["registerid_chr"].ToString().Trim();
                strArr[34 + intColIndex] = m_drvCurrenciesV["isproblem_int"].ToString().Trim();
                strArr[35 + intColIndex] = m_drvCurrenciesV["freqdesc_vchr"].ToString().Trim();

                // The waiting-to-dispense message is blanked so that only other messages show.
                if (strArr[9 + intColIndex].Trim() == "待摆药")
                {
                    strArr[9 + intColIndex] = string.Empty;
                }

                // For rows already dispensed, spec and manufacturer are cleared. If the order has
                // also stopped, the message shows the stopped marker, and the row is coloured
                // crimson after it is added.
                if (m_drvCurrenciesV["isput_int"].ToString() == "1")
                {
                    strArr[8 + intColIndex] = string.Empty;
                    strArr[12 + intColIndex] = string.Empty;

                    if (m_drvCurrenciesV["orderstopflag_int"].ToString() == "1")
                    {
                        strArr[9 + intColIndex] = "<该医嘱已停>";
                    }
                }
                // For store type "2" and order type 1, the execution times split on ';' must
                // number times_int. For example, "08:00;16:00" with times_int 3 gives 2 against 3,
                // which sets the error marker in the cell and in the row's putmedmsg_vchr.
                if (m_objViewer.m_strMedStoreType == "2"
                    && Convert.ToByte(m_drvCurrenciesV["orderexectype_int"]) == 1
                    && (m_drvCurrenciesV["exectime_vchr"].ToString().Trim() == string.Empty
                    || m_drvCurrenciesV["exectime_vchr"].ToString().Trim().Split(';').Length != Convert.ToByte(m_drvCurrenciesV["times_int"].ToString())))
                {
                    strArr[9 + intColIndex] = "<执行时间错误>";
                    m_drvCurrenciesV["putmedmsg_vchr"] = "<执行时间错误>";
                }
                this.m_objViewer.m_dgvUnPutMedDetail.Rows.Add(strArr);
                // Lot information is filled in only when the table has that column.
                if(dv.Table.Columns.Contains("lotnoInfo"))
                this.m_objViewer.m_dgvUnPutMedDetail.Rows[this.m_objViewer.m_dgvUnPutMedDetail.Rows.Count - 1].Cells["colUnpub_LotnoInfo"].Value = m_drvCurrenciesV["lotnoInfo"].ToString();
                // The row's Tag holds its DataRow, which the colouring loop reads for
                // createdate_dat, isanaesthesia_chr and status_int.
                this.m_objViewer.m_dgvUnPutMedDetail.Rows[intIndex].Tag = dv[intIndex].Row;
                // 停止
                if (m_drvCurrenciesV["isput_int"].ToString() == "1" && m_drvCurrenciesV["orderstopflag_int"].ToString() == "1")
                {
                    this.m_objViewer.m_dgvUnPutMedDetail.Rows[intIndex].DefaultCellStyle.ForeColor = Color.Crimson;
                }

                #region 小结如下信息
                // After the last data row, a totals row is added at index intIndex + 1. It puts
                // the order count in the order-type column and the sum of line amounts in the
                // amount column, with a white background and crimson text.
                if (intIndex == m_intDataRowCount - 1)
                {
                    strArr = new string[34];
                    strArr[7] = string.Format("共有{0}条医嘱", m_intDataRowCount.ToString());
                    strArr[19] = dbpMny.ToString("F2");
                    this.m_objViewer.m_dgvUnPutMedDetail.Rows.Add(strArr);
                    this.m_objViewer.m_dgvUnPutMedDetail.Rows[intIndex + 1].DefaultCellStyle.BackColor = Color.White;
                    this.m_objViewer.m_dgvUnPutMedDetail.Rows[intIndex + 1].DefaultCellStyle.ForeColor = Color.Crimson;
                    this.m_objViewer.m_dgvUnPutMedDetail.Rows[intIndex + 1].Cells[6].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                #endregion
            }
            // Hidden only if still visible.
            if (frmMsg.Visible) frmMsg.Hide();

            //添加单元格相应的颜色
            foreach (DataGridViewRow drTemp in this.m_objViewer.m_dgvUnPutMedDetail.Rows)
            {
                // A "*" in column 0 gives a red background. When exactly one of the hospital-enum
                // test and the A07 check is true, red text on such rows turns blue.
                if (drTemp.Cells[0].Value != null && drTemp.Cells[0].Value.ToString() == "*")
                {
                    drTemp.DefaultCellStyle.BackColor = Color.Red;
                    //问题药品前景色由红色改为蓝色，便于区分
                    if (!((clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.norsatix) == clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.A07)))
                    {
                        if (drTemp.DefaultCellStyle.ForeColor == Color.Red)
                        {
                            drTemp.DefaultCellStyle.ForeColor = Color.Blue;
                        }
                    }
                }
                // Column 33 is the group number. The totals row has null there and is skipped, so
                // the checks below that cast Tag to DataRow run only on data rows.
                if (drTemp.Cells[33].Value == null)
                {
                    continue;
                }
                // Column 35 holds isproblem_int, and "1" gives a red background.
                if (drTemp.Cells[35].Value.ToString() == "1")
                {
                    drTemp.DefaultCellStyle.BackColor = Color.Red;
                }
                #region 当天长嘱
                // Any exception, such as createdate_dat missing or not a date, is ignored and the
                // row keeps its colours. Long-term orders created today get blue text.
                try
                {
                    if (drTemp.Cells["m_dgvtxtOrderType"].Value.ToString() == "长嘱" && Convert.ToDateTime(((DataRow)drTemp.Tag)["createdate_dat"]).Date == DateTime.Now.Date)
                    {//如果是当天的长嘱，设置为蓝色
                        drTemp.DefaultCellStyle.ForeColor = Color.Blue;
                    }
                }
                catch
                {
                }
                #endregion

                #region 麻醉药品显示咖啡色背景
                // Colours are applied in order, so a chocolate background set here replaces any
                // red set above.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.A07))
                {
                    if (((DataRow)drTemp.Tag)["isanaesthesia_chr"].ToString() == "T")
                    {
                        drTemp.DefaultCellStyle.BackColor = Color.Chocolate;
                    }
                }
                #endregion

                #region 精神毒麻药品以颜色突出显示
                // For this hospital setting, a status_int of 6 marks the row with a chocolate
                // background.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.dorladex)
                {
                    if (((DataRow)drTemp.Tag)["status_int"].ToString() == "6")  //精神毒麻药品类型
                    {
                        drTemp.DefaultCellStyle.BackColor = Color.Chocolate;
                    }
                }
                #endregion
            }
            // With a medicine filter, the summary covers every sorted row, not only the filtered
            // patients. The summary method sets RowFilter and Sort on the view it receives, so on
            // the unfiltered path dv is left filtered to undispensed rows.
            if (m_objViewer.m_strFilterMedicineID.Length > 0)
            {
                m_mthComputeUnPutMedStat(dtbSourceCopy.DefaultView);
            }
            else
            {
                m_mthComputeUnPutMedStat(dv);
            }
            // Clearing the cache makes the next load fetch balances again.
            m_gdicPatientChargeInfo.Clear();
            #endregion

        }

        private void m_mthComputeUnPutMedStat(DataView m_objDV)
        {
            // dvw is the same view object, not a copy. Filtering to undispensed rows and sorting
            // by medicine id makes each medicine's rows contiguous.
            DataView dvw = m_objDV;
            dvw.RowFilter = "isput_int=0";
            dvw.Sort = "medicineid_chr";
            DataRowView drv = null;
            string[] strArr = null;
            double dblCurKC = 0;

            int m_idrw_1s = dvw.Count;
            this.m_objViewer.m_dgvUnPutMedStat.Rows.Clear();
            // strArr holds the group being built. A new medicine id pushes the previous group and
            // starts one with count 1, while the same id increments count, quantity and amount.
            // For example, M1 (price 2, qty 3), M1 (2, 1) and M2 (5, 1) give M1 with count 2, qty
            // 4, "8.00", M2 with "5.00", and a total of "13.00". An empty view adds no rows at
            // all.
            for (int idx_a1 = 0; idx_a1 < m_idrw_1s; idx_a1++)
            {
                drv = dvw[idx_a1];
                if (idx_a1 == 0)
                {
                    strArr = new string[11];
                    strArr[0] = "1";
                    strArr[1] = drv["medicinename_vchr"].ToString();
                    strArr[2] = drv["assistcode_chr"].ToString();
                    strArr[3] = drv["medspec_vchr"].ToString();
                    strArr[4] = drv["productorid_chr"].ToString();
                    strArr[5] = "1";
                    strArr[6] = drv["get_dec"].ToString();
                    strArr[7] = drv["unit_vchr"].ToString();
                    strArr[8] = drv["unitprice_mny"].ToString();
                    strArr[9] = Convert.ToDouble(Convert.ToDouble(drv["unitprice_mny"]) * Convert.ToDouble(drv["get_dec"])).ToString("F2");
                    strArr[10] = drv["medicineid_chr"].ToString();
                    dblCurKC += Convert.ToDouble(drv["unitprice_mny"]) * Convert.ToDouble(drv["get_dec"]);
                    // With a single row, the only group is pushed here before the total row.
                    if (idx_a1 == m_idrw_1s - 1) this.m_objViewer.m_dgvUnPutMedStat.Rows.Add(strArr);
                }
                else if (dvw[idx_a1 - 1]["medicineid_chr"].ToString() != dvw[idx_a1]["medicineid_chr"].ToString())
                {
                    this.m_objViewer.m_dgvUnPutMedStat.Rows.Add(strArr);

                    strArr = new string[11];
                    // The previous group was just added, so the serial number is the row count
                    // plus one; after the first group it is "2".
                    strArr[0] = Convert.ToInt32(this.m_objViewer.m_dgvUnPutMedStat.Rows.Count + 1).ToString();
                    strArr[1] = drv["medicinename_vchr"].ToString();
                    strArr[2] = drv["assistcode_chr"].ToString();
                    strArr[3] = drv["medspec_vchr"].ToString();
                    strArr[4] = drv["productorid_chr"].ToString();
                    strArr[5] = "1";
                    strArr[6] = drv["get_dec"].ToString();
                    strArr[7] = drv["unit_vchr"].ToString();
                    strArr[8] = drv["unitprice_mny"].ToString();
                    strArr[9] = Convert.ToDouble(Convert.ToDouble(drv["unitprice_mny"]) * Convert.ToDouble(drv["get_dec"])).ToString("F2");
                    strArr[10] = drv["medicineid_chr"].ToString();
                    dblCurKC += Convert.ToDouble(drv["unitprice_mny"]) * Convert.ToDouble(drv["get_dec"]);
                    if (idx_a1 == m_idrw_1s - 1) this.m_objViewer.m_dgvUnPutMedStat.Rows.Add(strArr);

                }
                else
                {
                    // Quantity is added as a double and reformatted with default formatting. The
                    // amount is re-parsed from its two-decimal string, so it is rounded at each
                    // step, while dblCurKC sums unrounded products.
                    strArr[5] = Convert.ToInt16(Convert.ToInt16(strArr[5]) + 1).ToString();
                    strArr[6] = Convert.ToDouble(Convert.ToDouble(drv["get_dec"].ToString()) + Convert.ToDouble(strArr[6])).ToString();
                    strArr[9] = Convert.ToDouble(Convert.ToDouble(drv["unitprice_mny"]) * Convert.ToDouble(drv["get_dec"]) + Convert.ToDouble(strArr[9])).ToString("F2");
                    dblCurKC += Convert.ToDouble(drv["unitprice_mny"]) * Convert.ToDouble(drv["get_dec"]);
                    if (idx_a1 == m_idrw_1s - 1) this.m_objViewer.m_dgvUnPutMedStat.Rows.Add(strArr);
                }
                // The grand-total row puts a label in column 1 and dblCurKC in column 9, with blue
                // text and the label centred.
                if (idx_a1 == m_idrw_1s - 1)
                {
                    strArr = new string[11];
                    strArr[9] = dblCurKC.ToString("F2");
                    strArr[1] = "总计金额：";
                    this.m_objViewer.m_dgvUnPutMedStat.Rows.Add(strArr);

                    int intLastRowIndex = this.m_objViewer.m_dgvUnPutMedStat.Rows.Count - 1;
                    this.m_objViewer.m_dgvUnPutMedStat.Rows[intLastRowIndex].DefaultCellStyle.BackColor = Color.White;
                    this.m_objViewer.m_dgvUnPutMedStat.Rows[intLastRowIndex].DefaultCellStyle.ForeColor = Color.Blue;
                    this.m_objViewer.m_dgvUnPutMedStat.Rows[intLastRowIndex].Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
            }

        }



        /// <summary>
        /// 获取当前药柜信息
        /// </summary>
        internal clsMedStore_VO m_mthGetCurrentMedStoreVo()
        {
            // Returns whatever VO the domain fills for m_objViewer.m_strMedStoreid.
            long m_lngRes = -1;
            clsMedStore_VO m_objRetVo = null;
            m_lngRes = m_objDomain.GetMedStoreInfById(m_objViewer.m_strMedStoreid, out m_objRetVo);

            return m_objRetVo;
        }
    }
}
