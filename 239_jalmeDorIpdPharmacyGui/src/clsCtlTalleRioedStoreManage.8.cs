/*
 * Confirms dispensing for the order lines pending in the viewer's grid. It validates the
 * selection, checks that no order has been stopped, groups the grid rows into dispensing groups
 * and submits each group through the domain object. One dispensing request is inserted first, and
 * its id and time are stamped on the groups, lines and machine records. Each grid row must carry a
 * DataRow in its Tag holding the columns read here. After the per-group loop, dispensed lines are
 * sorted into lists for printing, storage totals and the ward dispensing machines, then the grid
 * is requeried and the print and trace-code steps run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Med.ValueObject;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        /// <summary>
        /// Returns the dispensing time produced when the request is inserted, or DateTime.Now when
        /// the method stops at one of the checks before that insert. Because the time comes from
        /// m_lngInsertPutMedReq, the caller gets the same value that goes onto the machine records
        /// and is passed to the storage totals and the printout.
        /// </summary>
        internal DateTime m_mthPutMedicineByAllRecords()
        {
            // 判断是否配科室
            if (!m_blnIsCheckMed(false)) return DateTime.Now;
            // An empty grid leaves nothing to group, so the warning goes to the tree view and no
            // request is created.
            if (m_objViewer.m_dgvUnPutMedDetail.Rows.Count == 0)
            {
                clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, "没有任何待摆药医嘱明细,不能确认配药！");
                return DateTime.Now;
            }

            m_intHisInfoPostJudge = 2;
            string selectArea = m_objViewer.m_lblSelectedNurseUnit.Text;
            // The confirm button and auto-refresh timer are switched off so a second click or a
            // timed refresh cannot reload the grid while its rows are being read. The stop-order
            // exit, the refused-request branch, the outer catch and the finally block each switch
            // them back on.
            m_objViewer.m_btnConfirm.Enabled = false;
            m_objViewer.AutoRefreshTimer.Enabled = false;

            // The row count is read once and bounds all three row loops below, so every pass walks
            // the same rows in the same order.
            int _objMedNum = m_objViewer.m_dgvUnPutMedDetail.Rows.Count;
            DataRow drMedRowView = null;

            #region 病人费用类别
            // Filled by lngGetPatientPayType with register id to pay type id pairs. It stays null
            // when no register id was collected, and the grouping loop then uses each row's own
            // paytypeid_chr.
            Dictionary<string, string> dicpatientpaytypeid = null;
            List<string> lstallregisterid = new List<string>(_objMedNum);
            string allregisterid = string.Empty;
            #endregion

            // A register id is appended only when it differs from the one last recorded, so
            // consecutive rows of one patient give a single entry. Rows A, A, B, A produce the
            // list A, B, A.
            for (int _intRowIndex = 0; _intRowIndex < _objMedNum - 1; _intRowIndex++)
            {
                drMedRowView = m_objViewer.m_dgvUnPutMedDetail.Rows[_intRowIndex].Tag as DataRow;
                if (drMedRowView["registerid_chr"].ToString().Trim() != allregisterid)
                {
                    allregisterid = drMedRowView["registerid_chr"].ToString();
                    lstallregisterid.Add(drMedRowView["registerid_chr"].ToString().Trim());
                }

            }

            lstallregisterid.TrimExcess();
            if (lstallregisterid.Count > 0)
            {
                // One call covers the whole batch. Any register id missing from the returned
                // dictionary falls back to its row's own pay type column at the grouping step.
                long lngRes12 = m_objDomain.lngGetPatientPayType(lstallregisterid, out dicpatientpaytypeid);

            }

            List<clsPutMedicineGroupVo> _objPutMedicineGroupVoList = new List<clsPutMedicineGroupVo>();

            clsPutMedicineGroupVo _objMedicineGroupVo = null;
            DataGridViewRow _objDataGridViewRow = null;
            clsPutMedicineDetailVo _objPutMedicineDetailVo = null;
            int _intCount;

            string registerid = "";

            string patientpaytypeid = "";

            long _lngResult = -1; // 医嘱添加事务

            // Every order id in the grid is gathered for the stop-order check. This includes rows
            // the grouping loop later skips because of the rational-use mark or an isput_int other
            // than 0.
            List<string> lstOrderid = new List<string>();
            for (int _intRowIndex = 0; _intRowIndex < _objMedNum - 1; _intRowIndex++)
            {
                _objDataGridViewRow = m_objViewer.m_dgvUnPutMedDetail.Rows[_intRowIndex];
                drMedRowView = _objDataGridViewRow.Tag as DataRow;
                lstOrderid.Add(drMedRowView["orderid_chr"].ToString());
            }
            DataTable dtStopOrder = new DataTable();
            // If any gathered order has been stopped, the message lists each one as patient name,
            // recipe number and item name. The method then returns before a request is inserted,
            // so no group is dispensed unless none of the orders is stopped.
            m_objDomain.m_lngGetIsStopOrder(lstOrderid, out dtStopOrder);
            if (dtStopOrder != null && dtStopOrder.Rows.Count > 0)
            {
                string stopords = "此次摆药的医嘱中存在已经停止的医嘱，请重新刷新界面后再次摆药，停止的医嘱如下： \r\n";
                foreach (DataRow row in dtStopOrder.Rows)
                {
                    stopords += row["lastname_vchr"].ToString() + " 方号:" + row["recipeno2_int"].ToString() + "  " + row["name_vchr"].ToString() + "\r\n";

                }
                MessageBox.Show(stopords, "温馨提示");
                m_objViewer.m_btnConfirm.Enabled = true;
                m_objViewer.AutoRefreshTimer.Enabled = true;
                return DateTime.Now;
            }

            // Builds dispensing groups in row order. Consecutive rows sharing register id, group
            // number, creation time and execution type go into one clsPutMedicineGroupVo, and a
            // change in any of these starts a new group.
            for (int _intRowIndex = 0; _intRowIndex < _objMedNum - 1; _intRowIndex++)
            {
                _objDataGridViewRow = m_objViewer.m_dgvUnPutMedDetail.Rows[_intRowIndex];
                drMedRowView = _objDataGridViewRow.Tag as DataRow;
                // A row whose Rational column holds "*" is left out of grouping and dispensing.
                // Grids without that column are not filtered here.
                if (drMedRowView.Table.Columns.Contains("Rational") && drMedRowView["Rational"].ToString() == "*")// 合理用药标示
                {
                    continue;
                }
                // Only rows whose isput_int reads "0" are grouped; any other value is passed over
                // without a message.
                if (drMedRowView["isput_int"].ToString() == "0") // 未配药
                {
                    if (registerid != drMedRowView["registerid_chr"].ToString()) // 账户账号
                    {
                        if (dicpatientpaytypeid != null && dicpatientpaytypeid.ContainsKey(drMedRowView["registerid_chr"].ToString()))// 使用一个字典判断病人的账户账号，因为退账时有一个账户账号挂着多个支付方式
                        {
                            patientpaytypeid = dicpatientpaytypeid[drMedRowView["registerid_chr"].ToString()];
                        }
                        else
                        {
                            // This is the fallback used when the batch lookup has nothing for this
                            // register id. The pay type chosen here is copied onto any group
                            // created from this row.
                            patientpaytypeid = drMedRowView["paytypeid_chr"].ToString();
                        }
                    }
                    // A row without a storage series id cannot be dispensed. Its medicine name is
                    // shown in a message box and the row is skipped, so one box appears per such
                    // row while the rest of the batch continues.
                    if (string.IsNullOrEmpty(drMedRowView["seriesid_vchr"].ToString()))
                    {
                        MessageBox.Show(drMedRowView["medicinename_vchr"].ToString() + "库存序列号信息有误");
                        continue;
                    }

                    // The first accepted row always opens a group; later rows open one only
                    // through the comparisons below.
                    if (_objMedicineGroupVo == null)
                    {

                        _objMedicineGroupVo = new clsPutMedicineGroupVo();
                        _objMedicineGroupVo.m_dbloverdraftlimit_mny = drMedRowView["overdraftlimit_mny"] == DBNull.Value ? 0 : Convert.ToDouble(drMedRowView["overdraftlimit_mny"]);
                        _objMedicineGroupVo.m_strRegisterid = drMedRowView["registerid_chr"].ToString();
                        _objMedicineGroupVo.m_strRelateRegisterid = drMedRowView["relateregisterid_chr"].ToString();
                        _objMedicineGroupVo.m_strPatientpaytypeidid = patientpaytypeid;
                        _objPutMedicineGroupVoList.Add(_objMedicineGroupVo); // 把创建的组添加到待摆药组对象中
                    }
                    else if (!(drMedRowView["registerid_chr"].ToString() == _objPutMedicineDetailVo.m_strRegisterid && // 判断是否为出院带药
                        drMedRowView["orderexectype_int"].ToString() == "4" && m_objViewer.m_cboOrderExeType.SelectedItem.ToString() == "出院带药"))
                    {
                        // The current group is never empty here, because every group receives its
                        // row's line at the end of the same iteration that created it.
                        _intCount = _objMedicineGroupVo.objPutMedicineDetailList.Count;
                        _objPutMedicineDetailVo = _objMedicineGroupVo.objPutMedicineDetailList[_intCount - 1];

                        // Otherwise the row stays in the current group only if register id,
                        // trimmed group number, creation time text and execution type all equal
                        // those of the group's last line. Two rows of the same patient with group
                        // 3 but creation times a minute apart become two groups.
                        if (!(drMedRowView["registerid_chr"].ToString() == _objPutMedicineDetailVo.m_strRegisterid &&
                            drMedRowView["groupno_int"].ToString().Trim() == _objPutMedicineDetailVo.m_intGroupNo.ToString().Trim() &&
                            drMedRowView["create_dat"].ToString() == _objPutMedicineDetailVo.m_strCreateTime &&
                            drMedRowView["orderexectype_int"].ToString() == _objPutMedicineDetailVo.m_strOrderTypeInt))
                        {
                            _objMedicineGroupVo = new clsPutMedicineGroupVo();
                            _objMedicineGroupVo.m_dbloverdraftlimit_mny = drMedRowView["overdraftlimit_mny"] == DBNull.Value ? 0 : Convert.ToDouble(drMedRowView["overdraftlimit_mny"]);
                            _objMedicineGroupVo.m_strRegisterid = drMedRowView["registerid_chr"].ToString();
                            _objMedicineGroupVo.m_strRelateRegisterid = drMedRowView["relateregisterid_chr"].ToString();
                            _objMedicineGroupVo.m_strPatientpaytypeidid = patientpaytypeid;
                            _objPutMedicineGroupVoList.Add(_objMedicineGroupVo); // 把创建的组添加到待摆药组对象中
                        }
                    }
                    // Each accepted row becomes one clsPutMedicineDetailVo built from its DataRow.
                    // A column read by name without a Columns.Contains check throws if the grid's
                    // table lacks it.
                    _objPutMedicineDetailVo = new clsPutMedicineDetailVo();
                    _objPutMedicineDetailVo.m_strUsasgeid = drMedRowView["dosetypeid_chr"].ToString();//用法ID
                    _objPutMedicineDetailVo.m_strOrderid = drMedRowView["orderid_chr"].ToString();
                    _objPutMedicineDetailVo.m_strDeptid = drMedRowView["deptid_chr"].ToString();
                    _objPutMedicineDetailVo.m_strNurserUnitName = drMedRowView["deptname_vchr"].ToString();
                    // A null group number leaves m_intGroupNo at its default, and that default is
                    // what the next row is compared against.
                    if (drMedRowView["groupno_int"] != DBNull.Value)
                        _objPutMedicineDetailVo.m_intGroupNo = Convert.ToInt16(drMedRowView["groupno_int"].ToString());
                    _objPutMedicineDetailVo.m_strCreateTime = drMedRowView["create_dat"].ToString();
                    _objPutMedicineDetailVo.m_strOrderTypeInt = drMedRowView["orderexectype_int"].ToString();
                    _objPutMedicineDetailVo.m_byteFlag = 1;
                    _objPutMedicineDetailVo.m_dblPackage = Convert.ToDouble(drMedRowView["packqty_dec"]);
                    _objPutMedicineDetailVo.m_intIPChargeFlag = Convert.ToInt16(drMedRowView["ipchargeflg_int"]);
                    _objPutMedicineDetailVo.m_strPutMedDetailid = drMedRowView["putmeddetailid_chr"].ToString();
                    // The two amounts convert get_dec between units using packqty_dec. With
                    // ipchargeflg_int 0, get 2 and package 10 give an IP amount of 20 and an OP
                    // amount of 2. With any other flag, get 3 and package 10 give an IP amount of
                    // 3 and an OP amount of 0.3, rounded to four places.
                    _objPutMedicineDetailVo.m_dblIPAmount = _objPutMedicineDetailVo.m_intIPChargeFlag == 0 ? Convert.ToDouble(drMedRowView["get_dec"]) * _objPutMedicineDetailVo.m_dblPackage : Convert.ToDouble(drMedRowView["get_dec"]);
                    _objPutMedicineDetailVo.m_dblOPAmount = _objPutMedicineDetailVo.m_intIPChargeFlag == 0 ? Convert.ToDouble(drMedRowView["get_dec"]) : Math.Round(Convert.ToDouble(drMedRowView["get_dec"]) / _objPutMedicineDetailVo.m_dblPackage, 4);
                    _objPutMedicineDetailVo.m_strIPUnit = Convert.ToString(drMedRowView["ipunit_chr"]);
                    _objPutMedicineDetailVo.m_strOPUnit = Convert.ToString(drMedRowView["opunit_chr"]);
                    // The drug store comes from the viewer's selected store rather than from the
                    // row, so every line in one run carries the same store id.
                    _objPutMedicineDetailVo.m_strDrugStoreid = m_objViewer.m_objMedStore.m_strDeptid;
                    _objPutMedicineDetailVo.m_strMedicineid_chr = drMedRowView["medicineid_chr"].ToString();
                    _objPutMedicineDetailVo.m_strMedicineName = drMedRowView["medicinename_vchr"].ToString();
                    _objPutMedicineDetailVo.m_strNurseUnitid = drMedRowView["areaid_chr"].ToString();
                    _objPutMedicineDetailVo.m_strSeriesid_vchr = drMedRowView["seriesid_vchr"].ToString();
                    _objPutMedicineDetailVo.m_strIPRealGross_vchr = drMedRowView["ipavailablegross_vchr"].ToString();
                    _objPutMedicineDetailVo.m_strOrderExecuteid = drMedRowView["orderexecid_chr"].ToString();
                    _objPutMedicineDetailVo.m_strPatientChargeid = drMedRowView["pchargeid_chr"].ToString();
                    _objPutMedicineDetailVo.m_intActivatetype = Convert.ToInt16(drMedRowView["activatetype_int"]);
                    _objPutMedicineDetailVo.m_strPatientName = drMedRowView["lastname_vchr"].ToString();
                    _objPutMedicineDetailVo.m_strBedNo = drMedRowView["code_chr"].ToString();
                    _objPutMedicineDetailVo.m_strInpatientNo = drMedRowView["inpatientid_chr"].ToString();
                    _objPutMedicineDetailVo.m_strMedSpec = drMedRowView["medspec_vchr"].ToString();

                    _objPutMedicineDetailVo.m_dblGetAmount = Convert.ToDouble(drMedRowView["get_dec"]);
                    _objPutMedicineDetailVo.m_dblDosageAmount = Convert.ToDouble(drMedRowView["dosage_dec"]);
                    _objPutMedicineDetailVo.m_strdiagnose_vchr = drMedRowView["diagnose_vchr"].ToString();
                    _objPutMedicineDetailVo.m_strRegisterid = drMedRowView["registerid_chr"].ToString();
                    _objPutMedicineDetailVo.m_strUnit = drMedRowView["unit_vchr"].ToString();
                    _objPutMedicineDetailVo.m_strDosUnit = drMedRowView["dosageunit_vchr"].ToString();
                    // The age text is computed only when birth_dat parses as a date, measured
                    // against the current time from clsBIHPublic; otherwise m_strPatientAge keeps
                    // its default.
                    if (DateTime.TryParse(drMedRowView["birth_dat"].ToString(), out _objPutMedicineDetailVo.m_dtmBirthDate))
                    {
                        _objPutMedicineDetailVo.m_strPatientAge = clsCalculateAge.m_strCalAge(drMedRowView["birth_dat"].ToString(), clsBIHPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
                    }
                    // For execution types "2" and "3" with bill style "0", the displayed frequency
                    // and execution time are blanked while the Backup fields below keep the real
                    // values. The later 补次 counting and machine queries read only the Backup
                    // execution time, so blanking does not affect them.
                    if ((drMedRowView["orderexectype_int"].ToString() == "2" || drMedRowView["orderexectype_int"].ToString() == "3") && m_objViewer.m_strPutMedBillStyle == "0")
                    {
                        _objPutMedicineDetailVo.m_strFrequency = string.Empty;
                        _objPutMedicineDetailVo.m_strExecTime = string.Empty;
                    }
                    else
                    {
                        _objPutMedicineDetailVo.m_strFrequency = drMedRowView["freqname_chr"].ToString();
                        _objPutMedicineDetailVo.m_strExecTime = drMedRowView["exectime_vchr"].ToString();
                    }

                    _objPutMedicineDetailVo.m_strFrequencyBackup = drMedRowView["freqname_chr"].ToString();
                    _objPutMedicineDetailVo.m_strExecTimeBackup = drMedRowView["exectime_vchr"].ToString();
                    _objPutMedicineDetailVo.m_strUsasge = drMedRowView["usagename_vchr"].ToString();
                    _objPutMedicineDetailVo.m_strProductor = drMedRowView["productorid_chr"].ToString();
                    _objPutMedicineDetailVo.m_strInpatientNo = drMedRowView["inpatientid_chr"].ToString();
                    _objPutMedicineDetailVo.m_strRegisterid = drMedRowView["registerid_chr"].ToString();
                    // Maps the execution type to the order type label. Type "3" becomes 临 or 长
                    // depending on m_intPostOrder. The routing below compares this label against
                    // "出院带药".
                    if (drMedRowView["orderexectype_int"].ToString() == "1")
                    {
                        _objPutMedicineDetailVo.m_strOrderType = "长";
                    }
                    else if (drMedRowView["orderexectype_int"].ToString() == "2")
                    {

                        _objPutMedicineDetailVo.m_strOrderType = "临";
                    }
                    else if (drMedRowView["orderexectype_int"].ToString() == "3")
                    {
                        if (m_objViewer.m_intPostOrder == 0)
                        {
                            _objPutMedicineDetailVo.m_strOrderType = "临";
                        }
                        else
                        {
                            _objPutMedicineDetailVo.m_strOrderType = "长";
                        }
                    }
                    else if (drMedRowView["orderexectype_int"].ToString() == "5")// 补发
                    {
                        _objPutMedicineDetailVo.m_strOrderType = "补发";
                    }
                    else if (drMedRowView["orderexectype_int"].ToString() == "4")// 出院带药
                    {
                        _objPutMedicineDetailVo.m_strOrderType = "出院带药";
                    }

                    _objPutMedicineDetailVo.m_dblPriceMny = Convert.ToDouble(drMedRowView["unitprice_mny"]);
                    // 摆药标签打印标识
                    int intIsprintlabel = 0;
                    // The print-label flag is set to 0 when the column is absent. When the column
                    // is present but not an integer, TryParse fails and m_intPrintlabel keeps its
                    // default.
                    if (drMedRowView.Table.Columns.Contains("printlabel"))
                    {
                        if (int.TryParse(drMedRowView["printlabel"].ToString(), out intIsprintlabel))
                        {
                            _objPutMedicineDetailVo.m_intPrintlabel = intIsprintlabel;
                        }
                    }
                    else
                    {
                        _objPutMedicineDetailVo.m_intPrintlabel = 0;
                    }

                    _objPutMedicineDetailVo.m_intMedProperty = Convert.ToInt32(drMedRowView["medproperty"]);

                    _objPutMedicineDetailVo.m_strComment = drMedRowView["remark_vchr"].ToString();
                    // A null pause flag is read as 0 before the Int16 conversion.
                    _objPutMedicineDetailVo.m_intPauseflg_int = Convert.ToInt16(drMedRowView["pauseflg_int"] != DBNull.Value ? drMedRowView["pauseflg_int"] : 0);
                    _objPutMedicineDetailVo.m_strPausereason_vchr = drMedRowView["pausereason_vchr"].ToString();
                    _objPutMedicineDetailVo.m_strMsg = drMedRowView["putmedmsg_vchr"].ToString();
                    _objPutMedicineDetailVo.m_strSex = drMedRowView["sex_chr"].ToString();
                    _objPutMedicineDetailVo.m_strFreqDesc = drMedRowView["freqdesc"].ToString();
                    // A missing basicdosage becomes 1 instead of failing the conversion.
                    if (!string.IsNullOrEmpty(drMedRowView["basicdosage"].ToString()))
                        _objPutMedicineDetailVo.m_dblBasicDosage = Convert.ToDouble(drMedRowView["basicdosage"]);
                    else
                        _objPutMedicineDetailVo.m_dblBasicDosage = 1;
                    _objPutMedicineDetailVo.m_strAreaID = drMedRowView["areaid_chr"].ToString();
                    _objPutMedicineDetailVo.m_strStoragerackid = drMedRowView["storagerackid_chr"].ToString();
                    _objPutMedicineDetailVo.m_strLocation = drMedRowView["location_vchr"].ToString();
                    // isrecruit_int and flaga_int are read with int.Parse, so a null or
                    // non-numeric value throws and ends the method before any request is inserted.
                    _objPutMedicineDetailVo.m_intIsRecrurt = int.Parse(drMedRowView["isrecruit_int"].ToString());
                    _objPutMedicineDetailVo.m_strIsAnaesthesia_chr = drMedRowView["isanaesthesia_chr"].ToString();
                    _objPutMedicineDetailVo.m_strAssistcode = drMedRowView["assistcode_chr"].ToString();
                    _objPutMedicineDetailVo.m_strMedicineTypeId = drMedRowView["medicinetypeid_chr"].ToString().Trim(); ;
                    _objPutMedicineDetailVo.m_intAttachtimes_int = Convert.ToInt32(drMedRowView["attachtimes_int"]);
                    _objPutMedicineDetailVo.m_strRecipeNo = drMedRowView["recipeno_int"].ToString();
                    _objPutMedicineDetailVo.m_strIpdFreqDesc = drMedRowView["freqdesc_vchr"].ToString(); 
                    _objPutMedicineDetailVo.m_medicineflag = int.Parse(drMedRowView["flaga_int"].ToString());  // 退回药标识
                    if(drMedRowView.Table.Columns.Contains("medicinepreptypename_vchr"))
                    {
                        _objPutMedicineDetailVo.m_strMedicinePrepTypeName = drMedRowView["medicinepreptypename_vchr"].ToString();
                    }

                    // The detail id list is kept in step with the line list, one id per line in
                    // the same order.
                    _objMedicineGroupVo.objPutMedicineDetailidList.Add(_objPutMedicineDetailVo.m_strPutMedDetailid);

                    // The group total accumulates get_dec times unitprice_mny for each line. Lines
                    // of 3 at 2.5 and 2 at 4.0 give 15.5.
                    _objMedicineGroupVo.m_dblTotalMoney += Convert.ToDouble(drMedRowView["get_dec"]) * Convert.ToDouble(drMedRowView["unitprice_mny"]);
                    //模板一相关字段

                    if (drMedRowView.Table.Columns.Contains("lotnoInfo"))
                    {
                        _objPutMedicineDetailVo.m_strLotNo = drMedRowView["lotnoInfo"].ToString();
                    }
                    //模板一 相关
                    _objMedicineGroupVo.objPutMedicineDetailList.Add(_objPutMedicineDetailVo);

                }
            }

            string strReqid = string.Empty;
            DateTime _dtmPutMedTime = DateTime.MinValue;
            string waitTime = string.Empty;
            // One dispensing request is inserted for the selected nurse unit, employee and store.
            // It returns three values: the request id stamped on every group and line, the
            // dispensing time used for machine records, totals and printing, and a wait time shown
            // when the insert is refused.
            long _lngsuccess = m_objDomain.m_lngInsertPutMedReq(m_objViewer.m_lblSelectedNurseUnit.AccessibleName, m_objViewer.LoginInfo.m_strEmpID, 1, m_objViewer.m_objMedStore.m_strMedStoreID, out strReqid, out _dtmPutMedTime, out waitTime);

            // The progress form is shown before the branch, so the refused-request branch also has
            // to hide it.
            frmMsg.Show();
            if (_lngsuccess > 0)
            {
                try
                {
                    _lngResult = -1;
                    frmMsg.m_lblTotalNum.Text = "正在进行摆药，请稍候...";
                    // ListOut, List1, ListNo, ByjAllList and SFWNByjShowAllist are the five lists
                    // handed to m_mthPrintPutDetail. ListNo holds lines from groups the domain
                    // rejected; the others hold dispensed lines sorted by the routing below.
                    List<clsPutMedicineDetailVo> m_objPutMedicineDetailVoList1 = new List<clsPutMedicineDetailVo>();
                    List<clsPutMedicineDetailVo> m_objPutMedicineDetailVoListNo = new List<clsPutMedicineDetailVo>(); // 摆药失败的医嘱
                    List<clsPutMedicineDetailVo> m_objPutMedicineDetailVoListOut = new List<clsPutMedicineDetailVo>();
                    List<clsPutMedicineDetailVo> m_objPutMedicineDetailLeaveHjalririaDrugAllList = new List<clsPutMedicineDetailVo>();// 出院带药
                    List<clsPutMedicineDetailVo> m_objPutMedicineDetailByjAllList = new List<clsPutMedicineDetailVo>();// 病区摆药机数据
                    List<clsPutMedicineDetailVo> m_objPutMedicineDetailSFWNByjShowAllist = new List<clsPutMedicineDetailVo>();
                    List<clsBYJ_OrderRecordsInfo> m_objBYJ_OrderRecordsInfo = new List<clsBYJ_OrderRecordsInfo>();
                    List<clsGYBYJ_OrderRecordsInfo> m_objGYBYJ_OrderRecordsInfo = new List<clsGYBYJ_OrderRecordsInfo>();
                    List<clsPutMedicineDetailVo> m_objPutMedicineDetailUpAllList = new List<clsPutMedicineDetailVo>();
                    // Counts, per order id, how many 补次 lines have been let through in this run.
                    // It is shared by all groups and by every routing branch that checks 补次.
                    Dictionary<string, int> rows = new Dictionary<string, int>();
                    bool flag = false;

                    System.Windows.Forms.Application.DoEvents();
                    int _intPutSucessRecordNum = 0;
                    // The pending counter starts at the number of groups, and only a success moves
                    // one from pending to done, so the progress label keeps failed groups under
                    // pending.
                    int _intPutNoSucessRecordNum = _objPutMedicineGroupVoList.Count;
                    string _strMedNames = string.Empty;

                    // hashMinUnit is passed by ref to every dispensing call, so whatever the
                    // domain puts in it carries over from one group to the next within this run.
                    Hashtable hashMinUnit = new Hashtable();    // 最小单位转换

                    // 摆药通知用于判断是否发送方舟消息
                    bool blnAreaShowFlg = false;
                    // 记录病区摆药机推送数量
                    int internNum = 0;
                    int yizhuNum = 0;
                    // System setting "1124" for the global m_strHJALRIRIAID_CHR decides the
                    // activation type used for discharge-medicine groups.
                    string control4020 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    string active = "1";
                    for (int _intPutMedGroupOrder = 0; _intPutMedGroupOrder < _objPutMedicineGroupVoList.Count; _intPutMedGroupOrder++)
                    {
                        _objMedicineGroupVo = _objPutMedicineGroupVoList[_intPutMedGroupOrder];
                        _objMedicineGroupVo.m_strReqid = strReqid;
                        // If the group's first line has execution type "4" and the viewer's
                        // activation type is "2", setting value "1" gives "1" and any other value
                        // gives "2". Every other group uses the viewer's m_strActiveType
                        // unchanged.
                        if (_objMedicineGroupVo.objPutMedicineDetailList[0].m_strOrderTypeInt == "4" && m_objViewer.m_strActiveType == "2")
                        {
                            if (control4020=="1")
                            {
                                active = "1";
                            }
                            else
                            {
                                active = "2";
                            }
                        }
                        else
                        {
                            active = m_objViewer.m_strActiveType;
                        }
                        // The group is passed by ref, so the routing below reads the lines as the
                        // domain left them. A result above 0 counts as success.
                        _lngResult = m_objDomain.m_lngDoPutMedicineByDetailid(m_objViewer.LoginInfo.m_strEmpID,
                            active,
                            m_objViewer.m_strControlPatientCharge,
                            m_objViewer.m_strNotControlPatientPayTypeid,
                            m_objViewer.m_strMedStoreType,
                            m_objViewer.m_strOverDraftMode,
                            m_objViewer.m_strControlExpenseInvoiceid,
                            ref _objMedicineGroupVo, ref hashMinUnit, 0);
                        if (_lngResult > 0)
                        {

                            // Discharge-medicine groups are collected here for
                            // m_mthInputDrugTraceCode_Send, whichever routing branch they take
                            // next.
                            if (_objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() == "出院带药")// 出院带药相关信息推送
                                m_objPutMedicineDetailLeaveHjalririaDrugAllList.AddRange(_objMedicineGroupVo.objPutMedicineDetailList.ToArray());

                            // Lines collected here go to m_mthSaveStorageTotal at the end of this
                            // group only; the list is recreated for each group.
                            List<clsPutMedicineDetailVo> drtStorageSuccessList = new List<clsPutMedicineDetailVo>();//出库成功医嘱
                            _intPutSucessRecordNum++;
                            _intPutNoSucessRecordNum--;
                            string hjalririaid = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                            // For this hjalriria id, oral or "冲服" lines that are not oral liquids
                            // also go to the Out list, and every line of the group goes to List1.
                            // The machine routing below is skipped.
                            if (hjalririaid == "0001117")
                            {
                                clsPutMedicineDetailVo[] put = _objMedicineGroupVo.objPutMedicineDetailList.ToArray();
                                List<clsPutMedicineDetailVo> lst = new List<clsPutMedicineDetailVo>();
                                foreach (clsPutMedicineDetailVo pu in put)
                                {
                                    if ((pu.m_strUsasge == "口服" || pu.m_strUsasge=="冲服") && pu.m_strMedicinePrepTypeName != "口服液"  )
                                    {
                                        lst.Add(pu);
                                    }
                                }
                                // ListOut accumulates across groups, so this loop also re-stamps
                                // lines from earlier groups; all of them share the same request
                                // id.
                                m_objPutMedicineDetailVoListOut.AddRange(lst.ToArray());
                                if (m_objPutMedicineDetailVoListOut.Count > 0)
                                {
                                    foreach (clsPutMedicineDetailVo detailOne in m_objPutMedicineDetailVoListOut)
                                    {
                                        detailOne.m_strReqid = strReqid;
                                    }
                                }
                                //出库成功医嘱
                                m_objPutMedicineDetailVoList1.AddRange(_objMedicineGroupVo.objPutMedicineDetailList.ToArray());
                                if (m_objPutMedicineDetailVoList1.Count > 0)
                                {
                                    foreach (clsPutMedicineDetailVo detailOne in m_objPutMedicineDetailVoList1)
                                    {
                                        detailOne.m_strReqid = strReqid;
                                    }
                                }
                            }
                            else
                            {
                                // With the leave-with-medicine setting "1", a discharge-medicine
                                // group goes wholly to ListOut. None of its lines reach List1, the
                                // machines or the storage totals.
                                if (m_objViewer.m_strLeaveHjalririaWithMedicine == "1" && _objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() == "出院带药")
                                {
                                    m_objPutMedicineDetailVoListOut.AddRange(_objMedicineGroupVo.objPutMedicineDetailList.ToArray());
                                    if (m_objPutMedicineDetailVoListOut.Count > 0)
                                    {
                                        foreach (clsPutMedicineDetailVo detailOne in m_objPutMedicineDetailVoListOut)
                                        {
                                            detailOne.m_strReqid = strReqid;
                                        }
                                    }

                                }
                                else
                                {
                                    // The first machine path requires five conditions: setting
                                    // 1500 on, an empty related register id, the first line's dept
                                    // id not found in m_strNotUsePutMachineDeptID, a group that is
                                    // not discharge medicine, and store type "1".
                                    if (m_objViewer.m_strUsePutMachine1500 == "1" &&
                                        _objMedicineGroupVo.m_strRelateRegisterid == string.Empty &&
                                        !m_objViewer.m_strNotUsePutMachineDeptID.Contains(_objMedicineGroupVo.objPutMedicineDetailList[0].m_strDeptid) &&
                                        _objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药" &&
                                        m_objViewer.m_strMedStoreType == "1")// 取发病区摆药机通知
                                    {
                                        List<clsBYJ_OrderRecordsInfo> search = new List<clsBYJ_OrderRecordsInfo>();
                                        foreach (clsPutMedicineDetailVo temp in _objMedicineGroupVo.objPutMedicineDetailList)
                                        {
                                            flag = true;

                                            // Lines whose backup execution time is 补次 are counted
                                            // per order id so that only up to m_intAttachtimes_int
                                            // of them pass. With attachtimes 2, the first line
                                            // sets the count to 1, the second raises it to 2, and
                                            // a third finds 2 not below 2 and clears flag.
                                            if (temp.m_strExecTimeBackup == "补次")
                                            {
                                                if (!rows.ContainsKey(temp.m_strOrderid))
                                                {
                                                    rows.Add(temp.m_strOrderid, 1);
                                                }
                                                else
                                                {
                                                    if (rows[temp.m_strOrderid] < temp.m_intAttachtimes_int)
                                                    {
                                                        flag = true;
                                                        rows[temp.m_strOrderid] += 1;
                                                    }
                                                    else
                                                    {
                                                        flag = false;
                                                    }
                                                }

                                            }

                                            // The index passed is the count minus one, so
                                            // successive 补次 lines of one order ask for 0 and then
                                            // 1; lines of orders not in rows pass 0.
                                            m_objDomain.m_lngGetByjInfo(temp.m_strOrderid, temp.m_strRecipeNo, temp.m_strMedicineid_chr, temp.m_strExecTimeBackup, m_objViewer.m_strMedStoreid, strReqid, rows.ContainsKey(temp.m_strOrderid) ? rows[temp.m_strOrderid] - 1 : 0, out search);
                                            // 病区摆药机 查询出需要插入病区摆药机的医嘱 
                                            if (search != null && search.Count > 0)
                                            {
                                                // Machine records found for the line are kept only
                                                // when flag is set. Each gets the request's
                                                // dispensing time and the line's bed number, then
                                                // waits in the list for m_mthSaveByjTotal after the
                                                // loop.
                                                if (flag)
                                                {

                                                    foreach (clsBYJ_OrderRecordsInfo one in search)
                                                    {
                                                        // 保存插入病区摆药机时间
                                                        one.m_dtmDISPENSEDATETIME = _dtmPutMedTime;
                                                        one.m_strPBED = temp.m_strBedNo;
                                                    }
                                                    m_objBYJ_OrderRecordsInfo.AddRange(search);
                                                    m_objPutMedicineDetailByjAllList.Add(temp);
                                                    // 增加创建reqid
                                                    foreach (clsPutMedicineDetailVo detailOne in m_objPutMedicineDetailByjAllList)
                                                    {
                                                        detailOne.m_strReqid = strReqid;
                                                    }
                                                }
                                            }
                                            else if (m_objViewer.m_strUsePutMachine1501 == "1" && _objMedicineGroupVo.m_strRelateRegisterid == string.Empty && _objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药")
                                            {
                                                bool blnSearch = false;
                                                m_objDomain.m_blnQueryStorage(temp, m_objViewer.m_strMedStoreid, out blnSearch);
                                                if (blnSearch)
                                                {
                                                    if (flag)
                                                    {
                                                        m_objPutMedicineDetailSFWNByjShowAllist.Add(temp);
                                                        if (m_objPutMedicineDetailSFWNByjShowAllist.Count > 0)
                                                        {
                                                            foreach (clsPutMedicineDetailVo detailOne in m_objPutMedicineDetailSFWNByjShowAllist)
                                                            {
                                                                detailOne.m_strReqid = strReqid;
                                                            }
                                                        }
                                                        m_objPutMedicineDetailUpAllList.Add(temp);
                                                        if (m_objPutMedicineDetailUpAllList.Count > 0)
                                                        {
                                                            foreach (clsPutMedicineDetailVo detailOne in m_objPutMedicineDetailUpAllList)
                                                            {
                                                                detailOne.m_strReqid = strReqid;
                                                            }
                                                        }
                                                        drtStorageSuccessList.Add(temp);
                                                        if (drtStorageSuccessList.Count > 0)
                                                        {
                                                            foreach (clsPutMedicineDetailVo detailOne in drtStorageSuccessList)
                                                            {
                                                                detailOne.m_strReqid = strReqid;
                                                            }
                                                        }
                                                    }
                                                }

                                                else
                                                {
                                                    m_objPutMedicineDetailVoList1.Add(temp);

                                                }
                                            }
                                            else
                                            {
                                                // Lines that neither machine takes are handled as
                                                // ordinary dispensed lines in List1.
                                                m_objPutMedicineDetailVoList1.Add(temp);

                                            }
                                        }
                                    }
                                    else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.嘉和 &&
                                        _objMedicineGroupVo.m_strRelateRegisterid == string.Empty &&
                                        !m_objViewer.m_strNotUsePutMachineDeptID.Contains(_objMedicineGroupVo.objPutMedicineDetailList[0].m_strDeptid) &&
                                        _objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药" &&
                                        m_objViewer.m_strMedStoreType == "1")// 取发病区摆药机通知
                                    {
                                        List<clsGYBYJ_OrderRecordsInfo> search = new List<clsGYBYJ_OrderRecordsInfo>();
                                        foreach (clsPutMedicineDetailVo temp in _objMedicineGroupVo.objPutMedicineDetailList)
                                        {
                                            flag = true;

                                            if (temp.m_strExecTimeBackup == "补次")
                                            {
                                                if (!rows.ContainsKey(temp.m_strOrderid))
                                                {
                                                    rows.Add(temp.m_strOrderid, 1);
                                                }
                                                else
                                                {
                                                    if (rows[temp.m_strOrderid] < temp.m_intAttachtimes_int)
                                                    {
                                                        flag = true;
                                                        rows[temp.m_strOrderid] += 1;
                                                    }
                                                    else
                                                    {
                                                        flag = false;
                                                    }
                                                }

                                            }
                                            internNum = yizhuNum;
                                            // A line joins List1 here only when search holds
                                            // records and flag is set, and those records are
                                            // queued for m_mthSaveGYByjTotal.
                                            if (search != null && search.Count > 0)
                                            {
                                                if (flag)
                                                {
                                                    m_objGYBYJ_OrderRecordsInfo.AddRange(search);
                                                    m_objPutMedicineDetailVoList1.Add(temp);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With neither machine path, setting 1501 still routes
                                        // non-discharge lines through the store query, using the
                                        // same 补次 counting and the same three outcomes as above.
                                        // Otherwise the whole group goes to List1.
                                        if (m_objViewer.m_strUsePutMachine1501 == "1" && _objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药")
                                        {
                                            foreach (clsPutMedicineDetailVo temp in _objMedicineGroupVo.objPutMedicineDetailList)
                                            {
                                                flag = true;


                                                if (temp.m_strExecTimeBackup == "补次")
                                                {
                                                    if (!rows.ContainsKey(temp.m_strOrderid))
                                                    {
                                                        rows.Add(temp.m_strOrderid, 1);
                                                    }
                                                    else
                                                    {
                                                        if (rows[temp.m_strOrderid] < temp.m_intAttachtimes_int)
                                                        {
                                                            flag = true;
                                                            rows[temp.m_strOrderid] += 1;
                                                        }
                                                        else
                                                        {
                                                            flag = false;
                                                        }
                                                    }

                                                }
                                                bool blnSearch = false;
                                                m_objDomain.m_blnQueryStorage(temp, m_objViewer.m_strMedStoreid, out blnSearch);
                                                if (blnSearch)
                                                {
                                                    if (flag)
                                                    {
                                                        m_objPutMedicineDetailSFWNByjShowAllist.Add(temp);
                                                        if (m_objPutMedicineDetailSFWNByjShowAllist.Count > 0)
                                                        {
                                                            foreach (clsPutMedicineDetailVo detailOne in m_objPutMedicineDetailSFWNByjShowAllist)
                                                            {
                                                                detailOne.m_strReqid = strReqid;
                                                            }
                                                        }
                                                        m_objPutMedicineDetailUpAllList.Add(temp);
                                                        if (m_objPutMedicineDetailUpAllList.Count > 0)
                                                        {
                                                            foreach (clsPutMedicineDetailVo detailOne in m_objPutMedicineDetailUpAllList)
                                                            {
                                                                detailOne.m_strReqid = strReqid;
                                                            }
                                                        }
                                                        drtStorageSuccessList.Add(temp);
                                                        if (drtStorageSuccessList.Count > 0)
                                                        {
                                                            foreach (clsPutMedicineDetailVo detailOne in drtStorageSuccessList)
                                                            {
                                                                detailOne.m_strReqid = strReqid;
                                                            }
                                                        }
                                                    }
                                                }

                                                else
                                                {
                                                    m_objPutMedicineDetailVoList1.Add(temp);

                                                }



                                            }
                                        }
                                        else
                                        {
                                            m_objPutMedicineDetailVoList1.AddRange(_objMedicineGroupVo.objPutMedicineDetailList.ToArray());
                                        }
                                    }

                                    // Re-stamps every line accumulated in List1 so far, including
                                    // lines from earlier groups, with the one request id.
                                    if (m_objPutMedicineDetailVoList1.Count > 0)
                                    {
                                        foreach (clsPutMedicineDetailVo detailOne in m_objPutMedicineDetailVoList1)
                                        {
                                            detailOne.m_strReqid = strReqid;
                                        }
                                    }

                                    // 摆药通知用于判断是否发送方舟消息
                                    if (m_objAreaMessage != null)
                                    {
                                        if (m_objAreaMessage.m_strAreaID == _objMedicineGroupVo.objPutMedicineDetailList[0].m_strNurseUnitid)
                                        {
                                            blnAreaShowFlg = true;
                                        }
                                    }
                                    // Storage totals are saved per group, with the type combos'
                                    // current texts, and only for store type "1".
                                    if (drtStorageSuccessList.Count > 0 && m_objViewer.m_strMedStoreType == "1")
                                    {
                                        m_mthSaveStorageTotal(drtStorageSuccessList, _dtmPutMedTime, 0, m_objViewer.m_cboOrderType.Text, m_objViewer.m_cboOrderExeType.Text);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A rejected group's lines go to the failure list, which is printed
                            // with the rest; they take no part in routing or totals.
                            m_objPutMedicineDetailVoListNo.AddRange(_objMedicineGroupVo.objPutMedicineDetailList.ToArray());
                        }
                        // The progress label shows at most the first 9 characters of the group's
                        // first medicine name, so a 12-character name shows its first 9.
                        _strMedNames = _objMedicineGroupVo.objPutMedicineDetailList[0].m_strMedicineName;
                        frmMsg.m_lblMsg.Text = string.Format("当前医嘱名称:{0}", _strMedNames.Substring(0, _strMedNames.Length > 9 ? 9 : _strMedNames.Length));
                        frmMsg.m_lblBottom.Text = string.Format("已摆药:{0}组  待摆药:{1}组", _intPutSucessRecordNum.ToString(), _intPutNoSucessRecordNum.ToString());
                        // Collecting garbage and pumping the message queue after each group keeps
                        // the progress form repainting during a long batch on the UI thread.
                        GC.Collect();
                        System.Windows.Forms.Application.DoEvents();
                        GC.Collect();
                    }
                    // Post-processing has its own try block, so an error here is logged and shown
                    // while the outer finally still hides the progress form and re-enables the
                    // controls.
                    try
                    {
                        // 摆药完成时 发送消息到方舟通知符合条件的护士
                        if (blnAreaShowFlg)
                        {
                            m_mthReadAreaMessage2(m_objAreaMessage.SEQID);
                        }
                        // When no group succeeded, the request id is passed to
                        // m_lngUpdatePutMedReq.
                        if (_intPutSucessRecordNum == 0)
                        {
                            m_objDomain.m_lngUpdatePutMedReq(strReqid);
                        }
                        // The refresh flags bracket the requery, so the grid reload for the
                        // selected nurse unit runs with m_intReflashFlag at 1, and the flag is
                        // back to 0 afterwards.
                        m_objViewer.m_blnIsRefeshAfterPut = true;
                        m_objViewer.m_intReflashFlag = 1;
                        m_mthQueryUnPutMedDetailInfo(m_objViewer.m_lblSelectedNurseUnit.Tag.ToString(), true, false, null);
                        m_objViewer.m_intReflashFlag = 0;
                        if (frmMsg.Visible) frmMsg.Hide();
                        // 插入病区摆药机数据
                        if (m_objBYJ_OrderRecordsInfo.Count > 0)
                        {
                            m_mthSaveByjTotal(m_objBYJ_OrderRecordsInfo);
                        }
                        if (m_objGYBYJ_OrderRecordsInfo.Count > 0)
                        {
                            m_mthSaveGYByjTotal(m_objGYBYJ_OrderRecordsInfo);
                        }
                        // Printing happens only for store type "1", and only when at least one of
                        // the five printed lists has a line.
                        if ((m_objPutMedicineDetailVoListNo.Count > 0 || m_objPutMedicineDetailVoList1.Count > 0 || m_objPutMedicineDetailVoListOut.Count > 0 || m_objPutMedicineDetailByjAllList.Count > 0 || m_objPutMedicineDetailSFWNByjShowAllist.Count > 0) && m_objViewer.m_strMedStoreType == "1")
                        {
                            m_mthPrintPutDetail(m_objPutMedicineDetailVoList1, m_objPutMedicineDetailVoListNo, m_objPutMedicineDetailVoListOut, _dtmPutMedTime, selectArea, "0", m_objPutMedicineDetailByjAllList, m_objPutMedicineDetailSFWNByjShowAllist);
                        }
                        // Called whether or not any discharge-medicine line was dispensed,
                        // possibly with an empty list.
                        m_mthInputDrugTraceCode_Send(m_objPutMedicineDetailLeaveHjalririaDrugAllList);

                    }
                    catch (Exception ex)
                    {
                        jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                        objLogText.LogError("摆药出现异常" + ex.Message);
                        MessageBox.Show(ex.Message, "出错提示");
                    }
                }
                catch (Exception ex)
                {
                    // Errors from grouping dispatch or routing are shown both in the tree view and
                    // in a message box.
                    clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, ex.Message);
                    MessageBox.Show(ex.Message, "出错提示");
                    m_objViewer.m_btnConfirm.Enabled = true;
                    m_objViewer.AutoRefreshTimer.Enabled = true;
                }
                finally
                {

                    // Runs on success and failure alike, so the button and timer end up enabled
                    // after either outcome of the request branch.
                    if (frmMsg.Visible) frmMsg.Hide();

                    m_objViewer.m_btnConfirm.Enabled = true;
                    m_objViewer.AutoRefreshTimer.Enabled = true;
                }
            }
            else
            {
                // The wait time returned by the request insert is shown to the user as a number of
                // minutes.
                MessageBox.Show("同个病区摆药失败,请稍等" + waitTime.ToString() + "分种后刷新再摆!", "系统提示");
                if (frmMsg.Visible) frmMsg.Hide();

                m_objViewer.m_btnConfirm.Enabled = true;
                m_objViewer.AutoRefreshTimer.Enabled = true;
            }
            // On the refused-request path, this is whatever time the insert returned through its
            // out parameter.
            return _dtmPutMedTime;
        }
    }
}
