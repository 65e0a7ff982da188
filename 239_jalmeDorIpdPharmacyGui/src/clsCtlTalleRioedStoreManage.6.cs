/*
 * Prepares pharmacy data for two trace-code entry dialogs and runs a per-group fee and stock
 * pre-check before dispensing. Both trace-code methods need system setting 9701 to be "1" and read
 * a '|'-separated list of medicine-store IDs from parameter 9701. They copy drug rows into an
 * eight-column DataTable and hand it, by reflection, to a static method in Ins.GDTraceCode.dll
 * loaded from the application folder. The pre-check method walks the undispensed-detail grid and
 * groups consecutive qualifying rows into clsPutMedicineGroupVo objects. It then calls the domain
 * layer once per group, shows progress in frmMsg and collects failed groups in a list the caller
 * supplies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using System.Reflection;
using jalmeDor.Pub.Utility;
using jalmeDor.Med.ValueObject;
using System.IO;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// clsCtlTalleRioedStoreManage 中心药房管理模块控制层类
    /// </summary>
    public partial class clsCtlTalleRioedStoreManage : clsController_Base
    {
        #region 预算控件

        /// <summary>
        /// 录入药品追溯码
        /// </summary>
        #region 录入药品追溯码
        internal void m_mthInputDrugTraceCode_Return(List<DataRow> lstDrug)
        {
            // Feature switch: any setting value other than "1", an empty value included, makes the
            // method return without doing anything.
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
                return;
            if (lstDrug.Count == 0)
                return;
            // Parameter 9701 holds the allowed medicine-store IDs; for example "A|B||C" yields A,
            // B and C, because the split below drops empty entries.
            string strMedStoreID_Param = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9701",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (string.IsNullOrEmpty(strMedStoreID_Param))
                return;
            List<string> lstMedStoreID = new List<string>(strMedStoreID_Param.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            // m_dtMedstoreInfo is a cached field: it is queried from the domain only when still
            // null and is reused by later calls; if it is still null or empty after the query, the
            // method gives up.
            if (m_dtMedstoreInfo == null)
                m_objDomain.m_lngMedStoreInfo(out m_dtMedstoreInfo);
            if (m_dtMedstoreInfo == null || m_dtMedstoreInfo.Rows.Count == 0)
                return;
            // These column names are what the trace-code dialog receives; the make-up method below
            // builds the same eight columns, and outpatrecipeid_chr is filled with the
            // dispensing-detail ID.
            DataTable dt = new DataTable();
            dt.Columns.Add("PatName");
            dt.Columns.Add("MedID");
            dt.Columns.Add("DrugName");
            dt.Columns.Add("Spec");
            dt.Columns.Add("Amount");
            dt.Columns.Add("Unit");
            dt.Columns.Add("YBCode");
            dt.Columns.Add("outpatrecipeid_chr");
            for (int i = 0; i < lstDrug.Count; i++)
            {
                DataRow row = lstDrug[i];
                // Only rows whose order execution type is "4" are sent; every other returned row
                // is skipped.
                if (row["orderexectype_int"].ToString() != "4")
                    continue;
                string strMedStoreID = row["drugstoreid_chr"].ToString();
                // drugstoreid_chr is matched against DEPTID_CHR to find the row's medicine-store
                // ID, and the drug is kept only when that store is in the parameter list; if
                // several store rows match, only the first is used.
                DataRow[] rowsExist = m_dtMedstoreInfo.Select(string.Format("DEPTID_CHR='{0}'", strMedStoreID));
                if (rowsExist.Length == 0 || !lstMedStoreID.Contains(rowsExist[0]["MEDSTOREID_CHR"].ToString()))
                    continue;
                DataRow r = dt.NewRow();
                r["PatName"] = row["lastname_vchr"].ToString();
                r["MedID"] = row["medicineid_chr"].ToString();
                r["DrugName"] = row["medicinename_vchr"].ToString();
                r["Spec"] = row["medspec_vchr"].ToString();
                // The return quantity is rounded to whole units and then made positive, so a
                // returnamount of -3 is sent as 3.
                r["Amount"] = Math.Abs(clsCommon.Round(clsCommon.ConvertObjToDecimal(row["returnamount"]), 0));
                r["Unit"] = row["returnunit"].ToString();
                r["YBCode"] = row["insuranceid_vchr"].ToString();
                r["outpatrecipeid_chr"] = row["putmeddetailid_chr"].ToString();
                dt.Rows.Add(r);
            }
            // If no row qualified, the DLL is not loaded and no dialog opens.
            if (dt.Rows.Count == 0)
                return;
            // The DLL is loaded from Application.StartupPath on every call; a missing file, type
            // or method throws out of this method, because nothing here catches it.
            Assembly assembly = Assembly.LoadFrom(Path.Combine(Application.StartupPath, "Ins.GDTraceCode.dll"));
            Type displayType = assembly.GetType("Ins.GDTraceCode.clsTraceCodeInterface");
            // An instance is created, but the method is looked up as public static, and for a
            // static method Invoke ignores the instance argument.
            object displayInstance = Activator.CreateInstance(displayType);
            MethodInfo displayMethod = displayType.GetMethod("OpenTraceCodeInput", BindingFlags.Public | BindingFlags.Static);
            // The table is passed with the flag true, while the make-up path passes false.
            displayMethod.Invoke(displayInstance, new object[] { dt, true });
        }

        /// <summary>
        /// Lets staff add trace codes afterwards for the patient selected in
        /// m_dgvPutedMedicineDetail, collecting every dispensed line of that patient and not only
        /// the selected line.
        /// </summary>
        internal void m_mthInputDrugTraceCode_MakeUp()
        {
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
                return;
            string strMedStoreID_Param = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9701",
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (string.IsNullOrEmpty(strMedStoreID_Param))
                return;
            List<string> lstMedStoreID = new List<string>(strMedStoreID_Param.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            // Unlike the return path, the store check uses the store currently open in the viewer,
            // so the whole method does nothing for stores missing from parameter 9701.
            if (!lstMedStoreID.Contains(m_objViewer.m_strMedStoreid))
                return;
            // When setting 9702 is "1", all order types are collected; otherwise only type "4"
            // rows are, which the empty-result message below calls discharge medication.
            bool blIncludeChargeFree = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9702", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            // The patient comes from the DataRow in the Tag of the grid row holding the current
            // cell; no current cell, or a Tag that is not a DataRow, both lead to the warning.
            DataRow drSelect = m_objViewer.m_dgvPutedMedicineDetail.CurrentCell == null ? null : m_objViewer.m_dgvPutedMedicineDetail.Rows[m_objViewer.m_dgvPutedMedicineDetail.CurrentCell.RowIndex].Tag as DataRow;
            if (drSelect == null)
            {
                MessageBox.Show("未选中要录入追溯码的患者记录。", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string strRegisterID = drSelect["REGISTERID_CHR"].ToString();
            List<clsPutMedicineDetailVo> lstPutedDetail = new List<clsPutMedicineDetailVo>();
            // The loop stops one short of Rows.Count, so the grid's last row is never read.
            for (int i = 0; i < m_objViewer.m_dgvPutedMedicineDetail.Rows.Count - 1; i++)
            {
                DataRow row = m_objViewer.m_dgvPutedMedicineDetail.Rows[i].Tag as DataRow;
                // Rows are matched on REGISTERID_CHR, so every line of the selected patient's
                // registration is included.
                if (row["REGISTERID_CHR"].ToString() != strRegisterID)
                    continue;
                if (!blIncludeChargeFree && row["orderexectype_int"].ToString() != "4")
                    continue;
                string strMedID = row["medicineid_chr"].ToString();  // 医嘱不可能存在医嘱药品ID为空的记录
                if (string.IsNullOrEmpty(strMedID))
                    continue;
                clsPutMedicineDetailVo vo = new clsPutMedicineDetailVo();
                vo.m_strPutMedDetailid = row["putmeddetailid_chr"].ToString();
                vo.m_strPatientName = row["lastname_vchr"].ToString();
                vo.m_strMedicineid_chr = strMedID;
                vo.m_strMedicineName = row["medicinename_vchr"].ToString();
                vo.m_strMedSpec = row["medspec_vchr"].ToString();
                // The amount here is get_dec in unit_vchr, whereas the return path uses
                // returnamount and returnunit.
                vo.m_dblGetAmount = Convert.ToDouble(row["get_dec"]);
                vo.m_strUnit = row["unit_vchr"].ToString();
                lstPutedDetail.Add(vo);
            }
            if (lstPutedDetail.Count == 0)
            {
                MessageBox.Show("未检测到" + (blIncludeChargeFree ? "药品" : "出院带药") + "明细", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable dt = new DataTable();
            dt.Columns.Add("PatName");
            dt.Columns.Add("MedID");
            dt.Columns.Add("DrugName");
            dt.Columns.Add("Spec");
            dt.Columns.Add("Amount");
            dt.Columns.Add("Unit");
            dt.Columns.Add("YBCode");
            dt.Columns.Add("outpatrecipeid_chr");
            foreach (clsPutMedicineDetailVo row in lstPutedDetail)
            {
                DataRow r = dt.NewRow();
                r["PatName"] = row.m_strPatientName;
                r["MedID"] = row.m_strMedicineid_chr;
                r["DrugName"] = row.m_strMedicineName;
                r["Spec"] = row.m_strMedSpec;
                r["Amount"] = row.m_dblGetAmount;
                r["Unit"] = row.m_strUnit;
                // This path has no insurance code to send, so YBCode goes out empty.
                r["YBCode"] = "";
                r["outpatrecipeid_chr"] = row.m_strPutMedDetailid;
                dt.Rows.Add(r);
            }
            Assembly assembly = Assembly.LoadFrom(Path.Combine(Application.StartupPath, "Ins.GDTraceCode.dll"));
            Type displayType = assembly.GetType("Ins.GDTraceCode.clsTraceCodeInterface");
            object displayInstance = Activator.CreateInstance(displayType);
            MethodInfo displayMethod = displayType.GetMethod("OpenTraceCodeInputWithLaterRemark", BindingFlags.Public | BindingFlags.Static);
            // Uses the dialog variant that takes a remark; the text tells the user that codes can
            // be added later from the dispensed-detail query screen.
            displayMethod.Invoke(displayInstance, new object[] { dt, false, "可以到\"已摆药明细查询\"界面中补录" });
        }
        #endregion

        /// <summary>
        /// Returns every group that was built, whether or not its check succeeded. Groups whose
        /// domain pre-check fails, or that an exception kept from being reached, are also added to
        /// objFailureList, which must not be null on entry.
        /// </summary>
        internal List<clsPutMedicineGroupVo> m_mthPreTestFeeAndStorageByGroup(ref List<clsPutMedicineGroupVo> objFailureList)
        {
            List<clsPutMedicineGroupVo> objGroupList = new List<clsPutMedicineGroupVo>();
            if (m_objViewer.m_dgvUnPutMedDetail.Rows.Count == 0)
            {
                return objGroupList;
            }
            // The auto-refresh timer and the pre-calculate button are switched off while the grid
            // is read and the groups are processed; the finally block below switches them back on.
            m_objViewer.AutoRefreshTimer.Enabled = false;
            m_objViewer.m_btnPreCalculateFee.Enabled = false;
            clsPutMedicineGroupVo objMedicineGroup = null;
            DataGridViewRow dgvRow = null;
            DataRow row = null;
            clsPutMedicineDetailVo objPutMedicineDetail = null;
            int intTotal = m_objViewer.m_dgvUnPutMedDetail.Rows.Count;
            int intIndex = 0;
            //根据配方号分组
            for (int i = 0; i < intTotal - 1; i++)
            {
                // As in the make-up method, the last grid row is excluded by the loop bound.
                dgvRow = m_objViewer.m_dgvUnPutMedDetail.Rows[i];
                row = dgvRow.Tag as DataRow;
                // A row qualifies when it is marked for dispensing (isput_int "1") or its message
                // is one of the listed bracketed statuses, such as insufficient prepayment or
                // stock, and its get_dec text is not "0".
                if (!(row["isput_int"].ToString() == "1" || row["putmedmsg_vchr"].ToString() == "<预交金不足>"
                    || row["putmedmsg_vchr"].ToString() == "<库存不足>" || row["putmedmsg_vchr"].ToString() == "<已出院>"
                    || row["putmedmsg_vchr"].ToString() == "<执行时间错误>" || row["putmedmsg_vchr"].ToString() == "<已结算>")
                    || row["get_dec"].ToString() == "0")
                {
                    continue;
                }
                //未创建vo
                if (objMedicineGroup == null)
                {
                    // The first qualifying row always opens a group.
                    objMedicineGroup = new clsPutMedicineGroupVo();
                    objMedicineGroup.m_dbloverdraftlimit_mny = row["overdraftlimit_mny"] == DBNull.Value ? 0 : Convert.ToDouble(row["overdraftlimit_mny"]);
                    objMedicineGroup.m_strRegisterid = row["registerid_chr"].ToString();
                    objMedicineGroup.m_strRelateRegisterid = row["relateregisterid_chr"].ToString();
                    objMedicineGroup.m_strPatientpaytypeidid = row["paytypeid_chr"].ToString();
                    objGroupList.Add(objMedicineGroup);
                }
                else
                {
                    // The row is compared with the last detail of the current group; that detail
                    // always exists, because a group is created only just before a detail is added
                    // to it.
                    intIndex = objMedicineGroup.objPutMedicineDetailList.Count;
                    objPutMedicineDetail = objMedicineGroup.objPutMedicineDetailList[intIndex - 1];
                    // A new group starts when the registration ID, group number, creation time or
                    // order execution type differs. Only the previous row is compared, so rows
                    // keyed A, B, A form three groups, not two.
                    if (!(row["registerid_chr"].ToString() == objPutMedicineDetail.m_strRegisterid
                        && row["groupno_int"].ToString().Trim() == objPutMedicineDetail.m_intGroupNo.ToString().Trim()
                        && row["create_dat"].ToString() == objPutMedicineDetail.m_strCreateTime)
                        || !(row["orderexectype_int"].ToString() == objPutMedicineDetail.m_strOrderTypeInt))//此处增加明细是否补发标志判断
                    {
                        objMedicineGroup = new clsPutMedicineGroupVo();
                        objMedicineGroup.m_dbloverdraftlimit_mny = row["overdraftlimit_mny"] == DBNull.Value ? 0 : Convert.ToDouble(row["overdraftlimit_mny"]);
                        objMedicineGroup.m_strRegisterid = row["registerid_chr"].ToString();
                        objMedicineGroup.m_strRelateRegisterid = row["relateregisterid_chr"].ToString();
                        objMedicineGroup.m_strPatientpaytypeidid = row["paytypeid_chr"].ToString();
                        objGroupList.Add(objMedicineGroup);
                    }

                }
                objPutMedicineDetail = new clsPutMedicineDetailVo();
                // A DBNull group number leaves m_intGroupNo unset.
                if (!(row["groupno_int"] == DBNull.Value)) objPutMedicineDetail.m_intGroupNo = Convert.ToInt16(row["groupno_int"].ToString());
                objPutMedicineDetail.m_strCreateTime = row["create_dat"].ToString();
                objPutMedicineDetail.m_strOrderTypeInt = row["orderexectype_int"].ToString();
                objPutMedicineDetail.m_byteFlag = 1;
                objPutMedicineDetail.m_dblPackage = Convert.ToDouble(row["packqty_dec"]);
                objPutMedicineDetail.m_intIPChargeFlag = Convert.ToInt16(row["ipchargeflg_int"]);
                objPutMedicineDetail.m_strPutMedDetailid = row["putmeddetailid_chr"].ToString();
                // ipchargeflg_int sets the unit of get_dec. With flag 0 it counts OP units, so
                // packqty_dec 10 and get_dec 2 give IP 20 and OP 2. With any other flag it counts
                // IP units, so get_dec 3 gives IP 3 and OP 0.3, rounded to 4 decimals.
                objPutMedicineDetail.m_dblIPAmount = objPutMedicineDetail.m_intIPChargeFlag == 0 ? Convert.ToDouble(row["get_dec"]) * objPutMedicineDetail.m_dblPackage : Convert.ToDouble(row["get_dec"]);
                objPutMedicineDetail.m_dblOPAmount = objPutMedicineDetail.m_intIPChargeFlag == 0 ? Convert.ToDouble(row["get_dec"]) : Math.Round(Convert.ToDouble(row["get_dec"]) / objPutMedicineDetail.m_dblPackage, 4);
                objPutMedicineDetail.m_strIPUnit = Convert.ToString(row["ipunit_chr"]);
                objPutMedicineDetail.m_strOPUnit = Convert.ToString(row["opunit_chr"]);
                // The drug store is taken from the viewer's current store, not from the row.
                objPutMedicineDetail.m_strDrugStoreid = m_objViewer.m_objMedStore.m_strDeptid;
                objPutMedicineDetail.m_strMedicineid_chr = row["medicineid_chr"].ToString();
                objPutMedicineDetail.m_strMedicineName = row["medicinename_vchr"].ToString();
                objPutMedicineDetail.m_strNurseUnitid = row["areaid_chr"].ToString();
                objPutMedicineDetail.m_strSeriesid_vchr = row["seriesid_vchr"].ToString();
                objPutMedicineDetail.m_strIPRealGross_vchr = row["ipavailablegross_vchr"].ToString();
                objPutMedicineDetail.m_strOrderExecuteid = row["orderexecid_chr"].ToString();
                objPutMedicineDetail.m_strPatientChargeid = row["pchargeid_chr"].ToString();
                objPutMedicineDetail.m_strPatientName = row["lastname_vchr"].ToString();
                objPutMedicineDetail.m_strBedNo = row["code_chr"].ToString();
                objPutMedicineDetail.m_strInpatientNo = row["inpatientid_chr"].ToString();
                objPutMedicineDetail.m_strMedSpec = row["medspec_vchr"].ToString();
                objPutMedicineDetail.m_dblGetAmount = Convert.ToDouble(row["get_dec"]);
                objPutMedicineDetail.m_dblDosageAmount = Convert.ToDouble(row["dosage_dec"]);
                objPutMedicineDetail.m_strRegisterid = row["registerid_chr"].ToString();
                objPutMedicineDetail.m_strUnit = row["unit_vchr"].ToString();
                objPutMedicineDetail.m_strDosUnit = row["dosageunit_vchr"].ToString();
                objPutMedicineDetail.m_strFrequency = row["freqname_chr"].ToString();
                objPutMedicineDetail.m_strExecTime = row["exectime_vchr"].ToString();
                objPutMedicineDetail.m_strUsasge = row["usagename_vchr"].ToString();
                objPutMedicineDetail.m_strProductor = row["productorid_chr"].ToString();
                objPutMedicineDetail.m_strInpatientNo = row["inpatientid_chr"].ToString();
                objPutMedicineDetail.m_strRegisterid = row["registerid_chr"].ToString();
                // Codes 1, 2 and 5 get a display label; any other code, 4 included, leaves
                // m_strOrderType unset.
                if (row["orderexectype_int"].ToString() == "1")
                {
                    objPutMedicineDetail.m_strOrderType = "长";
                }
                else if (row["orderexectype_int"].ToString() == "2")
                {
                    objPutMedicineDetail.m_strOrderType = "临";
                }
                else if (row["orderexectype_int"].ToString() == "5")//补发医嘱类型
                {
                    objPutMedicineDetail.m_strOrderType = "补发";
                }

                objPutMedicineDetail.m_strIsAnaesthesia_chr = row["isanaesthesia_chr"].ToString();
                objPutMedicineDetail.m_strMedicineTypeId = row["medicinetypeid_chr"].ToString().Trim();
                objMedicineGroup.objPutMedicineDetailidList.Add(objPutMedicineDetail.m_strPutMedDetailid);
                // The group total is the sum of get_dec times unitprice_mny over its details; for
                // example, 2 × 1.5 plus 4 × 0.25 gives 4.
                objMedicineGroup.m_dblTotalMoney += Convert.ToDouble(row["get_dec"]) * Convert.ToDouble(row["unitprice_mny"]);
                // lotnoInfo is copied only when the source table has that column.
                if (row.Table.Columns.Contains("lotnoInfo"))
                {
                    objPutMedicineDetail.m_strLotNo = row["lotnoInfo"].ToString();
                }
                objMedicineGroup.objPutMedicineDetailList.Add(objPutMedicineDetail);
            }

            int m = 0;
            // frmMsg serves as the progress window; the finally block hides it only if it is still
            // visible.
            frmMsg.Show();
            try
            {
                long lngRes = -1;
                frmMsg.m_lblTotalNum.Text = "正在进行预算费用，请稍候... ";
                // The confirm button stays disabled until every group has been processed or an
                // exception ends the loop.
                m_objViewer.m_btnConfirm.Enabled = false;
                int i = 0;
                int iNoQueryCount = objGroupList.Count;
                string str = string.Empty;
                // One fee Hashtable is passed by reference to every domain call in this run, so
                // anything the domain puts in it is carried into the calls for later groups.
                Hashtable htblFee = new Hashtable();
                for (; m < objGroupList.Count; m++)
                {
                    objMedicineGroup = objGroupList[m];
                    lngRes = m_objDomain.m_lngPreTestFeeAndStorageByGroup(m_objViewer.LoginInfo.m_strEmpID, m_objViewer.m_strActiveType,
                        m_objViewer.m_strControlPatientCharge, m_objViewer.m_strNotControlPatientPayTypeid,
                        m_objViewer.m_strOverDraftMode, m_objViewer.m_strControlExpenseInvoiceid,
                        ref objMedicineGroup, ref htblFee);
                    // A result above zero counts as success; zero or less sends the group to
                    // objFailureList. Only successes lower the pending count, so 5 groups with 1
                    // failure end at 4 done and 1 pending.
                    if (lngRes > 0)
                    {
                        i++;
                        iNoQueryCount--;
                    }
                    else
                    {
                        objFailureList.Add(objMedicineGroup);
                    }
                    // Every group holds at least one detail, so index 0 always exists; the label
                    // shows at most the first 9 characters of the name.
                    str = objMedicineGroup.objPutMedicineDetailList[0].m_strMedicineName;
                    frmMsg.m_lblMsg.Text = string.Format("当前医嘱名称:{0}", str.Substring(0, str.Length > 9 ? 9 : str.Length));
                    frmMsg.m_lblBottom.Text = string.Format("已预算:{0}组  待预算:{1}组", i.ToString(), iNoQueryCount.ToString());

                }

            }
            catch (Exception ex)
            {
                // An exception stops the loop, so the current and later groups are added to
                // objFailureList without being checked, and all groups are still returned.
                for (int k = m; k < objGroupList.Count; k++)
                {
                    // The Contains check keeps a group that was already added as a failure, just
                    // before the exception, from being listed twice.
                    if (!objFailureList.Contains(objGroupList[k])) objFailureList.Add(objGroupList[k]);
                }
                clsPutMed_Public.m_mthShowWarning(m_objViewer.m_tvPutedMedDetai, ex.Message);
                m_objViewer.m_btnPreCalculateFee.Enabled = true;
                m_objViewer.AutoRefreshTimer.Enabled = true;
            }
            finally
            {
                // Runs after both success and exception and restores all three controls, repeating
                // the re-enabling already done in the catch block.
                if (frmMsg.Visible) frmMsg.Hide();
                m_objViewer.m_btnPreCalculateFee.Enabled = true;
                m_objViewer.AutoRefreshTimer.Enabled = true;
                m_objViewer.m_btnConfirm.Enabled = true;
            }
            return objGroupList;
        }
        #endregion
    }
}
