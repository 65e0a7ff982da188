/*
 * Runs a fee and stock pre-check over the pending dispensing rows shown in the grid, then writes a
 * status message back for each row and reloads the grid. Rows not yet dispensed are turned into
 * detail objects and bundled into groups, and the groups are indexed by register ID. Each
 * patient's groups are then checked in turn against that patient's prepaid balance and against a
 * stock pool that all patients in the run share. The messages are saved in one call by detail ID.
 * The refresh timer and the buttons stay disabled while the work runs and are enabled again on
 * every exit path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        #region 执行摆药后费用的处理
        /// <summary>
        /// Entry point for the pre-calculation. When p_blnRefStyle is true, the grid is reloaded
        /// afterwards with no ID filter; when false, the reload passes the IDs of the rows visited
        /// in this run.
        /// </summary>
        internal void m_mthPreCalculateFeeByAllRecords(bool p_blnRefStyle)
        {
            // With no pending rows, only a warning is shown; nothing is disabled and no lookup is
            // made.
            if (m_objViewer.m_dgvUnPutMedDetail.Rows.Count == 0)
            {
                clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, "没有任何待摆药医嘱明细,不能预算费用！");
            }
            else
            {
                #region 定义使用的变量
                int row_count = m_objViewer.m_dgvUnPutMedDetail.Rows.Count;
                DataRow dtr = null;
                Dictionary<string, string> dic_patientpay = null;//病人身份
                // Holds the register IDs sent to the pay-type lookup. A new ID is added only when
                // it differs from the previous row's, so only runs of identical consecutive IDs
                // are collapsed.
                List<string> registerIdList = new List<string>(row_count);//病人总数
                string id = "";
                #endregion
                #region 获取病人账户的身份
                // Visits every row except the last, matching the bound of the grouping loop
                // further down.
                for (int i = 0; i < row_count - 1; i++)
                {
                    dtr = m_objViewer.m_dgvUnPutMedDetail.Rows[i].Tag as DataRow;
                    if (dtr["registerid_chr"].ToString().Trim() != id)
                    {
                        id = dtr["registerid_chr"].ToString();
                        registerIdList.Add(dtr["registerid_chr"].ToString().Trim());
                    }
                }
                registerIdList.TrimExcess();
                if (registerIdList.Count > 0)
                {
                    // Fills dic_patientpay with a register ID to pay-type mapping. The returned
                    // code is not checked, so dic_patientpay can stay null, and the fallback at
                    // the pay-type step handles that.
                    long lng_pat_pay = m_objDomain.lngGetPatientPayType(registerIdList, out dic_patientpay);
                }
                #endregion
                #region 定义变量
                // The timer and the button are disabled before the objects are built, so an
                // auto-refresh cannot replace the rows while they are being read.
                m_objViewer.AutoRefreshTimer.Enabled = false;
                m_objViewer.m_btnPreCalculateFee.Enabled = false;
                List<clsPutMedicineGroupVo> PutMedicineGroupVoList = new List<clsPutMedicineGroupVo>();
                clsPutMedicineGroupVo obj_gro = null;
                DataGridViewRow dgvr = null;
                clsPutMedicineDetailVo obj_detail = null;
                int int_temp = 0;
                string str_reg_current = "";
                string str_pat_current = "";
                long long_result = -1;
                // Records every visited detail ID, including rows already dispensed, so the reload
                // can be limited to exactly these rows.
                List<string> putmedicinedetailidList = new List<string>();//记录这一次摆药的明细ID。用于重新加载数据
                // Groups keyed by register ID; a patient's groups are collected here even when
                // that patient's rows are not contiguous in the grid.
                Dictionary<string, List<clsPutMedicineGroupVo>> dic_PutMedicineGroupVoList = new Dictionary<string, List<clsPutMedicineGroupVo>>();
                #endregion
                try
                {
                for (int i = 0; i < row_count - 1; i++)
                {
                    #region 从控件里创建对象
                    dgvr = m_objViewer.m_dgvUnPutMedDetail.Rows[i];
                    dtr = dgvr.Tag as DataRow;
                    // The ID is recorded before the dispensed check, so dispensed rows are still
                    // part of the reload filter.
                    putmedicinedetailidList.Add(dtr["putmeddetailid_chr"].ToString());
                    // Rows whose isput_int is "1" fall into an empty branch: they join no group
                    // and get no message.
                    if (dtr["isput_int"].ToString() == "1")
                    {
                        #region 已经摆药完成的的医嘱明细
                        #endregion
                    }
                    else
                    {
                        if (str_reg_current != dtr["registerid_chr"].ToString())
                        {
                            // The pay type comes from the looked-up patient identity when
                            // available; otherwise the row's own paytypeid_chr is used.
                            if (dic_patientpay != null && dic_patientpay.ContainsKey(dtr["registerid_chr"].ToString()))
                            {
                                str_pat_current = dic_patientpay[dtr["registerid_chr"].ToString()];
                            }
                            else
                            {
                                str_pat_current = dtr["paytypeid_chr"].ToString();
                            }
                        }
                        // The first pending row always opens a group. Later rows reach the else
                        // branch and are compared with the last detail added.
                        if (obj_gro == null)
                        {
                            obj_gro = new clsPutMedicineGroupVo();
                            // A null overdraft limit becomes 0.
                            obj_gro.m_dbloverdraftlimit_mny = dtr["overdraftlimit_mny"] == DBNull.Value ? 0 : Convert.ToDouble(dtr["overdraftlimit_mny"]);
                            obj_gro.m_strRegisterid = dtr["registerid_chr"].ToString();
                            obj_gro.m_strRelateRegisterid = dtr["relateregisterid_chr"].ToString();
                            obj_gro.m_strPatientpaytypeidid = str_pat_current;

                            PutMedicineGroupVoList.Add(obj_gro);
                            if (dic_PutMedicineGroupVoList.ContainsKey(dtr["registerid_chr"].ToString()))
                            {
                                dic_PutMedicineGroupVoList[dtr["registerid_chr"].ToString()].Add(obj_gro);
                            }
                            else
                            {
                                List<clsPutMedicineGroupVo> list1 = new List<clsPutMedicineGroupVo>();
                                list1.Add(obj_gro);
                                dic_PutMedicineGroupVoList.Add(dtr["registerid_chr"].ToString(), list1);

                            }
                        }
                        else
                        {
                            int_temp = obj_gro.objPutMedicineDetailList.Count;
                            obj_detail = obj_gro.objPutMedicineDetailList[int_temp - 1];
                            // A new group starts when the register ID, group number, creation time
                            // or execution type differs from the previous detail. For example, two
                            // consecutive rows of one patient with group numbers 3 and 4 fall into
                            // separate groups.
                            if (dtr["registerid_chr"].ToString() != obj_detail.m_strRegisterid || dtr["groupno_int"].ToString().Trim() != obj_detail.m_intGroupNo.ToString().Trim() || dtr["create_dat"].ToString() != obj_detail.m_strCreateTime || dtr["orderexectype_int"].ToString() != obj_detail.m_strOrderTypeInt)
                            {
                                obj_gro = new clsPutMedicineGroupVo();
                                obj_gro.m_dbloverdraftlimit_mny = dtr["overdraftlimit_mny"] == DBNull.Value ? 0 : Convert.ToDouble(dtr["overdraftlimit_mny"]);
                                obj_gro.m_strRegisterid = dtr["registerid_chr"].ToString();
                                obj_gro.m_strRelateRegisterid = dtr["relateregisterid_chr"].ToString();
                                obj_gro.m_strPatientpaytypeidid = str_pat_current;

                                PutMedicineGroupVoList.Add(obj_gro);
                                if (dic_PutMedicineGroupVoList.ContainsKey(dtr["registerid_chr"].ToString()))
                                {
                                    dic_PutMedicineGroupVoList[dtr["registerid_chr"].ToString()].Add(obj_gro);
                                }
                                else
                                {
                                    List<clsPutMedicineGroupVo> list1 = new List<clsPutMedicineGroupVo>();
                                    list1.Add(obj_gro);
                                    dic_PutMedicineGroupVoList.Add(dtr["registerid_chr"].ToString(), list1);

                                }
                            }
                        }
                        //以下生成一个 组里的明细
                        obj_detail = new clsPutMedicineDetailVo();
                        // With a null group number, m_intGroupNo keeps its default value.
                        if (dtr["groupno_int"] != DBNull.Value)
                            obj_detail.m_intGroupNo = System.Convert.ToInt16(dtr["groupno_int"].ToString());
                        obj_detail.m_strCreateTime = dtr["create_dat"].ToString();
                        obj_detail.m_strOrderTypeInt = dtr["orderexectype_int"].ToString();
                        obj_detail.m_byteFlag = 1;
                        obj_detail.m_dblPackage = Convert.ToDouble(dtr["packqty_dec"]);
                        obj_detail.m_intIPChargeFlag = Convert.ToInt16(dtr["ipchargeflg_int"]);
                        obj_detail.m_strPutMedDetailid = dtr["putmeddetailid_chr"].ToString();
                        // With charge flag 0, get_dec is read in the OP unit, and the IP amount is
                        // that value times the pack size (get 2, pack 10 gives IP 20, OP 2). Any
                        // other flag treats get_dec as IP units, so OP is get/pack rounded to 4
                        // places (get 20, pack 10 gives OP 2).
                        obj_detail.m_dblIPAmount = obj_detail.m_intIPChargeFlag == 0 ? (Convert.ToDouble(dtr["get_dec"]) * obj_detail.m_dblPackage) : Convert.ToDouble(dtr["get_dec"]);
                        obj_detail.m_dblOPAmount = obj_detail.m_intIPChargeFlag == 0 ? Convert.ToDouble(dtr["get_dec"]) : Math.Round(Convert.ToDouble(dtr["get_dec"]) / obj_detail.m_dblPackage, 4);
                        obj_detail.m_strIPUnit = Convert.ToString(dtr["ipunit_chr"]);
                        obj_detail.m_strOPUnit = Convert.ToString(dtr["opunit_chr"]);
                        obj_detail.m_strDrugStoreid = m_objViewer.m_objMedStore.m_strDeptid;
                        obj_detail.m_strMedicineid_chr = dtr["medicineid_chr"].ToString();
                        obj_detail.m_strMedicineName = dtr["medicinename_vchr"].ToString();
                        obj_detail.m_strNurseUnitid = dtr["areaid_chr"].ToString();
                        obj_detail.m_strSeriesid_vchr = dtr["seriesid_vchr"].ToString();
                        obj_detail.m_strIPRealGross_vchr = dtr["ipavailablegross_vchr"].ToString();
                        obj_detail.m_strOrderExecuteid = dtr["orderexecid_chr"].ToString();
                        obj_detail.m_strPatientChargeid = dtr["pchargeid_chr"].ToString();
                        obj_detail.m_strPatientName = dtr["lastname_vchr"].ToString();
                        obj_detail.m_strBedNo = dtr["code_chr"].ToString();
                        obj_detail.m_strInpatientNo = dtr["inpatientid_chr"].ToString();
                        obj_detail.m_strMedSpec = dtr["medspec_vchr"].ToString();
                        obj_detail.m_dblGetAmount = Convert.ToDouble(dtr["get_dec"]);
                        obj_detail.m_dblDosageAmount = Convert.ToDouble(dtr["dosage_dec"]);
                        obj_detail.m_strRegisterid = dtr["registerid_chr"].ToString();
                        obj_detail.m_strUnit = dtr["unit_vchr"].ToString();
                        obj_detail.m_strDosUnit = dtr["dosageunit_vchr"].ToString();
                        obj_detail.m_strFrequency = dtr["freqname_chr"].ToString();
                        obj_detail.m_strExecTime = dtr["exectime_vchr"].ToString();
                        obj_detail.m_strUsasge = dtr["usagename_vchr"].ToString();
                        obj_detail.m_strProductor = dtr["productorid_chr"].ToString();
                        obj_detail.m_strInpatientNo = dtr["inpatientid_chr"].ToString();
                        obj_detail.m_strRegisterid = dtr["registerid_chr"].ToString();
                        // Maps execution types 1, 2 and 5 to display labels for long-term,
                        // temporary and reissued orders; any other value leaves m_strOrderType
                        // unset.
                        if (dtr["orderexectype_int"].ToString() == "1")
                        {
                            obj_detail.m_strOrderType = "长";
                        }
                        else if (dtr["orderexectype_int"].ToString() == "2")
                        {
                            obj_detail.m_strOrderType = "临";
                        }
                        else if (dtr["orderexectype_int"].ToString() == "5")
                        {
                            obj_detail.m_strOrderType = "补发";
                        }
                        obj_detail.m_strIsAnaesthesia_chr = dtr["isanaesthesia_chr"].ToString();

                        obj_detail.m_strMedicineTypeId = dtr["medicinetypeid_chr"].ToString().Trim();
                        // The detail ID list and the detail list grow in step, one entry each per
                        // detail. The message dictionary relies on this when it pairs them by
                        // index.
                        obj_gro.objPutMedicineDetailidList.Add(obj_detail.m_strPutMedDetailid);
                        // The group total is the sum of get_dec times unit price. For example, 2
                        // at 3.5 plus 1 at 10 gives 17. This total is what is deducted from the
                        // patient's balance.
                        obj_gro.m_dblTotalMoney = obj_gro.m_dblTotalMoney + Convert.ToDouble(dtr["get_dec"]) * Convert.ToDouble(dtr["unitprice_mny"]);
                        // The lot number is copied only when the source table has a lotnoInfo
                        // column.
                        if (dtr.Table.Columns.Contains("lotnoInfo"))
                        {
                            obj_detail.m_strLotNo = dtr["lotnoInfo"].ToString();
                        }

                        obj_gro.objPutMedicineDetailList.Add(obj_detail);
                    }
                    #endregion
                }
                }
                catch
                {
                    // A failure while building the objects re-enables the controls and rethrows.
                    // The second try's finally has not been entered yet, so it would not restore
                    // them.
                    m_objViewer.m_btnPreCalculateFee.Enabled = true;
                    m_objViewer.AutoRefreshTimer.Enabled = true;
                    throw;
                }
                //执行摆药前的预算
                frmMsg.Show();
                try
                {
                    long_result = -1;
                    frmMsg.m_lblTotalNum.Text = "正在进行预算费用，请稍候... ";

                    #region 控件数据已经创建完毕
                    // Confirm stays disabled during the calculation; the finally block turns it
                    // back on.
                    m_objViewer.m_btnConfirm.Enabled = false;//预算的时候不让点击确定
                    int intI = 0;
                    int int_remain = PutMedicineGroupVoList.Count;
                    string stroldname = "";
                    double pdbl_Money = 0;
                    int int_pat = 1;//病人留观状态
                    List<clsPutMedicineGroupVo> list_flag_n = new List<clsPutMedicineGroupVo>();
                    // A stock pool keyed by storage serial, shared across all patients in this
                    // run. Quantities approved for earlier groups are subtracted here, so later
                    // groups see the reduced stock.
                    Dictionary<string, Double> dic_stock = new Dictionary<string, double>();
                    Boolean blnnoctrollevelid = false;
                    string[] str_ctr = null;
                    string[] str_stock = null;
                    List<string> listSeriesId = new List<string>();
                    clsPutMedStorageDetailVo objStorage = null;
                    // Cleared each run and then filled with each patient's balance as returned,
                    // before any group total is deducted.
                    m_gdicPatientChargeInfo.Clear();
                    string str_useledgend = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1124", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                    foreach (var item in dic_PutMedicineGroupVoList)
                    {
                        // Checks whether the pay type of the patient's first group occurs as a
                        // substring of the list of uncontrolled pay types. If so, a short balance
                        // does not block that patient's groups.
                        if (m_objViewer.m_strNotControlPatientPayTypeid.IndexOf(item.Value[0].m_strPatientpaytypeidid) < 0)
                        {
                            blnnoctrollevelid = false;
                        }
                        else
                        {
                            blnnoctrollevelid = true;
                        }
                        list_flag_n.Clear();
                        double pdbl_overdraftlimit = 0;
                        // Returns the patient status in int_pat, the available money in pdbl_Money
                        // and the overdraft limit. It is called once per register ID, so every
                        // group of that patient draws on the same balance.
                        long_result = m_objDomain.m_lngGetPatientInfo(item.Key, item.Value[0].m_strRelateRegisterid, m_objViewer.m_strOverDraftMode, m_objViewer.m_strControlExpenseInvoiceid, out int_pat, out pdbl_Money, out pdbl_overdraftlimit);
                        m_gdicPatientChargeInfo.Add(item.Key, pdbl_Money);
                        foreach (clsPutMedicineGroupVo objGroup in item.Value)
                        {
                            if (int_pat > 0)//"0":表示住院病人；"1":表示门诊病人在观察室；"2"表示门诊病人已经不存在
                            {
                                // Deducted cumulatively per patient, even for groups that end up
                                // rejected. For example, a balance of 100 with groups of 60 and 50
                                // leaves 40 and then -10, so the second group fails the balance
                                // test unless another condition lets it through.
                                pdbl_Money = pdbl_Money - objGroup.m_dblTotalMoney;
                                if ((jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.PLA) && pdbl_overdraftlimit < 0) ||
                                    (pdbl_Money > 0 || blnnoctrollevelid) || (m_objViewer.m_strActiveType == "1"))// 当发送页面处于配发药状态下只考虑是否库存不足，不管预交金是否足够（业务1）
                                {
                                    listSeriesId.Clear();
                                    for (int j = 0; j < objGroup.objPutMedicineDetailList.Count; j++)
                                    {
                                        // Storage serials and requested quantities are parallel
                                        // '*'-separated lists; for example, "101*102" with "5*3"
                                        // asks for 5 from serial 101 and 3 from serial 102.
                                        str_ctr = objGroup.objPutMedicineDetailList[j].m_strSeriesid_vchr.Split('*');
                                        str_stock = objGroup.objPutMedicineDetailList[j].m_strIPRealGross_vchr.Split('*');
                                        // When the two lists have different lengths, every detail
                                        // in the group gets the data-error message, and the group
                                        // is skipped in the allocation pass below.
                                        if (str_stock.Length != str_ctr.Length)
                                        {
                                            for (int jj = 0; jj < objGroup.objPutMedicineDetailList.Count; jj++)
                                            {
                                                objGroup.objPutMedicineDetailList[jj].m_strMsg = "数据有误,库存序列号个数与扣减数据的个数不等！";
                                            }
                                            list_flag_n.Add(objGroup);
                                        }
                                        for (int k = 0; k < str_ctr.Length; k++)
                                        {
                                            // Only serials not already in the pool are queued for
                                            // lookup, so each serial's stock is fetched from the
                                            // store at most once per run.
                                            if (!dic_stock.ContainsKey(str_ctr[k]))
                                            {
                                                listSeriesId.Add(str_ctr[k]);
                                            }
                                        }
                                    }
                                    if (listSeriesId.Count > 0)
                                    {
                                        Dictionary<string, Double> dic_gross = null;
                                        long lngRes = m_objDomain.m_lngGetGrossBySeriesIDs(listSeriesId, out dic_gross);
                                        if (lngRes < 0)
                                        {
                                            for (int jj = 0; jj < objGroup.objPutMedicineDetailList.Count; jj++)
                                            {
                                                objGroup.objPutMedicineDetailList[jj].m_strMsg = "获取药品库存数据错误。";
                                            }
                                            // On a stock lookup failure, the group's details get
                                            // the error message and the loop over this patient's
                                            // groups stops. Groups not yet reached keep whatever
                                            // message they had.
                                            break;
                                        }
                                        else
                                        {
                                            if (dic_gross.Count > 0)
                                            {
                                                foreach (var dicitem in dic_gross)
                                                {
                                                    dic_stock.Add(dicitem.Key, dicitem.Value);
                                                }
                                            }
                                        }
                                    }
                                    double pdblgross = 0;
                                    // Groups already flagged for a count mismatch skip allocation
                                    // entirely.
                                    bool blnCountMismatch = list_flag_n.Contains(objGroup);
                                    for (int j = 0; !blnCountMismatch && j < objGroup.objPutMedicineDetailList.Count; j++)
                                    {
                                        str_ctr = objGroup.objPutMedicineDetailList[j].m_strSeriesid_vchr.Split('*');
                                        str_stock = objGroup.objPutMedicineDetailList[j].m_strIPRealGross_vchr.Split('*');
                                        for (int k = 0; k < str_ctr.Length; k++)
                                        {
                                            if (dic_stock.ContainsKey(str_ctr[k]))
                                            {
                                                pdblgross = Convert.ToDouble(str_stock[k]);
                                                // A request larger than the remaining pool marks the
                                                // detail as short of stock, and the pool is left
                                                // unchanged. For example, with 4 left and 5
                                                // requested, the 4 remain for later groups.
                                                if (pdblgross > dic_stock[str_ctr[k]])
                                                {
                                                    objGroup.objPutMedicineDetailList[j].m_strMsg = "<库存不足>";
                                                    list_flag_n.Add(objGroup);
                                                }
                                                else
                                                {

                                                    // Deducts the approved quantity and records a
                                                    // storage line. For example, with 8 in stock, 5
                                                    // requested and a pack size of 10, the line holds IP
                                                    // 5, OP 0.5, current IP 3 and current OP 0.3.
                                                    dic_stock[str_ctr[k]] = dic_stock[str_ctr[k]] - pdblgross;
                                                    // An approved serial clears the message. A later
                                                    // serial of the same detail can still set it again.
                                                    objGroup.objPutMedicineDetailList[j].m_strMsg = "";
                                                    objStorage = new clsPutMedStorageDetailVo();
                                                    objStorage.m_strDeptid = objGroup.objPutMedicineDetailList[j].m_strDeptid;
                                                    objStorage.m_lngStorageSerial = System.Convert.ToInt64(str_ctr[k]);
                                                    objStorage.m_dblIPAmount = System.Convert.ToDouble(str_stock[k]);
                                                    objStorage.m_dblOPAmount = Math.Round(objStorage.m_dblIPAmount / objGroup.objPutMedicineDetailList[j].m_dblPackage, 4);
                                                    objStorage.m_dblIPCurrentAmount = dic_stock[str_ctr[k]];
                                                    objStorage.m_dblOPCurrentAmount = Math.Round(objStorage.m_dblIPCurrentAmount / objGroup.objPutMedicineDetailList[j].m_dblPackage, 4);
                                                    objStorage.m_strPutMedicineDetailid = objGroup.objPutMedicineDetailList[j].m_strPutMedDetailid;
                                                    objGroup.objPutMedicineDetailList[j].m_objStorageDetailVo.Add(objStorage);
                                                }

                                            }
                                            else
                                            {
                                                // A serial absent from the pool, including one the
                                                // lookup did not return, marks the detail as having
                                                // no stock.
                                                objGroup.objPutMedicineDetailList[j].m_strMsg = "没有任何库存";
                                                list_flag_n.Add(objGroup);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Failing the balance test gives every detail in the group the
                                    // insufficient-prepayment message, and none of the details is
                                    // checked for stock.
                                    for (int jj = 0; jj < objGroup.objPutMedicineDetailList.Count; jj++)
                                    {
                                        objGroup.objPutMedicineDetailList[jj].m_strMsg = "<预交金不足>";
                                    }
                                    list_flag_n.Add(objGroup);
                                }
                            }
                            else
                            {
                                // When the patient status is not positive, the group is left
                                // untouched in active type "1", and in active type "2" when
                                // setting 1124 is "1" and the first detail's order type is "4".
                                if (m_objViewer.m_strActiveType == "1" || (m_objViewer.m_strActiveType == "2" && str_useledgend == "1" && objGroup.objPutMedicineDetailList[0].m_strOrderTypeInt == "4")) { }
                                else
                                {
                                    for (int jj = 0; jj < objGroup.objPutMedicineDetailList.Count; jj++)
                                    {
                                        // Only statuses -99 and -1 set a settled or discharged
                                        // message. Other values keep the existing message, but the
                                        // group is still flagged.
                                        if (int_pat == -99) objGroup.objPutMedicineDetailList[jj].m_strMsg = "<已结算>";
                                        if (int_pat == -1) objGroup.objPutMedicineDetailList[jj].m_strMsg = "<已出院>";
                                    }
                                    list_flag_n.Add(objGroup);
                                }
                            }
                            intI = intI + 1;
                            int_remain = int_remain - 1;
                            stroldname = objGroup.objPutMedicineDetailList[0].m_strMedicineName;
                            // The progress label shows at most the first 9 characters of the
                            // group's first medicine name.
                            frmMsg.m_lblMsg.Text = string.Format("当前医嘱名称:{0}", stroldname.Substring(0, stroldname.Length > 9 ? 9 : stroldname.Length));
                            frmMsg.m_lblBottom.Text = string.Format("已预算:{0}组  待预算:{1}组", intI.ToString(), int_remain.ToString());
                        }
                    }

                    #region 键值对加载消息
                    frmMsg.m_lblTotalNum.Text = "预算完成，正在整理摆药信息";
                    frmMsg.m_lblMsg.Text = "请稍候.....";
                    frmMsg.m_lblBottom.Text = "";

                    Dictionary<string, string> dic_strMsg = new Dictionary<string, string>();
                    foreach (var item in dic_PutMedicineGroupVoList)
                    {
                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            for (int j = 0; j < item.Value[i].objPutMedicineDetailidList.Count; j++)
                            {
                                // Keys are the trimmed detail IDs. Each detail is paired with the
                                // message at the same index, which the lockstep adds during
                                // grouping guarantee. A detail ID appearing twice would make Add
                                // throw, and the outer catch would handle it.
                                dic_strMsg.Add(item.Value[i].objPutMedicineDetailidList[j].Trim(), item.Value[i].objPutMedicineDetailList[j].m_strMsg);
                            }
                        }
                    }
                    #endregion
                    frmMsg.m_lblTotalNum.Text = "预算完成，正在更新摆药信息";
                    frmMsg.m_lblMsg.Text = "请稍候.....";
                    frmMsg.m_lblBottom.Text = "";
                    //更新预算明细信息
                    long_result = m_objDomain.m_lngUpdatePutMedDetailMsgByPutMedDetailId(dic_strMsg);
                    dic_PutMedicineGroupVoList = null;
                    if (p_blnRefStyle)//更新后在加载数据
                    {
                        // Reloads the grid for the nurse unit held in the label's Tag. A null
                        // filter reloads all pending rows; the other branch passes this run's
                        // detail IDs.
                        m_mthQueryUnPutMedDetailInfo(m_objViewer.m_lblSelectedNurseUnit.Tag.ToString(), true, false, null);

                    }
                    else
                    {
                        m_mthQueryUnPutMedDetailInfo(m_objViewer.m_lblSelectedNurseUnit.Tag.ToString(), true, false, putmedicinedetailidList);
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    // Errors from the calculation, the update or the reload are shown as a warning
                    // instead of being rethrown.
                    clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, ex.Message);
                    m_objViewer.m_btnPreCalculateFee.Enabled = true;
                    m_objViewer.AutoRefreshTimer.Enabled = true;
                }

                finally
                {
                    // Hides the progress form and re-enables Calculate, Confirm and the refresh
                    // timer whether the run succeeded or failed.
                    if (frmMsg.Visible)
                        frmMsg.Hide();
                    m_objViewer.m_btnPreCalculateFee.Enabled = true;
                    m_objViewer.AutoRefreshTimer.Enabled = true;
                    m_objViewer.m_btnConfirm.Enabled = true;
                }
            }
        }
        #endregion
    }
}
