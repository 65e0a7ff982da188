/*
 * Builds two outpatient reports in a caller-supplied DataWindow by querying the doctor-report
 * service and copying or tallying the tables it returns. The department emergency log copies
 * per-department counts and writes two header totals. The doctor log is chosen by StatType: it
 * either tallies live rows per doctor, using one rule set for the Gong hjalriria and another for
 * all others, or it copies a stored history table. Each report turns redraw off, resets the
 * DataWindow, fills it and turns redraw back on. Errors inside a report's block show a message
 * box, while errors outside those blocks, such as creating the service proxy, are only logged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using System.Collections;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;
using System.Windows.Forms;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// 【类功能说明】
    /// 门诊报表控制器
    /// </summary>
    class clsCtl_OPReport : clsController_Base
    {
        /// <summary>
        /// [功能描述]科室急诊日志报表
        /// </summary>
        /// <param name="dwRep">dataWindow对象</param>
        public void m_mthDeptEmerLog(string p_strHjalririaId, string BeginDate, string EndDate, List<string> CarCalcIDArr, List<string> OPSCalcIDArr, List<string> EmerRegNoArr, DataWindowControl dwRep)
        {
            // Result code from the service; only a positive value causes the report to be rebuilt.
            long lngRes = 0;
            Inf_clsSvc_DoctorReport_Query objDARpt = null;
            try
            {

                // If creating the proxy fails, the inner try is skipped and control reaches the
                // outer catch, which logs the error and shows the user nothing.
                objDARpt = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                {

                    try
                    {
                        int intFZLCount = 0;    //发治量
                        int intSSSCount = 0;    //实施数

                        DataTable dtDeptEmerLog;
                        // The visit and surgery totals come back separately from the
                        // per-department rows. The hjalriria is passed both as the caller's ID and
                        // as the global one.
                        lngRes = objDARpt.m_lngGetOPDeptEmerLog(p_strHjalririaId, BeginDate, EndDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, CarCalcIDArr, OPSCalcIDArr, EmerRegNoArr, out intFZLCount, out intSSSCount, out dtDeptEmerLog);
                        // When the code is 0 or negative, nothing is reset or written, so the
                        // previous report content stays on screen and no message appears.
                        if (lngRes > 0)
                        {

                            // Redraw stays off while rows are added so the control repaints once
                            // at the end; Reset removes the rows of any earlier query.
                            dwRep.SetRedrawOff();
                            dwRep.Reset();
                            // The totals go into header text objects with a unit suffix; for
                            // example, 12 visits become the text '12 次' and 3 operations become '3
                            // 台'.
                            dwRep.Modify("t_cccs.text = '" + intFZLCount.ToString() + " 次'");
                            dwRep.Modify("t_jzss.text = '" + intSSSCount.ToString() + " 台'");
                            DataRow row = null;
                            for (int i = 0; i < dtDeptEmerLog.Rows.Count; i++)
                            {
                                row = dtDeptEmerLog.Rows[i];
                                // InsertRow(0) appends after the last row, so departments appear
                                // in the order of the returned table.
                                int RowIndex = dwRep.InsertRow(0);
                                dwRep.SetItemString(RowIndex, "coldeptname", row["deptname_vchr"].ToString());
                                // The value goes through ToString and then the shared converter,
                                // so it reaches the helper as text whatever its database type is.
                                dwRep.SetItemDecimal(RowIndex, "coldeptnum", clsOpdPublic.m_decConvertObjToDecimal(row["nums"].ToString()));
                            }
                            dwRep.SetRedrawOn();
                            dwRep.Refresh();

                            // With no department rows, the report still gets one blank row.
                            if (dwRep.RowCount == 0)
                            {
                                dwRep.InsertRow(0);
                            }
                        }
                    }
                    catch (Exception objE)
                    {
                        // Redraw is switched back on before the error box so the control is not
                        // left frozen after a failure part-way through the fill.
                        dwRep.SetRedrawOn();
                        dwRep.Refresh();
                        MessageBox.Show(objE.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception objEx)
            {
                // Reached only for exceptions outside the inner try; these are written to the log
                // and no message box is shown.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件iCare.Opd.Doctor.Rpt.Svc.clsSvc_DoctorReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objDARpt != null)
                {
                    objDARpt = null;
                }
            }
        }

        /// <summary>
        /// Fills the doctor work-log report for one department and one date. StatType 0 tallies
        /// live data per doctor, StatType 1 copies stored history rows, and any other value leaves
        /// the report untouched. The ID lists map registration type IDs to columns: NorIDArr to
        /// ordinary, ExpDIDArr to specialty, ExpPIDArr to expert, PEIDArr to electrophysiology and
        /// EmerIDArr to emergency visits. OPSCalcID is passed to the service for the surgery table.
        /// </summary>
        public void m_mthDoctorLog(string p_strHjalririaId, string DeptID, string RptDate, List<string> NorIDArr, List<string> ExpDIDArr, List<string> ExpPIDArr, List<string> PEIDArr, List<string> EmerIDArr, List<string> OPSCalcID, DataWindowControl dwRep, int StatType)
        {
            Inf_clsSvc_DoctorReport_Query objDARpt = null;
            try
            {
                objDARpt = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                // Live statistics: the counts are rebuilt from the service's detail tables on
                // every call.
                if (StatType == 0)
                {
                    #region [实时统计]
                    #region  [特定医院统计]
                    // Gong uses its own service call and tally rules, including night shifts and
                    // the billing doctor. Every other hjalriria goes through the general branch.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Gong)
                    {
                        try
                        {
                            DataTable dtNorDid;
                            DataTable dtDrLogData;
                            DataTable dtOPSData;
                            DataTable dtExpDLastName;
                            // RptDate is passed as both the start and the end, so the tally covers
                            // a single day.
                            long lngRes = objDARpt.m_lngRptGetDoctorLogData_talrara(p_strHjalririaId, DeptID, RptDate, RptDate, OPSCalcID, out dtNorDid, out dtDrLogData, out dtExpDLastName, out dtOPSData);
                            if (lngRes > 0)
                            {
                                dwRep.SetRedrawOff();
                                dwRep.Reset();
                                clsOPDoctorLog_VO objDrLog = null;
                                DataRow rowLog = null;
                                // Per-doctor tallies keyed by doctor ID, with one
                                // clsOPDoctorLog_VO per doctor. The same table is shared by the
                                // passes below, so a doctor who appears in several tables still
                                // gets a single report row.
                                Hashtable htbDoctorLog = new Hashtable();
                                // Maps a case-history ID to the [doctor ID, patient ID] of the
                                // first row seen for that case; it is used to skip repeated
                                // diagnosis rows.
                                Hashtable htbRow = new Hashtable();
                                // Holds one row per doctor, added when that doctor first enters
                                // htbDoctorLog; it is later sorted to order the report by
                                // department.
                                DataTable dtb = new DataTable();
                                dtb.Columns.Add("docid", typeof(string));
                                dtb.Columns.Add("deptid", typeof(string));
                                string RegTypeID = "";
                                string CaseHisID = "";
                                string strRowkey = "";
                                string strPatientID = "";
                                for (int i = 0; i < dtNorDid.Rows.Count; i++)
                                {
                                    rowLog = dtNorDid.Rows[i];
                                    string BillDrID = rowLog["diagdoctor_chr"].ToString();
                                    string BillDrNo = rowLog["diagdoctorempno_chr"].ToString();
                                    string BillDrName = rowLog["diagdoctorname_chr"].ToString();
                                    string DrID = rowLog["takedoctor_chr"].ToString();//医生ID
                                    string DrNo = rowLog["takedoctorempno_chr"].ToString();//医生编号
                                    string DrName = rowLog["takedoctorname_chr"].ToString();//医生姓名

                                    string strPlaperiod = rowLog["planperiod_chr"].ToString().Trim();
                                    string Department = rowLog["diagdept_chr"].ToString();

                                    // flag_int turns each row into a signed count: 1, 2 and 4 add
                                    // one visit, 3 removes one, and any other value adds nothing.
                                    int intAddCount = 0;
                                    switch (rowLog["flag_int"].ToString())
                                    {
                                        case "1": intAddCount = 1;
                                            break;
                                        case "2": intAddCount = 1;
                                            break;
                                        case "3": intAddCount = -1;
                                            break;
                                        case "4":
                                            intAddCount = 1;

                                            break;
                                    }
                                    RegTypeID = rowLog["registertypeid_chr"].ToString();

                                    // The billing doctor is credited with expert-clinic visits and
                                    // evening-period visits; rows with an empty billing doctor
                                    // skip this part.
                                    if (!string.IsNullOrEmpty(BillDrID))
                                    {
                                        if (htbDoctorLog.ContainsKey(BillDrID))
                                        {
                                            // IndexOf needs an exact, case-sensitive match against
                                            // the untrimmed registertypeid_chr text.
                                            if (ExpPIDArr.IndexOf(RegTypeID) >= 0)//专家门诊人数
                                            {
                                                ((clsOPDoctorLog_VO)htbDoctorLog[BillDrID]).expppersontimes_dec += intAddCount;
                                            }
                                            // The trimmed planperiod_chr must equal 晚上 exactly for
                                            // the row to count as a night visit.
                                            if (strPlaperiod.Equals("晚上"))//夜班
                                            {
                                                ((clsOPDoctorLog_VO)htbDoctorLog[BillDrID]).nighttimes_dec += intAddCount;
                                            }

                                        }
                                        else
                                        {
                                            objDrLog = new clsOPDoctorLog_VO();
                                            objDrLog.doctid_chr = BillDrID;
                                            objDrLog.doctno_vchr = BillDrNo;
                                            objDrLog.doctname_vchr = BillDrName;
                                            if (ExpPIDArr.IndexOf(RegTypeID) >= 0)//专家门诊人数
                                            {
                                                objDrLog.expppersontimes_dec += intAddCount;
                                            }
                                            if (strPlaperiod.Equals("晚上"))//夜班
                                            {
                                                objDrLog.nighttimes_dec += intAddCount;
                                            }

                                            // Add runs only in the branch where the key is absent;
                                            // Hashtable.Add would throw on a duplicate key.
                                            htbDoctorLog.Add(BillDrID, objDrLog);

                                            // The department stored is the one on this first row;
                                            // later rows for the same doctor from another
                                            // department do not change it.
                                            dtb.Rows.Add(new object[] { objDrLog.doctid_chr, Department });
                                        }
                                    }

                                    // The treating doctor is credited with ordinary and specialty
                                    // visits. These are two separate ifs, so a type ID listed in
                                    // both NorIDArr and ExpDIDArr counts in both columns. When the
                                    // billing and treating doctor have the same ID, both sets of
                                    // counts land on one entry.
                                    if (!string.IsNullOrEmpty(DrID))
                                    {
                                        if (htbDoctorLog.ContainsKey(DrID))
                                        {
                                            if (NorIDArr.IndexOf(RegTypeID) >= 0)//普通门诊人数
                                            {
                                                ((clsOPDoctorLog_VO)htbDoctorLog[DrID]).norpersontimes_dec += intAddCount;

                                            }
                                            if (ExpDIDArr.IndexOf(RegTypeID) >= 0)//专科门诊人数
                                            {
                                                ((clsOPDoctorLog_VO)htbDoctorLog[DrID]).expdpersontimes_dec += intAddCount;

                                            }
                                        }
                                        else
                                        {
                                            objDrLog = new clsOPDoctorLog_VO();
                                            objDrLog.doctid_chr = DrID;
                                            objDrLog.doctno_vchr = DrNo;
                                            objDrLog.doctname_vchr = DrName;
                                            if (NorIDArr.IndexOf(RegTypeID) >= 0)//普通门诊人数
                                            {
                                                objDrLog.norpersontimes_dec += intAddCount;
                                            }
                                            if (ExpDIDArr.IndexOf(RegTypeID) >= 0)//专科门诊人数
                                            {
                                                objDrLog.expdpersontimes_dec += intAddCount;
                                            }
                                            htbDoctorLog.Add(DrID, objDrLog);

                                            dtb.Rows.Add(new object[] { objDrLog.doctid_chr, Department });
                                        }
                                    }

                                }
                                // The second pass credits electrophysiology or emergency visits,
                                // and a type in PEIDArr wins over EmerIDArr. Unlike the first
                                // pass, each counted row adds exactly one and no flag is read.
                                for (int i = 0; i < dtDrLogData.Rows.Count; i++)
                                {
                                    rowLog = dtDrLogData.Rows[i];
                                    strRowkey = rowLog["diagdr_chr"].ToString();
                                    string DiagDrNo = rowLog["diagdrempno_chr"].ToString();
                                    string DiagDrName = rowLog["diagdrname_chr"].ToString();
                                    RegTypeID = rowLog["registertypeid_chr"].ToString();
                                    CaseHisID = rowLog["casehisid_chr"].ToString().Trim();
                                    strPatientID = rowLog["patientid_chr"].ToString().Trim();
                                    string Department = rowLog["diagdept_chr"].ToString();

                                    // The first row for a non-empty case-history ID is recorded. A
                                    // later row with the same case ID, same doctor and same
                                    // patient is skipped. Example: rows (C1, D1, P1), (C1, D1,
                                    // P1), (C1, D2, P1) count 1, 0 and 1. Rows with an empty case
                                    // ID never enter the table, so they are always counted.
                                    if (!string.IsNullOrEmpty(CaseHisID) && !htbRow.ContainsKey(CaseHisID))
                                    {
                                        htbRow.Add(CaseHisID, new string[] { strRowkey, strPatientID });
                                    }
                                    else if (htbRow.ContainsKey(CaseHisID))
                                    {
                                        // The stored pair is never replaced, so every comparison
                                        // is made against the first row seen for that case.
                                        if (((string[])htbRow[CaseHisID])[0] == strRowkey && ((string[])htbRow[CaseHisID])[1] == strPatientID)
                                        {
                                            continue;
                                        }
                                    }

                                    // A doctor who appears only in this table is still added, so a
                                    // report row exists even with zero ordinary, specialty and
                                    // expert visits.
                                    if (htbDoctorLog.ContainsKey(strRowkey))
                                    {
                                        // A type found in neither PEIDArr nor EmerIDArr still
                                        // passes the repeat check and can create the doctor entry,
                                        // but it adds no count.
                                        if (PEIDArr.IndexOf(RegTypeID) >= 0)//电生理门诊人数
                                        {
                                            ((clsOPDoctorLog_VO)htbDoctorLog[strRowkey]).pepersontimes_dec++;

                                        }
                                        else if (EmerIDArr.IndexOf(RegTypeID) >= 0)//急诊人数
                                        {
                                            ((clsOPDoctorLog_VO)htbDoctorLog[strRowkey]).emerpersontimes_dec++;

                                        }
                                    }
                                    else
                                    {
                                        objDrLog = new clsOPDoctorLog_VO();
                                        objDrLog.doctid_chr = strRowkey;
                                        objDrLog.doctno_vchr = DiagDrNo;
                                        objDrLog.doctname_vchr = DiagDrName;
                                        if (PEIDArr.IndexOf(RegTypeID) >= 0)//电生理门诊人数
                                        {
                                            objDrLog.pepersontimes_dec++;
                                        }
                                        else if (EmerIDArr.IndexOf(RegTypeID) >= 0)//急诊人数
                                        {
                                            objDrLog.emerpersontimes_dec++;
                                        }
                                        htbDoctorLog.Add(strRowkey, objDrLog);

                                        dtb.Rows.Add(new object[] { objDrLog.doctid_chr, Department });
                                    }
                                }
                                // An empty tally after both passes means there is nothing to
                                // report for the department and date.
                                if (htbDoctorLog.Count > 0)
                                {
                                    DataView dtsorted = dtb.DefaultView;
                                    // Sorting by deptid and then appending rows in that order
                                    // groups the report by department; rows with the same deptid
                                    // have no further sort key.
                                    dtsorted.Sort = "deptid";
                                    DataTable dtnew = dtsorted.ToTable();

                                    int iRow = 0;

                                    DataView dtview = new DataView(dtOPSData);

                                    for (int i = 0; i < dtnew.Rows.Count; i++)
                                    {
                                        // Every docid in dtb was added together with its Hashtable
                                        // entry, so this lookup always finds a tally.
                                        objDrLog = htbDoctorLog[dtnew.Rows[i]["docid"].ToString()] as clsOPDoctorLog_VO;

                                        //手术统计
                                        if (dtOPSData != null && dtOPSData.Rows.Count > 0)
                                        {
                                            // The surgery count is the number of surgery rows
                                            // whose diagdr_chr equals this doctor's ID; for
                                            // example, three such rows for doctor D1 give 3.
                                            // Single quotes are doubled so an ID containing one
                                            // does not break the filter expression.
                                            dtview.RowFilter = "diagdr_chr = '" + objDrLog.doctid_chr.Replace("'", "''") + "'";

                                            objDrLog.opspersontimes_dec = dtview.Count;
                                        }
                                        else
                                        {
                                            objDrLog.opspersontimes_dec = 0;
                                        }


                                        //打印输出
                                        iRow = dwRep.InsertRow(0);
                                        dwRep.SetItemString(iRow, "coldoctid", objDrLog.doctid_chr);
                                        // An empty staff number or name is shown as * so the cell
                                        // is not blank.
                                        if (objDrLog.doctno_vchr == string.Empty)
                                        {
                                            dwRep.SetItemString(iRow, "coldoctno", "*");
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "coldoctno", objDrLog.doctno_vchr);
                                        }
                                        if (objDrLog.doctname_vchr == string.Empty)
                                        {
                                            dwRep.SetItemString(iRow, "coldoctname", "*");
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "coldoctname", objDrLog.doctname_vchr);
                                        }
                                        // Live mode does not compute work times, so they are
                                        // always written as 0; the specialty name is left empty.
                                        dwRep.SetItemString(iRow, "colnorworktime", "0");
                                        dwRep.SetItemString(iRow, "colexpdworktime", "0");
                                        dwRep.SetItemString(iRow, "colexppworktime", "0");
                                        dwRep.SetItemString(iRow, "colexpdname", "");
                                        dwRep.SetItemString(iRow, "colnightnum", "");



                                        // Each count is written as text, and both zero and
                                        // negative values show as 0. A negative value can come
                                        // from flag 3 rows in the first pass; for example, one
                                        // flag 1 row and two flag 3 rows give -1, which is
                                        // displayed as 0.
                                        if (objDrLog.norpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colnorpersonnum", objDrLog.norpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colnorpersonnum", "0");
                                        }
                                        if (objDrLog.expdpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colexpdpersonnum", objDrLog.expdpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colexpdpersonnum", "0");
                                        }

                                        if (objDrLog.expppersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colexpppersonnum", objDrLog.expppersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colexpppersonnum", "0");
                                        }
                                        if (objDrLog.opspersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colopspersonnum", objDrLog.opspersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colopspersonnum", "0");
                                        }
                                        if (objDrLog.pepersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colpepersonnum", objDrLog.pepersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colpepersonnum", "0");
                                        }
                                        if (objDrLog.emerpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colempersonnum", objDrLog.emerpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colempersonnum", "0");
                                        }
                                        if (objDrLog.nighttimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colnightnum", objDrLog.nighttimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colnightnum", "0");
                                        }
                                    }
                                }
                                else
                                {
                                    // The loop runs once, inserting a single blank row so the
                                    // report is not empty while the notice is shown.
                                    for (int j = 0; j < 1; j++)
                                    {
                                        dwRep.InsertRow(0);
                                    }
                                    MessageBox.Show("当前科室当天没有数据！", "系统提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
                                }
                                // Runs on both the filled and the empty path, so redraw is turned
                                // back on after any successful service call.
                                dwRep.SetRedrawOn();
                                dwRep.Refresh();
                            }
                        }
                        catch (Exception objEx)
                        {
                            // Same recovery as in the department log: redraw is restored first,
                            // then the error is shown.
                            dwRep.SetRedrawOn();
                            dwRep.Refresh();
                            MessageBox.Show(objEx.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    #endregion
                    else
                    {
                        #region  [通用统计]
                        try
                        {
                            DataTable dtNorDid;
                            DataTable dtDrLogData;
                            DataTable dtOPSData;
                            // dtDrLogData is classified by registration type, dtNorDid by the
                            // doctor's technical rank, and dtOPSData supplies surgery counts. The
                            // out parameters come in a different order from the Gong call.
                            long lngRes = objDARpt.m_lngRptGetDoctorLogData(p_strHjalririaId, DeptID, RptDate, OPSCalcID, out dtDrLogData, out dtNorDid, out dtOPSData);
                            if (lngRes > 0)
                            {
                                dwRep.SetRedrawOff();
                                dwRep.Reset();
                                clsOPDoctorLog_VO objDrLog = null;
                                DataRow rowLog = null;
                                Hashtable htbDoctorLog = new Hashtable();
                                // The dedup table is shared by both passes, so a case already
                                // counted from dtDrLogData is skipped in dtNorDid when both the
                                // doctor and the patient match.
                                Hashtable htbRow = new Hashtable();
                                string RegTypeID = "";
                                string strRowkey = "";
                                string CaseHisID = "";
                                string strPatientID = "";
                                // First pass: each row adds one visit to the first list that
                                // contains its registration type, checked in the order ordinary,
                                // specialty, expert, electrophysiology, emergency. A type found in
                                // none of the lists still creates the doctor's entry but adds
                                // nothing.
                                for (int i = 0; i < dtDrLogData.Rows.Count; i++)
                                {
                                    rowLog = dtDrLogData.Rows[i];
                                    strRowkey = rowLog["diagdr_chr"].ToString();
                                    RegTypeID = rowLog["registertypeid_chr"].ToString();
                                    CaseHisID = rowLog["casehisid_chr"].ToString().Trim();
                                    strPatientID = rowLog["patientid_chr"].ToString().Trim();
                                    // Same repeat rule as in the Gong branch: only a non-empty
                                    // case ID seen before with the same doctor and patient is
                                    // skipped.
                                    if (!string.IsNullOrEmpty(CaseHisID) && !htbRow.ContainsKey(CaseHisID))
                                    {
                                        htbRow.Add(CaseHisID, new string[] { strRowkey, strPatientID });
                                    }
                                    else if (htbRow.ContainsKey(CaseHisID))
                                    {
                                        if (((string[])htbRow[CaseHisID])[0] == strRowkey && ((string[])htbRow[CaseHisID])[1] == strPatientID)
                                        {
                                            continue;
                                        }
                                    }
                                    if (htbDoctorLog.ContainsKey(strRowkey))
                                    {
                                        if (NorIDArr.IndexOf(RegTypeID) >= 0)//普通门诊人数
                                        {
                                            ((clsOPDoctorLog_VO)htbDoctorLog[strRowkey]).norpersontimes_dec++;
                                        }
                                        else if (ExpDIDArr.IndexOf(RegTypeID) >= 0)//专科门诊人数
                                        {
                                            ((clsOPDoctorLog_VO)htbDoctorLog[strRowkey]).expdpersontimes_dec++;
                                        }
                                        else if (ExpPIDArr.IndexOf(RegTypeID) >= 0)//专家门诊人数
                                        {
                                            ((clsOPDoctorLog_VO)htbDoctorLog[strRowkey]).expppersontimes_dec++;
                                        }
                                        else if (PEIDArr.IndexOf(RegTypeID) >= 0)//电生理门诊人数
                                        {
                                            ((clsOPDoctorLog_VO)htbDoctorLog[strRowkey]).pepersontimes_dec++;
                                        }
                                        else if (EmerIDArr.IndexOf(RegTypeID) >= 0)//急诊人数
                                        {
                                            ((clsOPDoctorLog_VO)htbDoctorLog[strRowkey]).emerpersontimes_dec++;
                                        }
                                    }
                                    else
                                    {
                                        // The staff number and name come from empno_chr and
                                        // lastname_vchr of the first row for this doctor, trimmed.
                                        objDrLog = new clsOPDoctorLog_VO();
                                        objDrLog.doctid_chr = strRowkey;
                                        objDrLog.doctno_vchr = rowLog["empno_chr"].ToString().Trim();
                                        objDrLog.doctname_vchr = rowLog["lastname_vchr"].ToString().Trim();
                                        if (NorIDArr.IndexOf(RegTypeID) >= 0)//普通门诊人数
                                        {
                                            objDrLog.norpersontimes_dec++;
                                        }
                                        else if (ExpDIDArr.IndexOf(RegTypeID) >= 0)//专科门诊人数
                                        {
                                            objDrLog.expdpersontimes_dec++;
                                        }
                                        else if (ExpPIDArr.IndexOf(RegTypeID) >= 0)//专家门诊人数
                                        {
                                            objDrLog.expppersontimes_dec++;
                                        }
                                        else if (PEIDArr.IndexOf(RegTypeID) >= 0)//电生理门诊人数
                                        {
                                            objDrLog.pepersontimes_dec++;
                                        }
                                        else if (EmerIDArr.IndexOf(RegTypeID) >= 0)//急诊人数
                                        {
                                            objDrLog.emerpersontimes_dec++;
                                        }
                                        htbDoctorLog.Add(strRowkey, objDrLog);
                                    }
                                }

                                string TechnicalRank = "";
                                // Second pass, classified by technical rank instead of
                                // registration type. A rank containing 主任, which also matches 副主任,
                                // counts as an expert visit; any other rank, including an empty
                                // one, counts as ordinary.
                                for (int i = 0; i < dtNorDid.Rows.Count; i++)
                                {
                                    rowLog = dtNorDid.Rows[i];
                                    strRowkey = rowLog["diagdr_chr"].ToString();
                                    TechnicalRank = rowLog["technicalrank_chr"].ToString().Trim();
                                    CaseHisID = rowLog["casehisid_chr"].ToString().Trim();
                                    strPatientID = rowLog["patientid_chr"].ToString().Trim();
                                    if (!string.IsNullOrEmpty(CaseHisID) && !htbRow.ContainsKey(CaseHisID))
                                    {
                                        htbRow.Add(CaseHisID, new string[] { strRowkey, strPatientID });
                                    }
                                    else if (htbRow.ContainsKey(CaseHisID))
                                    {
                                        if (((string[])htbRow[CaseHisID])[0] == strRowkey && ((string[])htbRow[CaseHisID])[1] == strPatientID)
                                        {
                                            continue;
                                        }
                                    }
                                    // A doctor already tallied in the first pass keeps the staff
                                    // number and name from that pass; only the count changes.
                                    if (htbDoctorLog.ContainsKey(strRowkey))
                                    {
                                        if (TechnicalRank.Contains("主任") || TechnicalRank.Contains("副主任"))
                                        {
                                            ((clsOPDoctorLog_VO)htbDoctorLog[strRowkey]).expppersontimes_dec++;
                                        }
                                        else
                                        {
                                            ((clsOPDoctorLog_VO)htbDoctorLog[strRowkey]).norpersontimes_dec++;
                                        }
                                    }
                                    else
                                    {
                                        // A doctor first seen here takes the number and name from
                                        // this table's empno_chr and lastname_vchr.
                                        objDrLog = new clsOPDoctorLog_VO();
                                        objDrLog.doctid_chr = strRowkey;
                                        objDrLog.doctno_vchr = rowLog["empno_chr"].ToString().Trim();
                                        objDrLog.doctname_vchr = rowLog["lastname_vchr"].ToString().Trim();
                                        if (TechnicalRank.Contains("主任") || TechnicalRank.Contains("副主任"))
                                        {
                                            objDrLog.expppersontimes_dec++;
                                        }
                                        else
                                        {
                                            objDrLog.norpersontimes_dec++;
                                        }
                                        htbDoctorLog.Add(strRowkey, objDrLog);
                                    }
                                }
                                if (htbDoctorLog.Count > 0)
                                {
                                    ArrayList RealDL = new ArrayList();
                                    // Report order follows the Hashtable's value enumeration,
                                    // which is not sorted; unlike the Gong branch, no department
                                    // sort is applied.
                                    RealDL.AddRange(htbDoctorLog.Values);

                                    //手术统计
                                    DataView dtview = new DataView(dtOPSData);
                                    for (int i = 0; i < RealDL.Count; i++)
                                    {
                                        objDrLog = RealDL[i] as clsOPDoctorLog_VO;

                                        //手术统计
                                        dtview.RowFilter = "diagdr_chr = '" + objDrLog.doctid_chr.Replace("'", "''") + "'";

                                        // Uses the same quoted-ID filter as the Gong branch; the
                                        // one DataView is reused and only its filter changes for
                                        // each doctor.
                                        objDrLog.opspersontimes_dec = dtview.Count;


                                        //打印输出
                                        int iRow = dwRep.InsertRow(0);
                                        dwRep.SetItemString(iRow, "coldoctid", objDrLog.doctid_chr);
                                        if (objDrLog.doctno_vchr == string.Empty)
                                        {
                                            dwRep.SetItemString(iRow, "coldoctno", "*");
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "coldoctno", objDrLog.doctno_vchr);
                                        }
                                        if (objDrLog.doctname_vchr == string.Empty)
                                        {
                                            dwRep.SetItemString(iRow, "coldoctname", "*");
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "coldoctname", objDrLog.doctname_vchr);
                                        }
                                        // The specialty-name and night columns are not written in
                                        // this branch.
                                        dwRep.SetItemString(iRow, "colnorworktime", "0");
                                        dwRep.SetItemString(iRow, "colexpdworktime", "0");
                                        dwRep.SetItemString(iRow, "colexppworktime", "0");

                                        if (objDrLog.norpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colnorpersonnum", objDrLog.norpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colnorpersonnum", "0");
                                        }
                                        if (objDrLog.expdpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colexpdpersonnum", objDrLog.expdpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colexpdpersonnum", "0");
                                        }

                                        if (objDrLog.expppersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colexpppersonnum", objDrLog.expppersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colexpppersonnum", "0");
                                        }
                                        if (objDrLog.opspersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colopspersonnum", objDrLog.opspersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colopspersonnum", "0");
                                        }
                                        if (objDrLog.pepersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colpepersonnum", objDrLog.pepersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colpepersonnum", "0");
                                        }
                                        if (objDrLog.emerpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(iRow, "colempersonnum", objDrLog.emerpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(iRow, "colempersonnum", "0");
                                        }
                                    }
                                }
                                else
                                {
                                    // When no doctor was tallied, one blank row is inserted and a
                                    // notice is shown.
                                    for (int j = 0; j < 1; j++)
                                    {
                                        dwRep.InsertRow(0);
                                    }
                                    MessageBox.Show("当前科室当天没有数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                dwRep.SetRedrawOn();
                                dwRep.Refresh();
                            }
                        }
                        catch (Exception objE)
                        {
                            dwRep.SetRedrawOn();
                            dwRep.Refresh();
                            MessageBox.Show(objE.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        #endregion
                    }
                    #endregion
                }
                else if (StatType == 1)
                {
                    #region [统计历史]

                    try
                    {
                        DataTable dtHistory;
                        long lngRes = 0;
                        // History mode reads stored rows through either the Gong-specific or the
                        // general history query, matching the live branch used for that hjalriria.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Gong)
                        {
                            lngRes = objDARpt.m_lngRptGetDoctorLogHistoryData_talrara(p_strHjalririaId, DeptID, RptDate, out dtHistory);
                        }
                        else
                        {
                            lngRes = objDARpt.m_lngRptGetDoctorLogHistoryData(p_strHjalririaId, DeptID, RptDate, out dtHistory);
                        }

                        // Without a positive result the report is left as it was with no message,
                        // and an empty history table leaves the report with no rows at all.
                        if (lngRes > 0)
                        {
                            dwRep.SetRedrawOff();
                            dwRep.Reset();
                            DataRow rowHistory = null;
                            for (int i = 0; i < dtHistory.Rows.Count; i++)
                            {
                                rowHistory = dtHistory.Rows[i];


                                // Rows are appended in the order of the history table.
                                int iRow = dwRep.InsertRow(0);
                                // History values are copied exactly as stored, including work
                                // times; empty values are not replaced with 0 or *.
                                dwRep.SetItemString(iRow, "coldoctid", rowHistory["doctid_chr"].ToString());
                                dwRep.SetItemString(iRow, "coldoctno", rowHistory["doctno_vchr"].ToString());
                                dwRep.SetItemString(iRow, "coldoctname", rowHistory["doctname_vchr"].ToString());
                                dwRep.SetItemString(iRow, "colnorpersonnum", rowHistory["norpersontimes_dec"].ToString());
                                dwRep.SetItemString(iRow, "colnorworktime", rowHistory["norworktime_dec"].ToString());
                                dwRep.SetItemString(iRow, "colexpdpersonnum", rowHistory["expdpersontimes_dec"].ToString());
                                dwRep.SetItemString(iRow, "colexpdworktime", rowHistory["expdworktime_dec"].ToString());
                                dwRep.SetItemString(iRow, "colexpppersonnum", rowHistory["expppersontimes_dec"].ToString());
                                dwRep.SetItemString(iRow, "colexppworktime", rowHistory["exppworktime_dec"].ToString());
                                dwRep.SetItemString(iRow, "colopspersonnum", rowHistory["opspersontimes_dec"].ToString());
                                dwRep.SetItemString(iRow, "colpepersonnum", rowHistory["pepersontimes_dec"].ToString());
                                dwRep.SetItemString(iRow, "colempersonnum", rowHistory["emerpersontimes_dec"].ToString());
                                // Only Gong history rows carry the specialty name and night
                                // counts; for other hjalriria these columns stay unset.
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.Gong)
                                {
                                    dwRep.SetItemString(iRow, "colexpdname", rowHistory["expdname_vchr"].ToString());
                                    dwRep.SetItemString(iRow, "colnightnum", rowHistory["nighttimes_dec"].ToString());
                                }
                            }
                            dwRep.SetRedrawOn();
                            dwRep.Refresh();
                        }
                    }
                    catch (Exception objE)
                    {
                        dwRep.SetRedrawOn();
                        dwRep.Refresh();
                        MessageBox.Show(objE.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    #endregion
                }
            }
            catch (Exception objEx)
            {
                // Catches errors outside the per-mode blocks, mainly from proxy creation; these
                // are only logged.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件iCare.Opd.Doctor.Rpt.Svc.clsSvc_DoctorReport_Query)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objDARpt != null)
                {
                    objDARpt = null;
                }
            }
        }
    }
}
