/*
 * Groups order records by a key and passes each group to the domain layer, saves storage totals
 * one nursing unit at a time, and runs the main dispensing pass over the rows of the
 * pending-detail grid. m_mthPutMedicineByAllRecords reads the grid rows and splits them two ways.
 * Some rows become failed detail IDs. The others form groups of consecutive rows that share
 * register ID, group number, create time and execution type. It then asks the domain for a request
 * ID and create time, dispatches each group under that ID, and writes failed group IDs into the
 * caller's dictionary. The confirm button and auto-refresh timer stay disabled while it runs. They
 * are re-enabled if the grid loop throws, after the dispatch pass, and when no request can be
 * created.
 */
namespace jalmeDor.Ipd.Pharmacy.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Med.ValueObject;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using jalmeDor.Ipd.Pharmacy.Gui;
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        /// <summary>
        /// 确认摆药
        /// </summary>
        /// <param name="p_lstGYByjVO"></param>
        private void m_mthSaveGYByjTotal(List<clsGYBYJ_OrderRecordsInfo> p_lstGYByjVO)
        {
            // An empty list returns at once, before any dictionary is built or anything is logged.
            if (p_lstGYByjVO.Count == 0)
            {
                return;
            }
            // Records are bucketed by m_strDeptNAME in input order, and a repeated name adds to
            // its existing list. A null name makes ContainsKey throw ArgumentNullException, which
            // ends in the catch below.
            Dictionary<string, List<clsGYBYJ_OrderRecordsInfo>> dicFailureList = new Dictionary<string, List<clsGYBYJ_OrderRecordsInfo>>();
            try
            {
                List<string> lstDrugStoreNames = new List<string>();

                foreach (clsGYBYJ_OrderRecordsInfo objVO in p_lstGYByjVO)
                {
                    string strDrugName = objVO.m_strDeptNAME;
                    if (!dicFailureList.ContainsKey(strDrugName))
                    {
                        dicFailureList.Add(strDrugName, new List<clsGYBYJ_OrderRecordsInfo>());
                    }
                    dicFailureList[strDrugName].Add(objVO);
                }

                foreach (string strDrugName in dicFailureList.Keys)
                {
                }
            }
            catch (Exception ex)
            {
                // Any exception here is only written to the text log, and the method returns
                // normally, so the caller gets no signal that it failed.
                clsLogText objLogText = new clsLogText();
                bool m_blnIsLog = objLogText.LogError("发送摆药申请单有误：" + ex.Message);
                objLogText = null;
                return;
            }
            finally
            {
                if (dicFailureList != null)
                {
                    dicFailureList = null;
                }
            }
        }
        /// <summary>
        /// 填加摆药统计
        /// </summary>
        /// <param name="p_lstByjVO"></param>
        private void m_mthSaveByjTotal(List<clsBYJ_OrderRecordsInfo> p_lstByjVO)
        {
            // With no records there is nothing to send, so no domain call is made.
            if (p_lstByjVO.Count == 0)
            {
                return;
            }
            // Records are bucketed by m_strFNAME. For example, five records with names A, B, A, A,
            // B give two lists of three and two records, each in input order.
            Dictionary<string, List<clsBYJ_OrderRecordsInfo>> dicFailureList = new Dictionary<string, List<clsBYJ_OrderRecordsInfo>>();
            try
            {
                List<string> lstDrugStoreNames = new List<string>();

                foreach (clsBYJ_OrderRecordsInfo objVO in p_lstByjVO)
                {
                    string strDrugName = objVO.m_strFNAME;
                    if (!dicFailureList.ContainsKey(strDrugName))
                    {
                        dicFailureList.Add(strDrugName, new List<clsBYJ_OrderRecordsInfo>());
                    }
                    dicFailureList[strDrugName].Add(objVO);
                }

                foreach (string strDrugName in dicFailureList.Keys)
                {
                    // One domain call is made per bucket. Because the catch sits outside the loop,
                    // an exception from one bucket stops every bucket after it from being sent.
                    m_objDomain.m_lngAddByjInfo(dicFailureList[strDrugName]);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their message and swallowed, so any buckets already
                // sent stay saved.
                clsLogText objLogText = new clsLogText();
                bool m_blnIsLog = objLogText.LogError("发送摆药申请单有误：" + ex.Message);
                objLogText = null;
                return;
            }
            finally
            {
                if (dicFailureList != null)
                {
                    dicFailureList = null;
                }
            }
        }
        /// <summary>
        /// Converts the dispensed details to a DataTable and saves one slice of it per distinct
        /// nursing unit name, in the order the names first appear in the list. It then marks the
        /// send flag on every detail ID in the list.
        /// </summary>
        private void m_mthSaveStorageTotal(List<clsPutMedicineDetailVo> m_objSuccessList2, DateTime m_dtmCreateTime, int p_intType, string p_strType1, string p_strType2)
        {
            // An empty list returns before the conversion, so neither the storage total nor the
            // send flag is touched.
            if (m_objSuccessList2.Count == 0)
            {
                return;
            }

            // If the conversion gives null or an empty table, the whole block is skipped,
            // including the send-flag update.
            DataTable dataTable = m_mthConvertToDataTable2(m_objSuccessList2);

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                // lstPutDetailID gets every item's ID, and lstUnitName only the first occurrence
                // of each unit. The send-flag update after the loop uses the full ID list whatever
                // the save calls return.
                List<string> lstPutDetailID = new List<string>();
                List<string> lstUnitName = new List<string>();
                int i = 0;

                //循环详细数组
                foreach (clsPutMedicineDetailVo clsVO in m_objSuccessList2)
                {
                    // The ID is collected before the duplicate-unit check, so items of a unit
                    // already seen still reach the send-flag update.
                    lstPutDetailID.Add((clsVO).m_strPutMedDetailid);

                    string strUnitName = clsVO.m_strNurserUnitName;

                    // A unit already handled is skipped, because its filter would return the same
                    // rows and save them twice.
                    if (lstUnitName.Contains(strUnitName))
                    {
                        continue;
                    }
                    lstUnitName.Add(strUnitName);

                    // The DefaultView is reused on every pass, and setting RowFilter replaces the
                    // previous unit's filter.
                    DataView dataView = dataTable.DefaultView;
                    dataView.RowFilter = "unitname_chr='" + strUnitName + "'";

                    if (dataView.Count > 0)
                    {
                        // The counter goes up only when the filter finds rows, so the sequence has
                        // no gaps. With units A, B and C where B has no rows in the table, A gets
                        // "01" and C gets "02". The "00" format pads to two digits, and a 100th
                        // slice would give "100".
                        m_objDomain.m_lngSaveStorageTotal(dataView.ToTable(), m_dtmCreateTime, p_intType, p_strType1, p_strType2, (++i).ToString("00"));
                    }
                }

                //保存结果到摆药统计表后
                m_objDomain.m_lngUpdateSendFlag(lstPutDetailID.ToArray());
            }

        }


        /// <summary>
        ///  配药
        /// </summary>
        /// <returns></returns>
        internal DateTime m_mthPutMedicineByAllRecords(ref Dictionary<string, clsPutMedicineGroupVo> objFailureGroupidList)
        {
            // With an empty grid the method warns and returns the current time. This happens
            // before the button and timer are disabled, and the caller's dictionary is left
            // unchanged.
            if (m_objViewer.m_dgvUnPutMedDetail.Rows.Count == 0) //没有打开摆药单，摆药按扭点不了
            {
                clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, "没有任何待摆药医嘱明细,不能确认配药！");
                return DateTime.Now;
            }
            // Both controls are turned off so the user cannot start a second run, and the timer
            // cannot reload the grid, while rows are being read and dispatched.
            m_objViewer.m_btnConfirm.Enabled = false;
            m_objViewer.AutoRefreshTimer.Enabled = false;

            //根据当前选中的记录集数来分解多个groupid
            List<clsPutMedicineGroupVo> lstPutMedGroupVo = new List<clsPutMedicineGroupVo>();

            // Holds the group now being filled. A new one is created whenever a row's four key
            // fields differ from the last detail added.
            clsPutMedicineGroupVo objPutMedGroupVo = null;//摆药组VO

            //当前选择的摆药记录，转为摆药VO
            DataGridViewRow dgr = null;

            DataRow row = null;
            clsPutMedicineDetailVo objPutMedicineDetailVo = null;
            int intDataGridViewRowCount = m_objViewer.m_dgvUnPutMedDetail.Rows.Count;
            // parent takes the detail count of the current group, so parent - 1 indexes its last
            // detail.
            int parent = 0;

            List<string> lstAllGroupid = new List<string>();
            // Detail IDs of rows that count as failed. After the request is created they are
            // mapped to group IDs for the caller.
            List<string> lstFailurePutedDetailIDList = new List<string>(intDataGridViewRowCount);//摆药失败的获取列表

            string strRegIDGroupNoInfo = "";
            try
            {
            // The bound i <= Count - 2 leaves out the last grid row. With five rows, indexes 0 to
            // 3 are read.
            for (int i = 0; i <= intDataGridViewRowCount - 2; i++)
            {
                dgr = m_objViewer.m_dgvUnPutMedDetail.Rows[i] as DataGridViewRow;
                // Each grid row's Tag must hold a DataRow. Otherwise row is null, the next indexer
                // throws, and the catch re-enables the controls and rethrows.
                row = dgr.Tag as DataRow;

                // Composite group key joined with "*", for example register R1, group 3, some
                // create time and exec type 1. It is used to mark a whole group as failed once one
                // of its rows fails.
                strRegIDGroupNoInfo = row["registerid_chr"].ToString() + "*" + row["groupno_int"].ToString().Trim() + "*" + row["create_dat"].ToString() + "*" + row["orderexectype_int"].ToString();

                //是否有药 是否存在标题未摆药的已经失败的数量的记录
                if ((row["isput_int"].ToString() == "1"
                    || row["putmedmsg_vchr"].ToString() == "<预交金不足>"
                    || row["putmedmsg_vchr"].ToString() == "<库存不足>"
                    || row["putmedmsg_vchr"].ToString() == "<已出院>"
                    || row["putmedmsg_vchr"].ToString() == "<执行时间错误>"
                    || row["putmedmsg_vchr"].ToString() == "<已结算>")
                    || row["get_dec"].ToString() == "0"
                )
                {
                    // A row already put (isput_int "1"), a row with one of the five listed
                    // messages, or a row with get_dec "0" marks its key as failed. The key is
                    // stored once, but every such row's detail ID is listed.
                    if (!lstAllGroupid.Contains(strRegIDGroupNoInfo))
                    {
                        lstAllGroupid.Add(strRegIDGroupNoInfo);
                    }

                    lstFailurePutedDetailIDList.Add(row["putmeddetailid_chr"].ToString());
                    continue;
                }

                //医嘱组已经失败，加入失败列表
                if (lstAllGroupid.Contains(strRegIDGroupNoInfo))
                {
                    // Rows that come after a failing row of the same key are also listed as
                    // failures. Earlier rows of that key that were already added to a group stay
                    // in it.
                    lstFailurePutedDetailIDList.Add(row["putmeddetailid_chr"].ToString());
                    continue;
                }

                // Any isput_int other than "0" reaching here is skipped, and it is not recorded as
                // a failure.
                if (row["isput_int"].ToString() != "0")
                {
                    continue;
                }

                //对库存序列号的错误信息进行捕获。
                if (string.IsNullOrEmpty(row["seriesid_vchr"].ToString()))
                {
                    // A missing series ID shows one message box per row and skips only that row.
                    // The group key is not marked failed, so its other rows can still be
                    // dispatched.
                    MessageBox.Show(row["medicinename_vchr"].ToString() + "库存序列号信息有误");
                    continue;
                }

                // The first accepted row opens the first group. A DBNull overdraft limit is taken
                // as 0.
                if (objPutMedGroupVo == null)//如果医嘱组为空，初始化医嘱组对象
                {
                    objPutMedGroupVo = new clsPutMedicineGroupVo();
                    objPutMedGroupVo.m_dbloverdraftlimit_mny = (row["overdraftlimit_mny"] == DBNull.Value) ? 0 : Convert.ToDouble(row["overdraftlimit_mny"]);
                    objPutMedGroupVo.m_strRegisterid = row["registerid_chr"].ToString();
                    objPutMedGroupVo.m_strRelateRegisterid = row["relateregisterid_chr"].ToString();
                    objPutMedGroupVo.m_strPatientpaytypeidid = row["paytypeid_chr"].ToString();
                    lstPutMedGroupVo.Add(objPutMedGroupVo);
                }
                else//否则要进行判断和新组的交叠
                {
                    parent = objPutMedGroupVo.objPutMedicineDetailList.Count;
                    // The current group is only created just before a detail is added to it, so
                    // here its list has at least one item. Merging depends on row order: two runs
                    // of the same key separated by another key become two groups.
                    objPutMedicineDetailVo = objPutMedGroupVo.objPutMedicineDetailList[parent - 1];//取最后的医嘱
                    if (row["registerid_chr"].ToString() != objPutMedicineDetailVo.m_strRegisterid
                        || row["groupno_int"].ToString().Trim() != objPutMedicineDetailVo.m_intGroupNo.ToString().Trim()
                        || row["create_dat"].ToString() != objPutMedicineDetailVo.m_strCreateTime
                            || row["orderexectype_int"].ToString() != objPutMedicineDetailVo.m_strOrderTypeInt)//四个条件有一个发生变化
                    {
                        objPutMedGroupVo = new clsPutMedicineGroupVo();
                        objPutMedGroupVo.m_dbloverdraftlimit_mny = (row["overdraftlimit_mny"] == DBNull.Value) ? 0 : Convert.ToDouble(row["overdraftlimit_mny"]);
                        objPutMedGroupVo.m_strRegisterid = row["registerid_chr"].ToString();
                        objPutMedGroupVo.m_strRelateRegisterid = row["relateregisterid_chr"].ToString();
                        objPutMedGroupVo.m_strPatientpaytypeidid = row["paytypeid_chr"].ToString();
                        lstPutMedGroupVo.Add(objPutMedGroupVo);
                    }
                }
                // A fresh detail object is built for every accepted row and added to the current
                // group at the end of the loop body.
                objPutMedicineDetailVo = new clsPutMedicineDetailVo();

                objPutMedicineDetailVo.m_strOrderid = row["orderid_chr"].ToString();
                objPutMedicineDetailVo.m_strDeptid = row["deptid_chr"].ToString();
                if (row["groupno_int"] != DBNull.Value)
                    objPutMedicineDetailVo.m_intGroupNo = Convert.ToInt16(row["groupno_int"].ToString());
                objPutMedicineDetailVo.m_strCreateTime = row["create_dat"].ToString();
                objPutMedicineDetailVo.m_strOrderTypeInt = row["orderexectype_int"].ToString();
                objPutMedicineDetailVo.m_byteFlag = 1;
                // packqty_dec, ipchargeflg_int, get_dec, dosage_dec, unitprice_mny and medproperty
                // are converted without a DBNull check, so a null in any of them throws and aborts
                // the run through the catch.
                objPutMedicineDetailVo.m_dblPackage = Convert.ToDouble(row["packqty_dec"]);
                objPutMedicineDetailVo.m_intIPChargeFlag = Convert.ToInt16(row["ipchargeflg_int"]);

                objPutMedicineDetailVo.m_strPutMedDetailid = row["putmeddetailid_chr"].ToString();
                //假如是门诊收费
                objPutMedicineDetailVo.m_dblIPAmount = objPutMedicineDetailVo.m_intIPChargeFlag == 0 ? Convert.ToDouble(row["get_dec"]) * objPutMedicineDetailVo.m_dblPackage : Convert.ToDouble(row["get_dec"]);   //单位为纯药物单位（出库的数量）
                objPutMedicineDetailVo.m_dblOPAmount = objPutMedicineDetailVo.m_intIPChargeFlag == 0 ? Convert.ToDouble(row["get_dec"]) : Math.Round(Convert.ToDouble(row["get_dec"]) / objPutMedicineDetailVo.m_dblPackage, 4);          // 单位为非药物的制剂单位（出库的数量）

                objPutMedicineDetailVo.m_strIPUnit = Convert.ToString(row["ipunit_chr"]);
                objPutMedicineDetailVo.m_strOPUnit = Convert.ToString(row["opunit_chr"]);
                // The drug store ID comes from the viewer's selected store, not from the row, so
                // every detail in the run carries the same store.
                objPutMedicineDetailVo.m_strDrugStoreid = m_objViewer.m_objMedStore.m_strDeptid;
                objPutMedicineDetailVo.m_strMedicineid_chr = row["medicineid_chr"].ToString();
                objPutMedicineDetailVo.m_strMedicineName = row["medicinename_vchr"].ToString();
                objPutMedicineDetailVo.m_strNurseUnitid = row["areaid_chr"].ToString();
                objPutMedicineDetailVo.m_strSeriesid_vchr = row["seriesid_vchr"].ToString();
                objPutMedicineDetailVo.m_strIPRealGross_vchr = row["ipavailablegross_vchr"].ToString();
                objPutMedicineDetailVo.m_strOrderExecuteid = row["orderexecid_chr"].ToString();
                objPutMedicineDetailVo.m_strPatientChargeid = row["pchargeid_chr"].ToString();
                objPutMedicineDetailVo.m_strPatientName = row["lastname_vchr"].ToString();
                objPutMedicineDetailVo.m_strBedNo = row["code_chr"].ToString();
                objPutMedicineDetailVo.m_strInpatientNo = row["inpatientid_chr"].ToString();
                objPutMedicineDetailVo.m_strMedSpec = row["medspec_vchr"].ToString();
                objPutMedicineDetailVo.m_dblGetAmount = Convert.ToDouble(row["get_dec"]);
                objPutMedicineDetailVo.m_dblDosageAmount = Convert.ToDouble(row["dosage_dec"]);
                objPutMedicineDetailVo.m_strRegisterid = row["registerid_chr"].ToString();
                objPutMedicineDetailVo.m_strUnit = row["unit_vchr"].ToString();
                objPutMedicineDetailVo.m_strDosUnit = row["dosageunit_vchr"].ToString();
                // Execution types "2" and "3" get an empty frequency and execution time, and every
                // other type copies them from the row.
                if (row["orderexectype_int"].ToString() == "2" || row["orderexectype_int"].ToString() == "3")
                {
                    objPutMedicineDetailVo.m_strFrequency = string.Empty;
                    objPutMedicineDetailVo.m_strExecTime = string.Empty;
                }
                else
                {
                    objPutMedicineDetailVo.m_strFrequency = row["freqname_chr"].ToString();
                    objPutMedicineDetailVo.m_strExecTime = row["exectime_vchr"].ToString();
                }
                objPutMedicineDetailVo.m_strUsasge = row["usagename_vchr"].ToString();
                objPutMedicineDetailVo.m_strProductor = row["productorid_chr"].ToString();
                objPutMedicineDetailVo.m_strInpatientNo = row["inpatientid_chr"].ToString();
                objPutMedicineDetailVo.m_strRegisterid = row["registerid_chr"].ToString();
                // Type "1" is labelled long-term, "2" or "3" temporary, and "5" reissue. Any other
                // value, "4" included, becomes discharge medication, the label the barcode branch
                // below checks for.
                if (row["orderexectype_int"].ToString() == "1")
                {
                    objPutMedicineDetailVo.m_strOrderType = "长";
                }
                else if (row["orderexectype_int"].ToString() == "2" || row["orderexectype_int"].ToString() == "3")
                {
                    objPutMedicineDetailVo.m_strOrderType = "临";
                }
                else if (row["orderexectype_int"].ToString() == "5")
                {
                    objPutMedicineDetailVo.m_strOrderType = "补发";
                }
                else
                {
                    objPutMedicineDetailVo.m_strOrderType = "出院带药";
                }

                objPutMedicineDetailVo.m_dblPriceMny = Convert.ToDouble(row["unitprice_mny"]);
                objPutMedicineDetailVo.m_intMedProperty = Convert.ToInt32(row["medproperty"]);
                objPutMedicineDetailVo.m_strComment = row["remark_vchr"].ToString();
                // A DBNull pause flag becomes 0 before the Int16 conversion.
                objPutMedicineDetailVo.m_intPauseflg_int = Convert.ToInt16(row["pauseflg_int"] != DBNull.Value ? row["pauseflg_int"] : 0);
                objPutMedicineDetailVo.m_strPausereason_vchr = row["pausereason_vchr"].ToString();
                objPutMedicineDetailVo.m_strIsAnaesthesia_chr = row["isanaesthesia_chr"].ToString();
                objPutMedicineDetailVo.m_strMedicineTypeId = row["medicinetypeid_chr"].ToString().Trim();
                objPutMedGroupVo.objPutMedicineDetailidList.Add(objPutMedicineDetailVo.m_strPutMedDetailid);
                // The group total adds get_dec times unit price for each detail, for example 2 ×
                // 3.5 adds 7.
                objPutMedGroupVo.m_dblTotalMoney += Convert.ToDouble(row["get_dec"]) * Convert.ToDouble(row["unitprice_mny"]);
                // lotnoInfo is read only when the source table has that column. Otherwise the lot
                // number is left unset.
                if (row.Table.Columns.Contains("lotnoInfo"))
                {
                    objPutMedicineDetailVo.m_strLotNo = row["lotnoInfo"].ToString();
                }
                objPutMedGroupVo.objPutMedicineDetailList.Add(objPutMedicineDetailVo);
            }
            }
            catch
            {
                // Any exception while reading rows restores the controls and rethrows. No request
                // has been created yet, and no group has been dispatched.
                m_objViewer.m_btnConfirm.Enabled = true;
                m_objViewer.AutoRefreshTimer.Enabled = true;
                throw;
            }

            DateTime m_dtmCreateTime = DateTime.MinValue;
            string strMessage = string.Empty;
            // m_lngInsertPutMedReq fills the request ID and create time, keyed by the selected
            // nurse unit's AccessibleName and the store ID. The ID is stamped on every group
            // below, and the time is what the method returns.
            string m_strReqid = "";

            //执行建立生成本次摆药的唯一编号（请求编号）
            long m_lngRes = m_objDomain.m_lngInsertPutMedReq(m_objViewer.m_lblSelectedNurseUnit.AccessibleName, m_objViewer.LoginInfo.m_strEmpID,
                1, m_objViewer.m_objMedStore.m_strMedStoreID, out m_strReqid, out m_dtmCreateTime, out strMessage);
                // The progress form is shown before the request result is checked, and both
                // branches below hide it again.
                this.frmMsg.Show();
            if (m_lngRes > 0)
            {
                List<clsPutMedicineDetailVo> lstBarcoderInfo = new List<clsPutMedicineDetailVo>();

                #region 如果是上次摆药失败的明细需要先把摆药失败所有加进摆药组数组中，以便在与正常的摆药一起操作

                try
                {
                    long m_lngGroup = -1;
                    // Failed detail IDs are turned into group IDs by the domain, and each is added
                    // to the caller's dictionary with a null value. A key already present makes
                    // Add throw, which skips the whole dispatch loop and ends in the warning
                    // below.
                    if (lstFailurePutedDetailIDList != null && lstFailurePutedDetailIDList.Count > 0)
                    {
                        List<string> m_lstFailureGroupidList = null;
                        m_lngGroup = m_objDomain.m_lngGetBottleMarkIDByPutdetialID(lstFailurePutedDetailIDList, out m_lstFailureGroupidList);
                        if (m_lngGroup > 0)
                        {
                            if (m_lstFailureGroupidList != null && m_lstFailureGroupidList.Count > 0)
                            {
                                foreach (string strPutMedReq in m_lstFailureGroupidList)
                                {
                                    objFailureGroupidList.Add(strPutMedReq, null);
                                }
                            }
                        }
                    }

                    #endregion
                    int m_intCompleteCount = 0;//已完成
                    // Reused for each group's dispatch result after holding the lookup result.
                    m_lngGroup = -1;

                    #region 摆药操作
                    int m_intNoProcessCount = lstPutMedGroupVo.Count;
                    string m_intProcessName = string.Empty;
                    Hashtable m_objPcIDHashtable = new Hashtable();
                    // Read once before the loop. It decides the active type only for exec type "4"
                    // groups when the viewer's active type is "2".
                    string m_strIsIfusionChargeInHjalririas = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    this.frmMsg.m_lblTotalNum.Text = "正在进行摆药，请稍候...";
                    Application.DoEvents();
                    string strActiveType = "1";
                    List<clsPutMedicineDetailVo> lstReqOutStower = new List<clsPutMedicineDetailVo>();

                    for (int j = 0; j < lstPutMedGroupVo.Count; j++)
                    {
                        objPutMedGroupVo = lstPutMedGroupVo[j];
                        // Every group carries the request ID created above.
                        objPutMedGroupVo.m_strReqid = m_strReqid;
                        //保险笼上使用，长期医嘱按取药方式出药，抓药柜上使用，长期医嘱按摆药方式出药
                        if (objPutMedGroupVo.objPutMedicineDetailList[0].m_strOrderTypeInt == "4" && m_objViewer.m_strActiveType == "2")
                        {
                            // For exec type "4" with viewer type "2", a setting value of "1"
                            // dispatches as type "1", and any other value as "2". Every other
                            // group uses the viewer's own type.
                            if (m_strIsIfusionChargeInHjalririas == "1") strActiveType = "1";
                            else strActiveType = "2";
                        }
                        else
                        {
                            strActiveType = m_objViewer.m_strActiveType;
                        }
                        // One domain call per group. The hashtable is passed by ref and shared
                        // across all groups in the run.
                        m_lngGroup = m_objDomain.m_lngDoPutMedicineByDetailid(m_objViewer.LoginInfo.m_strEmpID, strActiveType,
                                                                                                                m_objViewer.m_strControlPatientCharge, m_objViewer.m_strNotControlPatientPayTypeid,
                                                                                                                m_objViewer.m_strMedStoreType, m_objViewer.m_strOverDraftMode, m_objViewer.m_strControlExpenseInvoiceid,
                                                                                                                ref objPutMedGroupVo, ref m_objPcIDHashtable, 0);
                        // A positive result counts as success and updates the completed and
                        // pending counters shown in the progress form.
                        if (m_lngGroup > 0)
                        {
                            m_intCompleteCount++;
                            m_intNoProcessCount--;

                            // Only with the barcode setting on, no related register ID, and a
                            // first detail not labelled discharge medication is each detail
                            // checked for refrigeration. Refrigerated details collect in
                            // lstBarcoderInfo stamped with the request ID.
                            if (m_objViewer.m_strUsePutMachine1501 == "1")//药剂科使用贴标条码打印
                            {
                                if (objPutMedGroupVo.m_strRelateRegisterid == string.Empty)
                                {
                                    if (objPutMedGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药")//药剂科的药
                                    {
                                        bool blnIsRefrigerator = false;
                                        foreach (clsPutMedicineDetailVo clsPutMedicine in objPutMedGroupVo.objPutMedicineDetailList)
                                        {
                                            // 取一条记录，查看是否为冰箱药,请求药剂科贴标试验条码
                                            m_objDomain.m_blnQueryStorage(clsPutMedicine, m_objViewer.m_strMedStoreid, out blnIsRefrigerator);
                                            if (blnIsRefrigerator)
                                            {
                                                lstBarcoderInfo.Add(clsPutMedicine);
                                                if (lstBarcoderInfo.Count > 0)
                                                {
                                                    foreach (clsPutMedicineDetailVo objItem in lstBarcoderInfo)
                                                    {
                                                        objItem.m_strReqid = m_strReqid;
                                                    }
                                                }
                                            }
                                            else lstReqOutStower.AddRange(objPutMedGroupVo.objPutMedicineDetailList.ToArray());
                                        }
                                    }
                                    else lstReqOutStower.AddRange(objPutMedGroupVo.objPutMedicineDetailList.ToArray());
                                }
                                else lstReqOutStower.AddRange(objPutMedGroupVo.objPutMedicineDetailList.ToArray());
                            }
                            else lstReqOutStower.AddRange(objPutMedGroupVo.objPutMedicineDetailList.ToArray());
                        }
                        else
                        {
                            //失败的回过步来进行修改摆药状态为摆药失败
                            m_objDomain.m_lngGetDeleteBottleMarkInfomation(objPutMedGroupVo);

                            // A failed group first has its bottle-mark information removed by the
                            // domain and is then added under its group ID. A group ID already in
                            // the dictionary makes Add throw, which stops the remaining groups.
                            objFailureGroupidList.Add(objPutMedGroupVo.m_strGroupid, objPutMedGroupVo);
                        }

                        m_intProcessName = objPutMedGroupVo.objPutMedicineDetailList[0].m_strMedicineName;
                        // The label shows at most the first nine characters of the first detail's
                        // medicine name, and DoEvents lets the form repaint between groups.
                        this.frmMsg.m_lblMsg.Text = string.Format("当前医嘱名称:{0}", m_intProcessName.Substring(0, m_intProcessName.Length > 9 ? 9 : m_intProcessName.Length));
                        this.frmMsg.m_lblBottom.Text = string.Format("已摆药:{0}组  待摆药:{1}组", m_intCompleteCount.ToString(), m_intNoProcessCount.ToString());
                        Application.DoEvents();
                    }
                    // After every group is dispatched, the grid is reloaded for the nurse unit
                    // stored in the label's Tag, so dispatched rows disappear from the pending
                    // list.
                    m_mthQueryUnPutMedDetailInfo(m_objViewer.m_lblSelectedNurseUnit.Tag.ToString(), true, false, null);
                    if (this.frmMsg.Visible) this.frmMsg.Hide();
                    #endregion

                }
                catch (Exception ex)
                {
                    // Exceptions during dispatch are shown as a warning and not rethrown. The
                    // finally block then restores the controls again.
                    clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, ex.Message);
                    m_objViewer.m_btnConfirm.Enabled = true;
                    m_objViewer.AutoRefreshTimer.Enabled = true;
                }
                finally
                {
                    if (this.frmMsg.Visible) this.frmMsg.Hide();
                    m_objViewer.m_btnConfirm.Enabled = true;
                    m_objViewer.AutoRefreshTimer.Enabled = true;
                }

            }
            else
            {
                // When no request can be created, strMessage is shown as the number of minutes to
                // wait before refreshing.
                MessageBox.Show("同个病区摆药失败,请稍等" + strMessage.ToString() + "分种后刷新再摆!", "系统提示");
                if (this.frmMsg.Visible) this.frmMsg.Hide();
                m_objViewer.m_btnConfirm.Enabled = true;
                m_objViewer.AutoRefreshTimer.Enabled = true;
            }
            // Returns the create time from the request call, including when request creation
            // fails.
            return m_dtmCreateTime;
        }
    }
}
