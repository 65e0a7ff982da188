using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Reflection;
using System.Collections;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Ums.Interface;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 大窗台管理模块病区摆药功能
    /// </summary>
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        #region Common Function
        
        /// <summary>
        /// 根据选择的病区病人审核通过的医嘱明细作药品出库
        /// </summary>
        /// <param name="p_intChangeFlag">摆药区域权限是否发生变化</param>
        internal void m_mthPutMedicineByCurrentSelected(int p_intChangeFlag, bool p_blnPutMachine)
        {
            //病人选择时的权限控制
            if (!m_blnIsCheckMed(true))
            {
                // Permission check for the current selection; nothing is touched, and the button
                // and timer are not yet disabled, when it fails.
                return;
            }

            // An empty selection stops here with a warning, before any state is changed.
            if (m_objViewer.m_dgvUnPutMedDetail.SelectedRows.Count == 0)
            {
                clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, "没有选择任何待摆药医嘱明细,不能确认配药！");
                return;
            }

            // From here on, every return path has to turn the confirm button and AutoRefreshTimer
            // back on, because they are switched off on the next two lines.
            m_intHisInfoPostJudge = 2;
            (m_objViewer.m_btnConfirm as Button).Enabled = false;
            m_objViewer.AutoRefreshTimer.Enabled = false;
            // m_arrVo holds the groups in grid order, and objMedicineGroupVo always points to the
            // last group added.
            List<clsPutMedicineGroupVo> m_arrVo = new List<clsPutMedicineGroupVo>();
            clsPutMedicineGroupVo objMedicineGroupVo = null;
            DataGridViewRow curRow = null;
            DataRow curDataRow = null;
            clsPutMedicineDetailVo vo = null;
            int intRowCount = m_objViewer.m_dgvUnPutMedDetail.Rows.Count;
            int count = 0;
            // Billing gets details found in machine storage, NoBilling gets details printed
            // without machine storage, and LeaveHjalririaWithMedicine gets discharge-medicine
            // details when the viewer flag for them is on.
            List<clsPutMedicineDetailVo> lstPharmarcyPutDetails_Billing = new List<clsPutMedicineDetailVo>();
            List<clsPutMedicineDetailVo> lstPharmarcyPutDetails_NoBilling = new List<clsPutMedicineDetailVo>();
            List<clsPutMedicineDetailVo> lstPharmarcyPutDetails_LeaveHjalririaWithMedicine = new List<clsPutMedicineDetailVo>();
            // Collects every detail of successful discharge-medicine groups, whatever the viewer
            // flag is, for trace-code entry at the end.
            List<clsPutMedicineDetailVo> lstOuttake = new List<clsPutMedicineDetailVo>();

            double dblRealPrice = 0;
            int m_intMedProperty = 0;
            int m_intTemp=0;

            #region 出库前判断
            List<string> lstOrderID = new List<string>();
            //提取选中的医嘱ID
            for (int k = 0; k < intRowCount - 1; k++)
            {
                // Both loops stop before the grid's last row, so that row is never collected or
                // issued.
                curRow = m_objViewer.m_dgvUnPutMedDetail.Rows[k];
                if (!curRow.Selected)
                    continue;
                curDataRow = curRow.Tag as DataRow;
                lstOrderID.Add(curDataRow["orderid_chr"].ToString());
            }
            DataTable m_dtbStopDetail = new DataTable();
            //判断已选择的医嘱是否已停止
            m_objDomain.m_lngGetIsStopOrder(lstOrderID, out m_dtbStopDetail);
            if (m_dtbStopDetail != null && m_dtbStopDetail.Rows.Count > 0)
            {
                //提示停止的医嘱
                string stopInfo = "此次摆药的医嘱中存在已经停止的医嘱，请重新刷新界面后再次摆药，停止的医嘱如下： \r\n";
                foreach (DataRow drp in m_dtbStopDetail.Rows)
                {
                    // Builds one line per stopped order with patient name, recipe number and order
                    // name, so the user knows what to refresh.
                    stopInfo = stopInfo + drp["lastname_vchr"].ToString() + " 方号:" + drp["recipeno2_int"].ToString() + "  " + drp["name_vchr"].ToString() + "\r\n";
                }
                MessageBox.Show(stopInfo, "温馨提示");
                (m_objViewer.m_btnConfirm as Button).Enabled = true;
                // Restores the button and timer here, because this early return happens after they
                // were disabled.
                m_objViewer.AutoRefreshTimer.Enabled = true;
                return;
            }
            #endregion
            for (int i = 0; i < intRowCount - 1; i++)
            {
                curRow = m_objViewer.m_dgvUnPutMedDetail.Rows[i];
                if (!curRow.Selected)
                    continue;

                // Each grid row keeps its source DataRow in Tag, and all fields below are read
                // from that row, not from the grid cells.
                curDataRow = curRow.Tag as DataRow;
                //科室备药的，不需要做任何操作
                if (curDataRow.Table.Columns.Contains("Rational") && curDataRow["Rational"].ToString() == "*")
                {
                    // Rows marked "*" in an optional Rational column are skipped silently; the
                    // column check keeps tables without it from throwing.
                    continue;
                }

                // Only rows whose isput_int is "0" are issued; other selected rows are ignored
                // without a message.
                if (curDataRow["isput_int"].ToString() == "0")
                {
                    if (string.IsNullOrEmpty(curDataRow["seriesid_vchr"].ToString()))
                    {
                        // A missing series ID shows a message for that medicine and skips only
                        // this row; the rest of the selection still goes ahead.
                        MessageBox.Show(curDataRow["medicinename_vchr"].ToString()+"库存序列号信息有误");
                        continue;
                    }
                    else
                    {
                        // The first valid row opens the first group. The overdraft limit comes
                        // from that row and falls back to 0 when it is DBNull.
                        if (objMedicineGroupVo == null)
                        {
                            objMedicineGroupVo = new clsPutMedicineGroupVo();
                            objMedicineGroupVo.m_dbloverdraftlimit_mny = curDataRow["overdraftlimit_mny"] != DBNull.Value ? Convert.ToDouble(curDataRow["overdraftlimit_mny"]) : 0;
                            objMedicineGroupVo.m_strRegisterid = curDataRow["registerid_chr"].ToString();
                            objMedicineGroupVo.m_strRelateRegisterid = curDataRow["relateregisterid_chr"].ToString();
                            objMedicineGroupVo.m_strPatientpaytypeidid = curDataRow["paytypeid_chr"].ToString();
                            m_arrVo.Add(objMedicineGroupVo);
                        }
                        else
                        {
                            count = objMedicineGroupVo.objPutMedicineDetailList.Count;
                            // The current group always has at least one detail here, since each
                            // new group gets its first detail at the end of the same iteration, so
                            // count - 1 is safe.
                            vo = objMedicineGroupVo.objPutMedicineDetailList[count - 1];
                            // A new group starts when register ID, group number, creation time or
                            // execution type differs from the previous detail. Only neighbouring
                            // rows are compared, so rows A, B, A give three groups, not two.
                            if (curDataRow["registerid_chr"].ToString() != vo.m_strRegisterid
                               ||curDataRow["groupno_int"].ToString().Trim() != vo.m_intGroupNo.ToString().Trim()
                                || curDataRow["create_dat"].ToString() != vo.m_strCreateTime || curDataRow["orderexectype_int"].ToString() != vo.m_strOrderTypeInt)
                            {
                                objMedicineGroupVo = new clsPutMedicineGroupVo();
                                objMedicineGroupVo.m_dbloverdraftlimit_mny = curDataRow["overdraftlimit_mny"] != DBNull.Value ? Convert.ToDouble(curDataRow["overdraftlimit_mny"]) : 0;
                                objMedicineGroupVo.m_strRegisterid = curDataRow["registerid_chr"].ToString();
                                objMedicineGroupVo.m_strRelateRegisterid = curDataRow["relateregisterid_chr"].ToString();
                                objMedicineGroupVo.m_strPatientpaytypeidid = curDataRow["paytypeid_chr"].ToString();
                                m_arrVo.Add(objMedicineGroupVo);
                            }
                        }
                        vo = new clsPutMedicineDetailVo();
                        vo.m_strUsasgeid = curDataRow["dosetypeid_chr"].ToString();
                        vo.m_strOrderid = curDataRow["orderid_chr"].ToString();
                        vo.m_strDeptid = curDataRow["deptid_chr"].ToString();
                        vo.m_strNurserUnitName = curDataRow["deptname_vchr"].ToString();
                        if (curDataRow["groupno_int"] != DBNull.Value)
                            vo.m_intGroupNo = Convert.ToInt16(curDataRow["groupno_int"].ToString());
                        vo.m_strCreateTime = curDataRow["create_dat"].ToString();
                        vo.m_strOrderTypeInt = curDataRow["orderexectype_int"].ToString();
                        // Every detail built here gets m_byteFlag set to 1.
                        vo.m_byteFlag = 1;
                        vo.m_dblPackage = Convert.ToDouble(curDataRow["packqty_dec"]);

                        vo.m_intIPChargeFlag = Convert.ToInt16(curDataRow["ipchargeflg_int"]);
                        vo.m_strPutMedDetailid = curDataRow["putmeddetailid_chr"].ToString();

                        // With ipchargeflg_int 0, get_dec is taken as outpatient units: get_dec 2,
                        // package 10 gives IP 20 and OP 2. Otherwise get_dec is taken as inpatient
                        // units: get_dec 20, package 10 gives IP 20 and OP 20/10 = 2, rounded to 4
                        // decimals.
                        vo.m_dblIPAmount = vo.m_intIPChargeFlag == 0 ? Convert.ToDouble(curDataRow["get_dec"]) * vo.m_dblPackage : Convert.ToDouble(curDataRow["get_dec"]);
                        vo.m_dblOPAmount = vo.m_intIPChargeFlag == 0 ? Convert.ToDouble(curDataRow["get_dec"]) : Math.Round(Convert.ToDouble(curDataRow["get_dec"]) / vo.m_dblPackage, 4);
                        vo.m_strIPUnit = Convert.ToString(curDataRow["ipunit_chr"]);
                        vo.m_strOPUnit = Convert.ToString(curDataRow["opunit_chr"]);

                        // The drug store ID comes from the viewer's current store, not from the
                        // row.
                        vo.m_strDrugStoreid = m_objViewer.m_objMedStore.m_strDeptid;
                        vo.m_strMedicineid_chr = curDataRow["medicineid_chr"].ToString();
                        vo.m_strMedicineName = curDataRow["medicinename_vchr"].ToString();
                        vo.m_strNurseUnitid = curDataRow["areaid_chr"].ToString();
                        vo.m_strIPRealGross_vchr = curDataRow["ipavailablegross_vchr"].ToString(); //系列号新增(库存批次信息)
                        vo.m_strSeriesid_vchr = curDataRow["seriesid_vchr"].ToString();
                        vo.m_strOrderExecuteid = curDataRow["orderexecid_chr"].ToString();

                        vo.m_strPatientChargeid = curDataRow["pchargeid_chr"].ToString();
                        vo.m_strPatientName = curDataRow["lastname_vchr"].ToString();
                        vo.m_strBedNo = curDataRow["code_chr"].ToString();
                        vo.m_strInpatientNo = curDataRow["inpatientid_chr"].ToString();
                        vo.m_strMedSpec = curDataRow["medspec_vchr"].ToString();
                        vo.m_dblGetAmount = Convert.ToDouble(curDataRow["get_dec"]);
                        vo.m_dblDosageAmount = Convert.ToDouble(curDataRow["dosage_dec"]);

                        vo.m_strRegisterid = curDataRow["registerid_chr"].ToString();
                        vo.m_strUnit = curDataRow["unit_vchr"].ToString();
                        vo.m_strDosUnit = curDataRow["dosageunit_vchr"].ToString();

                        // When the bill style is "0", order types 2 and 3 show no frequency or
                        // execution time. The backups below always keep the original values.
                        if ((curDataRow["orderexectype_int"].ToString() == "2" ||
                             curDataRow["orderexectype_int"].ToString() == "3") &&
                            (m_objViewer.m_strPutMedBillStyle == "0"))
                        {
                            vo.m_strFrequency = string.Empty;
                            vo.m_strExecTime = string.Empty;
                        }
                        else
                        {
                            vo.m_strFrequency = curDataRow["freqname_chr"].ToString();
                            vo.m_strExecTime = curDataRow["exectime_vchr"].ToString();
                        }

                        // The machine branches compare m_strExecTimeBackup, not m_strExecTime,
                        // against "补次", so this comparison works even when the display value was
                        // blanked above.
                        vo.m_strFrequencyBackup = curDataRow["freqname_chr"].ToString();
                        vo.m_strExecTimeBackup = curDataRow["exectime_vchr"].ToString();

                        vo.m_strUsasge = curDataRow["usagename_vchr"].ToString();
                        vo.m_strProductor = curDataRow["productorid_chr"].ToString();
                        vo.m_strInpatientNo = curDataRow["inpatientid_chr"].ToString();
                        vo.m_strRegisterid = curDataRow["registerid_chr"].ToString();

                        // Execution type maps to an order label. Type 1 is long-term, 2 is
                        // temporary, 3 depends on m_intPostOrder (0 gives temporary), 5 is
                        // reissue, and any other value, including empty, is discharge medicine.
                        if (curDataRow["orderexectype_int"].ToString() == "1")
                        {
                            vo.m_strOrderType = "长";
                        }
                        else if (curDataRow["orderexectype_int"].ToString() == "2")
                        {
                            vo.m_strOrderType = "临";
                        }
                        else if (curDataRow["orderexectype_int"].ToString() == "3")
                        {
                            if (m_objViewer.m_intPostOrder == 0)
                                vo.m_strOrderType = "临";
                            else
                                vo.m_strOrderType = "长";
                        }
                        else if (curDataRow["orderexectype_int"].ToString() == "5")
                        {
                            vo.m_strOrderType = "补发";
                        }
                        else
                        {
                            vo.m_strOrderType = "出院带药";
                        }

                        // An unparsable unit price leaves m_dblPriceMny unchanged.
                        if (double.TryParse(curDataRow["unitprice_mny"].ToString(), out dblRealPrice))
                        {
                            vo.m_dblPriceMny = dblRealPrice;
                        }
                        // printlabel is optional. It is only read when the column exists and holds
                        // an integer.
                        if (curDataRow.Table.Columns.Contains("printlabel"))
                        {
                            if (int.TryParse(curDataRow["printlabel"].ToString(), out m_intTemp))
                            {
                                vo.m_intPrintlabel = m_intTemp;
                            }
                        }

                        if (int.TryParse(curDataRow["medproperty"].ToString(), out m_intMedProperty))
                        {
                            vo.m_intMedProperty = m_intMedProperty;
                        }

                        vo.m_strDosUnit = curDataRow["dosageunit_vchr"].ToString();
                        // TryParse writes straight into vo.m_dtmBirthDate, and the age text is
                        // only computed when the birth date parses.
                        if (DateTime.TryParse(curDataRow["birth_dat"].ToString(), out vo.m_dtmBirthDate))
                        {
                            vo.m_strPatientAge = clsCalculateAge.m_strCalAge(curDataRow["birth_dat"].ToString(),
                                                                             clsBIHPublic.m_dtGetCurrentTime(),
                                                                             clsGlobalValueTool.
                                                                                 m_OblGlobalHjalriria.m_enmHjalriria);
                        }
                        vo.m_strComment = Convert.ToString(curDataRow["remark_vchr"]);
                        // A DBNull pause flag becomes 0.
                        vo.m_intPauseflg_int = Convert.ToInt16(curDataRow["pauseflg_int"] != DBNull.Value ? curDataRow["pauseflg_int"] : 0);
                        vo.m_strPausereason_vchr = curDataRow["pausereason_vchr"].ToString();

                        vo.m_strMsg = curDataRow["putmedmsg_vchr"].ToString();
                        vo.m_strSex = curDataRow["sex_chr"].ToString();
                        vo.m_strFreqDesc = curDataRow["freqdesc"].ToString();

                        // An empty basicdosage defaults to 1.
                        if (!string.IsNullOrEmpty(curDataRow["basicdosage"].ToString())) vo.m_dblBasicDosage = Convert.ToDouble(curDataRow["basicdosage"]); else vo.m_dblBasicDosage = 1;

                        vo.m_strAreaID = curDataRow["areaid_chr"].ToString();

                        // isrecruit_int is parsed with int.Parse, so this column has to hold
                        // integer text.
                        vo.m_intIsRecrurt = int.Parse(curDataRow["isrecruit_int"].ToString());
                        vo.m_strRecipeNo = curDataRow["recipeno_int"].ToString();

                        vo.m_strStoragerackid = curDataRow["storagerackid_chr"].ToString(); //是否存在货架属性
                        vo.m_strLocation = curDataRow["location_vchr"].ToString();
                        vo.m_strIsAnaesthesia_chr = curDataRow["isanaesthesia_chr"].ToString(); //药品麻醉属性
                        vo.m_strAssistcode = curDataRow["assistcode_chr"].ToString();//助记码

                        vo.m_strMedicineTypeId = curDataRow["medicinetypeid_chr"].ToString().Trim();



                        // attachtimes_int caps how many times a "补次" detail of the same order can
                        // go to a dispensing machine in one run.
                        vo.m_intAttachtimes_int = Convert.ToInt32(curDataRow["attachtimes_int"]);

                        // A check flag that does not parse is written as 0 through TryParse's out
                        // parameter.
                        Int32.TryParse(curDataRow["ischeckmed_int"].ToString().Trim(), out vo.m_intcheckFlag);//1发药核对

                        // The detail-ID list is filled in step with objPutMedicineDetailList, one
                        // ID per detail.
                        objMedicineGroupVo.objPutMedicineDetailidList.Add(vo.m_strPutMedDetailid);

                        // The group total adds get_dec × unit price for each detail, for example 2
                        // × 3.5 adds 7.
                        objMedicineGroupVo.m_dblTotalMoney +=
                            Convert.ToDouble(curDataRow["get_dec"]) * Convert.ToDouble(curDataRow["unitprice_mny"]);

                        if (curDataRow.Table.Columns.Contains("lotnoInfo"))
                        {
                            vo.m_strLotNo = curDataRow["lotnoInfo"].ToString();//药品追溯码
                        }
                        objMedicineGroupVo.objPutMedicineDetailList.Add(vo);
                    }
                }
            }


            string reqid = string.Empty;
            DateTime dtmPutTime = DateTime.MinValue;
            string strMsg = string.Empty;
            long lngRes;
            // One request is created for the selected nurse unit. Its reqid and dtmPutTime are
            // stamped on every group and on the detail lists, and are used for machine records and
            // printing.
            lngRes = m_objDomain.m_lngInsertPutMedReq(m_objViewer.m_lblSelectedNurseUnit.AccessibleName, m_objViewer.LoginInfo.m_strEmpID, 1, m_objViewer.m_objMedStore.m_strMedStoreID, out reqid, out dtmPutTime, out strMsg);
            // The progress form is shown whether or not the request succeeded. Both branches below
            // hide it again.
            frmMsg.Show();//进度栏界面显示

            if (lngRes > 0)
            {
                #region 对每组病人按组(领药单)出库
                try
                {
                    long lngRes1 = -1;

                    frmMsg.m_lblTotalNum.Text = "正在进行摆药，请稍候...";
                    System.Windows.Forms.Application.DoEvents();
                    // noChargeCount starts at the group count and drops on each success, so after
                    // the loop it equals the number of failed groups.
                    int chargeCount = 0, noChargeCount = m_arrVo.Count;
                    string name = string.Empty;
                    // medInDeptHash is passed by ref to every group's issue call, so whatever that
                    // call stores in it carries over from one group to the next.
                    Hashtable medInDeptHash = new Hashtable();
                    bool blnIsFindPatient = false;

                    List<clsPutMedicineGroupVo> lstFailuresMVos = new List<clsPutMedicineGroupVo>(m_arrVo.Count);

                    List<clsBYJ_OrderRecordsInfo> lstByjVos = new List<clsBYJ_OrderRecordsInfo>(); //存放病区要发药品信息，供医嘱发药机数据插入
                    List<clsGYBYJ_OrderRecordsInfo> lstGYByjVos = new List<clsGYBYJ_OrderRecordsInfo>();
                    List<clsPutMedicineDetailVo> lstByjPutMedVos = new List<clsPutMedicineDetailVo>();
                    List<clsPutMedicineDetailVo> lstStorageMedVos = new List<clsPutMedicineDetailVo>(); //发药失败的药品

                    List<clsPutMedicineDetailVo> lstStorageFailMedVos = new List<clsPutMedicineDetailVo>(); //记录存在库存的药品


                    // Counts "补次" occurrences per order ID across all groups in this run, not per
                    // group.
                    Dictionary<string, int> dicDetailCount = new Dictionary<string, int>();//记录同一个医嘱ID重复次数
                    bool isPrescribeGroup = false;//是否要写入医嘱发药机

                    int postNum = 0;
                    int postNumTemp = 0; //统计只有抗菌药医嘱里面是否有传数据
                    DateTime dblServerTime = System.DateTime.Now;
                    // Setting 1124 is read once and only affects discharge groups when the active
                    // type is "2".
                    string strUsePutMachine1500 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                    string strTemp = "1";
                    //按组(很多不同的病人)摆药
                    for (int i = 0; i < m_arrVo.Count; i++)
                    {
                        objMedicineGroupVo = m_arrVo[i];
                        // For a group whose first detail has execution type "4" and active type
                        // "2", the type passed to the domain depends on setting 1124 ("1" gives
                        // "1", else "2"). All other groups use the viewer's active type.
                        if (objMedicineGroupVo.objPutMedicineDetailList[0].m_strOrderTypeInt == "4" && m_objViewer.m_strActiveType == "2")
                        {
                            if (strUsePutMachine1500 == "1")
                            {
                                strTemp = "1";
                            }
                            else
                            {
                                strTemp = "2";
                            }
                            
                        }
                        else
                        {
                            strTemp = m_objViewer.m_strActiveType;
                        }
                        // Every group carries the same request ID into the domain call.
                        objMedicineGroupVo.m_strReqid = reqid;
                        // The domain issues the whole group and returns a value above 0 on
                        // success. The group is passed by ref, so the domain may replace or update
                        // it before the lists below read it.
                        lngRes1 = m_objDomain.m_lngDoPutMedicineByDetailid(m_objViewer.LoginInfo.m_strEmpID, strTemp, m_objViewer.m_strControlPatientCharge, m_objViewer.m_strNotControlPatientPayTypeid, m_objViewer.m_strMedStoreType, m_objViewer.m_strOverDraftMode, m_objViewer.m_strControlExpenseInvoiceid, ref objMedicineGroupVo, ref medInDeptHash, p_intChangeFlag);

                        if (lngRes1 > 0)
                        {
                            // A group's first detail stands for the whole group. Grouping splits
                            // on execution type, so all details in a group share the same order
                            // label.
                            if (objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() == "出院带药")
                                lstOuttake.AddRange(objMedicineGroupVo.objPutMedicineDetailList.ToArray());


                            chargeCount++;
                            noChargeCount--;

                            // Discharge groups go into their own print list only when the viewer
                            // flag is "1". Otherwise they fall through to the routing below, where
                            // the machine conditions exclude them.
                            if (m_objViewer.m_strLeaveHjalririaWithMedicine == "1" && objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() == "出院带药")
                            {
                                lstPharmarcyPutDetails_LeaveHjalririaWithMedicine.AddRange(objMedicineGroupVo.objPutMedicineDetailList.ToArray());
                                if (lstPharmarcyPutDetails_LeaveHjalririaWithMedicine.Count > 0)
                                {
                                    foreach (clsPutMedicineDetailVo vo1 in lstPharmarcyPutDetails_LeaveHjalririaWithMedicine)
                                    {
                                        vo1.m_strReqid = reqid;
                                    }
                                }
                            }
                            else
                            {                                
                                // Dispensing-machine path: machine flag 1500 on, no related
                                // register ID, department not in the excluded ID string (a
                                // substring check), not discharge, and store type "1".
                                if (m_objViewer.m_strUsePutMachine1500 == "1"
                                        && objMedicineGroupVo.m_strRelateRegisterid == string.Empty && !m_objViewer.m_strNotUsePutMachineDeptID.Contains(objMedicineGroupVo.objPutMedicineDetailList[0].m_strDeptid)
                                        && objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药"
                                        && m_objViewer.m_strMedStoreType == "1")
                                {
                                    List<clsBYJ_OrderRecordsInfo> arlByjs = new List<clsBYJ_OrderRecordsInfo>();
                                    foreach (clsPutMedicineDetailVo detailVo in objMedicineGroupVo.objPutMedicineDetailList)
                                    {
                                        // blnIsFindPatient starts true for each detail and only
                                        // turns false for a repeated "补次" order past its
                                        // attach-times limit.
                                        blnIsFindPatient = true;
                                        if (detailVo.m_strExecTimeBackup == "补次")
                                        {
                                            if (!dicDetailCount.ContainsKey(detailVo.m_strOrderid))
                                            {
                                                dicDetailCount.Add(detailVo.m_strOrderid, 1);
                                            }
                                            else
                                            {
                                                // With attachtimes 3, the first four "补次" details of
                                                // one order give counts 1, 2, 3, 3, and the fourth
                                                // is blocked.
                                                if (dicDetailCount[detailVo.m_strOrderid] < detailVo.m_intAttachtimes_int)
                                                {
                                                    blnIsFindPatient = true;
                                                    dicDetailCount[detailVo.m_strOrderid] += 1;
                                                }
                                                else
                                                {
                                                    blnIsFindPatient = false;
                                                }

                                            }
                                        }
                                        // The offset passed is count − 1, so in the example above
                                        // the lookups use 0, 1, 2, 2. Orders that are not "补次" use
                                        // 0.
                                        m_objDomain.m_lngGetByjInfo(detailVo.m_strOrderid, detailVo.m_strRecipeNo, detailVo.m_strMedicineid_chr, detailVo.m_strExecTimeBackup, m_objViewer.m_strMedStoreid, reqid, dicDetailCount.ContainsKey(detailVo.m_strOrderid) ? dicDetailCount[detailVo.m_strOrderid] - 1 : 0, out arlByjs);
                                        if (arlByjs != null && arlByjs.Count > 0)
                                        {
                                            if (blnIsFindPatient)
                                            {
                                                foreach (clsBYJ_OrderRecordsInfo arlByj in arlByjs)
                                                {
                                                    // Every machine record of this detail gets the
                                                    // request's put time and the patient's bed number.
                                                    arlByj.m_dtmDISPENSEDATETIME = dtmPutTime;
                                                    arlByj.m_strPBED = detailVo.m_strBedNo;
                                                }

                                                if (arlByjs != null && arlByjs.Count > 0)
                                                {
                                                    for (int t = 0; t < arlByjs.Count; t++)
                                                    {
                                                        m_objDomain.m_lngGetMedPrintName(arlByjs[t].m_strDID,out strPrintName);
                                                        // The record's drug name is only replaced when the
                                                        // print-name lookup returns non-empty text.
                                                        if (strPrintName.Length > 0)
                                                            arlByjs[t].m_strDNAME = strPrintName;
                                                    }
                                                }
                                                lstByjVos.AddRange(arlByjs);
                                                // Details served from machine records go to
                                                // lstStorageFailMedVos, which is printed separately
                                                // and not passed to m_mthSaveStorageTotal.
                                                lstStorageFailMedVos.Add(detailVo);//记录存在库中的药品，不保存库存
                                                foreach (clsPutMedicineDetailVo detailVo1 in lstStorageFailMedVos)
                                                {
                                                    detailVo1.m_strReqid = reqid;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // No machine records: with flag 1501 on, the storage
                                            // query decides whether the detail goes to the
                                            // machine-storage list or to the plain no-billing
                                            // list.
                                            if (m_objViewer.m_strUsePutMachine1501 == "1" && objMedicineGroupVo.m_strRelateRegisterid == string.Empty && objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药")
                                            {
                                                bool blnIsExist = false;
                                                m_objDomain.m_blnQueryStorage(detailVo, m_objViewer.m_strMedStoreid, out blnIsExist);
                                                if (blnIsExist)
                                                {
                                                    // A blocked repeat that exists in storage is put in
                                                    // neither list, so it is neither saved nor printed.
                                                    if (blnIsFindPatient)
                                                    {
                                                        lstByjPutMedVos.Add(detailVo);
                                                        if (lstByjPutMedVos.Count > 0)
                                                        {
                                                            foreach (clsPutMedicineDetailVo detailVo1 in lstByjPutMedVos)
                                                            {
                                                                detailVo1.m_strReqid = reqid;
                                                            }
                                                        }
                                                        lstPharmarcyPutDetails_Billing.Add(detailVo);//记录存在医嘱发药和药品发药机里面的药品，,需要保存库存
                                                        if (lstPharmarcyPutDetails_Billing.Count > 0)
                                                        {
                                                            foreach (clsPutMedicineDetailVo detailVo1 in lstPharmarcyPutDetails_Billing)
                                                            {
                                                                detailVo1.m_strReqid = reqid;
                                                            }
                                                        }
                                                    }

                                                }
                                                else
                                                {
                                                    // Details missing from storage are printed on the
                                                    // ordinary bill.
                                                    lstPharmarcyPutDetails_NoBilling.Add(detailVo);
                                                }

                                            }
                                            else
                                            {
                                                // Without flag 1501, a detail with no machine
                                                // records is simply printed as not billed.
                                                lstPharmarcyPutDetails_NoBilling.Add(detailVo);
                                            }
                                        }
                                    }
                                }
                                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.四川省医学科学院_四川省人民医院
                                        && objMedicineGroupVo.m_strRelateRegisterid == string.Empty && !m_objViewer.m_strNotUsePutMachineDeptID.Contains(objMedicineGroupVo.objPutMedicineDetailList[0].m_strDeptid)
                                        && objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药"
                                        && m_objViewer.m_strMedStoreType == "1")
                                {                                    
                                    List<clsGYBYJ_OrderRecordsInfo> arlByjs = new List<clsGYBYJ_OrderRecordsInfo>();
                                    foreach (clsPutMedicineDetailVo detailVo in objMedicineGroupVo.objPutMedicineDetailList)
                                    {
                                        blnIsFindPatient = true;
                                        if (detailVo.m_strExecTimeBackup == "补次")
                                        {
                                            if (!dicDetailCount.ContainsKey(detailVo.m_strOrderid))
                                            {
                                                dicDetailCount.Add(detailVo.m_strOrderid, 1);
                                            }
                                            else
                                            {
                                                if (dicDetailCount[detailVo.m_strOrderid] < detailVo.m_intAttachtimes_int)
                                                {
                                                    blnIsFindPatient = true;
                                                    dicDetailCount[detailVo.m_strOrderid] += 1;
                                                }
                                                else
                                                {
                                                    blnIsFindPatient = false;
                                                }

                                            }
                                        }
                                        postNumTemp = postNum;                                       
                                      
                                        if (arlByjs != null && arlByjs.Count > 0)
                                        {
                                            if (blnIsFindPatient)
                                            {                                                
                                                lstGYByjVos.AddRange(arlByjs);
                                                lstPharmarcyPutDetails_NoBilling.Add(detailVo);
                                            }
                                        }
                                    }
                                }
                                else if (m_objViewer.m_strUsePutMachine1501 == "1" && objMedicineGroupVo.objPutMedicineDetailList.ToArray()[0].m_strOrderType.Trim() != "出院带药")
                                {
                                    foreach (clsPutMedicineDetailVo detailVo in objMedicineGroupVo.objPutMedicineDetailList)
                                    {
                                        blnIsFindPatient = true;
                                        if (detailVo.m_strExecTimeBackup == "补次")
                                        {
                                            if (!dicDetailCount.ContainsKey(detailVo.m_strOrderid))
                                            {
                                                dicDetailCount.Add(detailVo.m_strOrderid, 1);
                                            }
                                            else
                                            {
                                                if (dicDetailCount[detailVo.m_strOrderid] < detailVo.m_intAttachtimes_int)
                                                {
                                                    blnIsFindPatient = true;
                                                    dicDetailCount[detailVo.m_strOrderid] += 1;
                                                }
                                                else
                                                {
                                                    blnIsFindPatient = false;
                                                }

                                            }
                                        }

                                        bool blnIsExist = false;

                                        m_objDomain.m_blnQueryStorage(detailVo, m_objViewer.m_strMedStoreid, out blnIsExist);
                                        if (blnIsExist)
                                        {
                                            if (blnIsFindPatient)
                                            {
                                                lstByjPutMedVos.Add(detailVo);
                                                if (lstByjPutMedVos.Count > 0)
                                                {
                                                    foreach (clsPutMedicineDetailVo detailVo1 in lstByjPutMedVos)
                                                    {
                                                        detailVo1.m_strReqid = reqid;
                                                    }
                                                }
                                                lstPharmarcyPutDetails_Billing.Add(detailVo);//记录存在医嘱发药和药品发药机里面的药品，,需要保存库存
                                                if (lstPharmarcyPutDetails_Billing.Count > 0)
                                                {
                                                    foreach (clsPutMedicineDetailVo detailVo1 in lstPharmarcyPutDetails_Billing)
                                                    {
                                                        detailVo1.m_strReqid = reqid;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            lstPharmarcyPutDetails_NoBilling.Add(detailVo);
                                        }
                                    }
                                }
                                else
                                {
                                    // Groups that match no machine or storage path are printed
                                    // as-is.
                                    lstPharmarcyPutDetails_NoBilling.AddRange(objMedicineGroupVo.objPutMedicineDetailList.ToArray());
                                }
                                // Every no-billing entry so far, including those from earlier
                                // groups, gets this request's ID again, which is the same value.
                                if (lstPharmarcyPutDetails_NoBilling.Count > 0)
                                {
                                    foreach (clsPutMedicineDetailVo vo1 in lstPharmarcyPutDetails_NoBilling)
                                    {
                                        vo1.m_strReqid = reqid;
                                    }
                                }
                                if (m_objAreaMessage != null)
                                {
                                    // If a group belongs to the nurse unit of the pending area
                                    // message, that message is read after the loop.
                                    if (m_objAreaMessage.m_strAreaID == objMedicineGroupVo.objPutMedicineDetailList[0].m_strNurseUnitid)
                                    {
                                        isPrescribeGroup = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            //记录发药失败的病人
                            lstStorageMedVos.AddRange(objMedicineGroupVo.objPutMedicineDetailList.ToArray());
                            lstFailuresMVos.Add(objMedicineGroupVo);
                        }
                        // The progress text shows at most the first 9 characters of the first
                        // medicine name, for successful and failed groups alike.
                        name = objMedicineGroupVo.objPutMedicineDetailList[0].m_strMedicineName;
                        frmMsg.m_lblMsg.Text = string.Format("当前医嘱名称:{0}", name.Substring(0, name.Length > 9 ? 9 : name.Length));
                        // After the loop the two counts add up to the total group count.
                        frmMsg.m_lblBottom.Text = string.Format("已摆药:{0}组  待摆药:{1}组", chargeCount.ToString(), noChargeCount.ToString());
                        // DoEvents lets the progress form repaint between groups, because the loop
                        // runs on the UI thread.
                        System.Windows.Forms.Application.DoEvents();
                    }
                    lstFailuresMVos.TrimExcess();
                    if (isPrescribeGroup)
                    {
                        // Called only when at least one successful group matched the area
                        // message's unit, using that message's SEQID.
                        m_mthReadAreaMessage2(m_objAreaMessage.SEQID);
                    }

                    // When no group succeeded, the request created before the loop is passed back
                    // to the domain's update call.
                    if (chargeCount == 0)
                    {
                        m_objDomain.m_lngUpdatePutMedReq(reqid);
                    }
                    // m_intReflashFlag is 1 only while the grid is queried again for the selected
                    // nurse unit.
                    m_objViewer.m_intReflashFlag = 1;
                    m_mthQueryUnPutMedDetailInfo(m_objViewer.m_lblSelectedNurseUnit.Tag.ToString(), true, false, null);
                    m_objViewer.m_intReflashFlag = 0;
                    if (frmMsg.Visible)
                        frmMsg.Hide();
                    //弹出发药错误信息窗体
                    if (p_intChangeFlag == 1 && lstFailuresMVos.Count > 0)
                    {
                        frmMessageForPutMedFailure objfrmNeto = new frmMessageForPutMedFailure(lstFailuresMVos);
                        objfrmNeto.ShowDialog();
                    }
                    //保存病区摆药数据到医嘱发药机数据接口表
                    if (lstByjVos.Count > 0 && p_blnPutMachine)
                    {
                        // Machine records are only saved when the caller passes p_blnPutMachine.
                        // The list filled in the other hospital branch is saved without that
                        // check.
                        m_mthSaveByjTotal(lstByjVos);
                    }
                    if (lstGYByjVos.Count > 0)
                    {
                        m_mthSaveGYByjTotal(lstGYByjVos);
                    }

                    //如果摆药区域是药品流通 则保存药剂科摆药库存 长期医嘱状态标志 临时医嘱状态标志
                    if ( lstByjPutMedVos.Count > 0 && m_objViewer.m_strMedStoreType == "1" && p_blnPutMachine)
                    {
                        // Machine-storage details are saved with the shared put time and the
                        // order-type text currently chosen in the two combo boxes.
                        m_mthSaveStorageTotal(lstByjPutMedVos, dtmPutTime, postNum, m_objViewer.m_cboOrderType.Text, m_objViewer.m_cboOrderExeType.Text);
                    }

                    //出库完成后打印摆药单和预出库清单
                    if ((lstPharmarcyPutDetails_NoBilling.Count > 0 || lstStorageMedVos.Count > 0 || lstPharmarcyPutDetails_Billing.Count > 0 || lstStorageFailMedVos.Count > 0 || lstPharmarcyPutDetails_LeaveHjalririaWithMedicine.Count > 0) && m_objViewer.m_strMedStoreType == "1")
                        m_mthPrintPutDetail(lstPharmarcyPutDetails_NoBilling, lstStorageMedVos, lstPharmarcyPutDetails_LeaveHjalririaWithMedicine, dtmPutTime, m_objViewer.m_lblSelectedNurseUnit.Text, "0", lstStorageFailMedVos, lstPharmarcyPutDetails_Billing);

                    // Always called when the loop finishes without an exception; the method
                    // returns early itself for an empty list or when the feature is off.
                    m_mthInputDrugTraceCode_Send(lstOuttake);
                }
                catch (Exception ex)
                {
                    // An exception stops processing of the remaining groups and lists; the groups
                    // already issued are not rolled back here.
                    clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, ex.Message);
                    (m_objViewer.m_btnConfirm as Button).Enabled = true;
                    m_objViewer.AutoRefreshTimer.Enabled = true;
                }
                finally
                {
                    // The finally block runs after the catch as well, so the progress form, button
                    // and timer are always restored.
                    if (frmMsg.Visible)
                    {
                        frmMsg.Hide();
                    }
                    (m_objViewer.m_btnConfirm as Button).Enabled = true;
                    m_objViewer.AutoRefreshTimer.Enabled = true;
                }
                #endregion
            }
            else 
            {
                // When the request cannot be created, no group is issued, and strMsg is shown
                // inside a wait-and-retry message.
                MessageBox.Show("同个病区摆药失败,请稍等"+strMsg.ToString()+"分种后刷新再摆!", "系统提示");
                if (frmMsg.Visible)
                    frmMsg.Hide();
                (m_objViewer.m_btnConfirm as Button).Enabled = true;
                m_objViewer.AutoRefreshTimer.Enabled = true;
            }
        }

        #endregion

        #region 药品追溯码
        /// <summary>
        /// 药品追溯码
        /// </summary>
        /// <param name="lstOuttake"></param>
        internal void m_mthInputDrugTraceCode_Send(List<clsPutMedicineDetailVo> lstOuttake)
        {
            // Does nothing unless setting 9701 is "1" and the list is not empty.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")//追溯码参数是否关闭
                return;
            if (lstOuttake.Count == 0)
                return;

            //获取允许扫描条码的药剂科室
            string strParameter = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)
                ;
            // The parameter value of 9701 is a '|'-separated list of store IDs. Empty entries are
            // dropped, and the current store must be in the list.
            if (string.IsNullOrEmpty(strParameter))
                return;

            List<string> lstStoreID = new List<string>(strParameter.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            if (!lstStoreID.Contains(this.m_objViewer.m_strMedStoreid))
                return;

            //药品信息
            DataTable dtMedInfo = new DataTable();
            // The table's column names are what the loaded interface receives, and every value is
            // stored as text or boxed in untyped columns.
            dtMedInfo.Columns.Add("PatName");
            dtMedInfo.Columns.Add("MedID");
            dtMedInfo.Columns.Add("DrugName");
            dtMedInfo.Columns.Add("Spec");
            dtMedInfo.Columns.Add("Amount");
            dtMedInfo.Columns.Add("Unit");
            dtMedInfo.Columns.Add("YBCode");
            dtMedInfo.Columns.Add("outpatrecipeid_chr");          
            foreach (clsPutMedicineDetailVo medInfo in lstOuttake)
            {
                DataRow drMedInfo = dtMedInfo.NewRow();
                drMedInfo["PatName"] = medInfo.m_strPatientName;
                drMedInfo["MedID"] = medInfo.m_strMedicineid_chr;
                drMedInfo["DrugName"] = medInfo.m_strMedicineName;
                drMedInfo["Spec"] = medInfo.m_strMedSpec;
                drMedInfo["Amount"] = medInfo.m_dblGetAmount;
                drMedInfo["Unit"] = medInfo.m_strUnit;
                // The insurance code column is always sent empty.
                drMedInfo["YBCode"] = "";
                // The put-medicine detail ID goes into the prescription-ID column, one row per
                // discharge detail.
                drMedInfo["outpatrecipeid_chr"] = medInfo.m_strPutMedDetailid;

                dtMedInfo.Rows.Add(drMedInfo);
            }

            //调用接口，录入追溯码
            Assembly objAssem = Assembly.LoadFrom(Path.Combine(Application.StartupPath, "Ins.GDTraceCode.dll"));
            Type objType = objAssem.GetType("Ins.GDTraceCode.clsTraceCodeInterface");
            // The created instance is passed to Invoke, but .NET ignores the target object when
            // the method is static.
            object objForm = Activator.CreateInstance(objType);
            MethodInfo objMethod = objType.GetMethod("OpenTraceCodeInputWithLaterRemark", BindingFlags.Public | BindingFlags.Static);
            // Arguments are the medicine table, false, and a note telling the user they can fill
            // in codes later from the issued-detail query screen.
            objMethod.Invoke(objForm, new object[] { dtMedInfo, false, "可以到\"已摆药明细查询\"界面中补录" });
        }
        #endregion
    }
}
