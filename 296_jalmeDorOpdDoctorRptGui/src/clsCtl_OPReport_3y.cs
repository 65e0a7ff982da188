/*
 * Fills two Sybase DataWindow reports from data returned by the doctor-report query service: a
 * per-department emergency log and a per-doctor work log. Each public method creates its own
 * service proxy, fetches one or more DataTables, and writes them into the caller's
 * DataWindowControl. Redraw is switched off while the control is filled and switched back on
 * afterwards. The methods share no state, so they can be called in any order, but the caller's
 * control must already hold a report that has the column and text-object names written here.
 * Service and data errors appear in a message box, while errors outside the inner try blocks are
 * only logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sybase.DataWindow;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Control;
using System.Windows.Forms;
using System.Data;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// 医生工作量统计
    /// </summary>
    internal class clsCtl_OPReport_3y : clsController_Base
    {
        #region 构造函数
        public clsCtl_OPReport_3y()
        {
        }

        #endregion

        #region 科室急诊日志统计

        /// <summary>
        /// 科室急诊日志统计
        /// </summary>
        public void m_mthDeptEmerLog(string p_strHjalririaId, string BeginDate, string EndDate,
                                     List<string> CarCalcIDArr, List<string> OPSCalcIDArr, List<string> EmerRegNoArr,
                                     DataWindowControl dwRep)
        {
            // Starts at 0, so any result the service does not set to a positive value leaves the
            // report as it was.
            var _Long_Return = 0L;
            Inf_clsSvc_DoctorReport_Query _Svc_Query = null;
            try
            {
                // A new proxy is created on each call. If creation throws, only the outer catch
                // runs, and that path logs the error without showing a message box.
                _Svc_Query = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                try
                {
                    var _Int_CarTotal = 0;
                    var _Int_OPSTotal = 0;

                    DataTable dt;

                    // Two hjalriria ids go to the service: the caller's and the global one.
                    _Long_Return = _Svc_Query.m_lngGetOPDeptEmerLog(p_strHjalririaId, BeginDate, EndDate,
                                                                    clsGlobalValueTool.m_OblGlobalHjalriria.
                                                                        m_strHJALRIRIAID_CHR, CarCalcIDArr, OPSCalcIDArr,
                                                                    EmerRegNoArr, out _Int_CarTotal, out _Int_OPSTotal,
                                                                    out dt);

                    // A zero or negative return skips all drawing and shows no message, so the
                    // control keeps the contents it already had.
                    if (_Long_Return > 0)
                    {
                        // Redraw stays off until the rows are written. Reset clears earlier rows
                        // so repeated queries do not pile up.
                        dwRep.SetRedrawOff();
                        dwRep.Reset();

                        // Modify writes the two service totals into report text objects, each with
                        // a unit suffix. For example, a car total of 12 becomes the text "12 次".
                        dwRep.Modify("t_cccs.text = '" + _Int_CarTotal.ToString() + " 次'");
                        dwRep.Modify("t_jzss.text = '" + _Int_OPSTotal.ToString() + " 台'");

                        DataRow _Row_reader = null;
                        int _Int_nrow = 0;

                        // Each result row becomes one report row with the department name and its
                        // "nums" value. That value is converted from its string form by the shared
                        // decimal helper.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            _Row_reader = dt.Rows[i];

                            // InsertRow(0) returns the number of the new row, and the two SetItem
                            // calls below write to that row.
                            _Int_nrow = dwRep.InsertRow(0);
                            dwRep.SetItemString(_Int_nrow, "coldeptname", _Row_reader["deptname_vchr"].ToString());
                            dwRep.SetItemDecimal(_Int_nrow, "coldeptnum",
                                                 clsOpdPublic.m_decConvertObjToDecimal(_Row_reader["nums"].ToString()));
                        }

                        dwRep.SetRedrawOn();
                        ((Control)dwRep).Refresh();

                        // When the service returns no rows, one blank row is added so the report
                        // still shows its layout with the totals.
                        if (dwRep.RowCount == 0)
                        {
                            dwRep.InsertRow(0);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Redraw is turned back on before the error box opens, so a failure halfway
                    // through does not leave the control frozen.
                    dwRep.SetRedrawOn();
                    ((Control)dwRep).Refresh();

                    MessageBox.Show(e.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception _Ex)
            {
                // Reached mainly when proxy creation fails, because the inner catch handles errors
                // from the query and the drawing.
                clsLogText _Log_Info = new clsLogText();
                _Log_Info.LogError("连接中间件Inf_clsSvc_DoctorReport_Query)操作异常，" + _Ex.Message);
            }
            finally
            {
                // Drops the local reference to the proxy. Nothing else is done to release it here.
                if (_Svc_Query != null)
                {
                    _Svc_Query = null;
                }
            }
        }

        #endregion

        #region 医师工作日志
        /// <summary>
        /// 医师工作日志
        /// </summary>
        public void m_mthDoctorLog(string p_strHjalririaId, string DeptID, string RptDate, string RptDate2, List<string> NorIDArr,List<string> ExpDIDArr, List<string> ExpPIDArr, List<string> PEIDArr, List<string> EmerIDArr, List<string> OPSCalcID, DataWindowControl dwRep, int StatType)
        {
            // Builds per-doctor workload rows. StatType 0 counts live visits, with separate
            // sources and grouping for Talrara; StatType 1 loads stored history.
            Inf_clsSvc_DoctorReport_Query _Svc_Query = null;
            try
            {
                // Any StatType other than 0 or 1 creates the proxy and then does nothing else.
                _Svc_Query = clsServiceProxyFactory.Create<Inf_clsSvc_DoctorReport_Query>();
                if (StatType == 0) //医生日志
                {
                    // RptDate2 is used only by this hjalriria's live query; the other live path and
                    // the history branch use RptDate alone.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Talrara)  //特定医院的特殊处理
                    {
                        try
                        {
                            DataTable dtData;
                            DataTable dtDat2;
                            DataTable dtDat3;
                            DataTable dtDat4;

                            // This call returns four tables. dtData supplies two doctor roles per
                            // row, dtDat2 supplies rows counted as pepersontimes_dec or
                            // emerpersontimes_dec, and dtDat4 supplies the rows counted per doctor
                            // for opspersontimes_dec.
                            long _Long_Return = _Svc_Query.m_lngRptGetDoctorLogData_talrara(p_strHjalririaId, DeptID, RptDate,
                                                                    RptDate2, OPSCalcID, out dtData,
                                                                    out dtDat2, out dtDat3, out dtDat4);
                            if (_Long_Return > 0)
                            {
                                dwRep.SetRedrawOff();
                                dwRep.Reset();

                                clsOPDoctorLog_VO _VO_OPDL = null;
                                DataRow _Row = null;
                                // _Hashtable maps a doctor id to that doctor's clsOPDoctorLog_VO
                                // accumulator. _Hashtable1 maps a trimmed casehisid_chr to the
                                // first [doctor, patient] pair seen for it, and is used only to
                                // skip repeated dtDat2 rows.
                                Hashtable _Hashtable = new Hashtable();
                                Hashtable _Hashtable1 = new Hashtable();
                                string _Str_Doc = "", _Str_ReID = "", _Str_Csa = "", _Str_Pat = "";

                                int _Int_j = 0;
                                for (; _Int_j < dtData.Rows.Count; _Int_j++)
                                {
                                    _Row = dtData.Rows[_Int_j];

                                    string _Str_Doc1 = _Row["diagdoctor_chr"].ToString();   //诊断医师
                                    string _Str_DocNo = _Row["diagdoctorempno_chr"].ToString();
                                    string _Str_DocName = _Row["diagdoctorname_chr"].ToString();
                                    string _Str_Doc2 = _Row["takedoctor_chr"].ToString();   //主管医师
                                    string _Str_DocNo2 = _Row["takedoctorempno_chr"].ToString();
                                    string _Str_DocName2 = _Row["takedoctorname_chr"].ToString();
                                    string _Str_Plan = _Row["planperiod_chr"].ToString().Trim();
                                    int _Int_Flag = 0;
                                    // Maps flag_int to a signed weight: "1", "2" and "4" add 1,
                                    // "3" subtracts 1, and any other value adds 0. For example,
                                    // one doctor with flags 1, 1 and 3 on night rows ends with
                                    // nighttimes_dec = 1.
                                    switch (_Row["flag_int"].ToString())
                                    {
                                        case "1":
                                        case "2":
                                        case "4":
                                            _Int_Flag = 1;
                                            break;
                                        case "3":
                                            _Int_Flag = -1;
                                            break;
                                    }

                                    _Str_ReID = _Row["registertypeid_chr"].ToString();

                                    // The diagnosing doctor on a row can add to
                                    // expppersontimes_dec and to nighttimes_dec. The two checks
                                    // are independent, so one row can change both counters.
                                    if (!string.IsNullOrEmpty(_Str_Doc1))  //诊断医师
                                    {
                                        if (_Hashtable.ContainsKey(_Str_Doc1))
                                        {
                                            // The register type id is looked up in the ExpPIDArr
                                            // list passed by the caller. An id found in no list
                                            // still creates the doctor entry but adds nothing.
                                            if (ExpPIDArr.IndexOf(_Str_ReID) >= 0)
                                            {
                                                ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc1]).expppersontimes_dec += _Int_Flag;   //副高当前人次
                                            }
                                            // Night counting is an exact match on the trimmed
                                            // planperiod_chr against the literal "晚上". Any other
                                            // text, including an empty string, is not counted.
                                            if (_Str_Plan.Equals("晚上"))   //晚班次数
                                            {
                                                ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc1]).nighttimes_dec += _Int_Flag;
                                            }
                                        }
                                        else
                                        {
                                            // The first sighting of a doctor sets the number and
                                            // name from this row. Later rows for the same id never
                                            // change them.
                                            _VO_OPDL = new clsOPDoctorLog_VO();
                                            _VO_OPDL.doctid_chr = _Str_Doc1;
                                            _VO_OPDL.doctno_vchr = _Str_DocNo;
                                            _VO_OPDL.doctname_vchr = _Str_DocName;

                                            if (ExpPIDArr.IndexOf(_Str_ReID) >= 0)
                                            {
                                                _VO_OPDL.expppersontimes_dec += _Int_Flag;   //副高当前人次
                                            }
                                            if (_Str_Plan.Equals("晚上"))   //晚班次数
                                            {
                                                _VO_OPDL.nighttimes_dec += _Int_Flag;
                                            }
                                            _Hashtable.Add(_Str_Doc1, _VO_OPDL);
                                        }
                                    }

                                    // The taking doctor on the same row adds to norpersontimes_dec
                                    // and expdpersontimes_dec, again as two independent checks. If
                                    // both role columns hold the same id, both sets of counters
                                    // end up on one accumulator.
                                    if (!string.IsNullOrEmpty(_Str_Doc2))    //主管医师
                                    {
                                        if (_Hashtable.ContainsKey(_Str_Doc2))
                                        {
                                            if (NorIDArr.IndexOf(_Str_ReID) >= 0)
                                            {
                                                ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc2]).norpersontimes_dec += _Int_Flag;   //普通当前人次
                                            }
                                            if (ExpDIDArr.IndexOf(_Str_ReID) >= 0)
                                            {
                                                ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc2]).expdpersontimes_dec += _Int_Flag;   //副主任当前人次
                                            }
                                        }
                                        else
                                        {
                                            _VO_OPDL = new clsOPDoctorLog_VO();
                                            _VO_OPDL.doctid_chr = _Str_Doc2;
                                            _VO_OPDL.doctno_vchr = _Str_DocNo2;
                                            _VO_OPDL.doctname_vchr = _Str_DocName2;

                                            if (NorIDArr.IndexOf(_Str_ReID) >= 0)
                                            {
                                                _VO_OPDL.norpersontimes_dec += _Int_Flag;   //普通当前人次
                                            }
                                            if (ExpDIDArr.IndexOf(_Str_ReID) >= 0)
                                            {
                                                _VO_OPDL.expdpersontimes_dec += _Int_Flag;   //副主任当前人次
                                            }
                                            _Hashtable.Add(_Str_Doc2, _VO_OPDL);
                                        }
                                    }
                                }

                                // dtDat2 rows are not weighted by flag_int. Each row that passes
                                // the repeat check adds exactly 1.
                                for (int i = 0; i < dtDat2.Rows.Count; i++)
                                {
                                    _Row = dtDat2.Rows[i];

                                    _Str_Doc = _Row["diagdr_chr"].ToString();  //诊断医师id
                                    string _Str_DocNo = _Row["diagdrempno_chr"].ToString();
                                    string _Str_DocName = _Row["diagdrname_chr"].ToString();
                                    _Str_ReID = _Row["registertypeid_chr"].ToString();
                                    _Str_Csa = _Row["casehisid_chr"].ToString().Trim();
                                    _Str_Pat = _Row["patientid_chr"].ToString().Trim();
                                    string _Str_DeptName = _Row["diagdept_chr"].ToString();

                                    // A row is skipped only if its case id was already seen with
                                    // the same doctor and the same patient. For example, case C1
                                    // seen for (D1, P1) skips a later (D1, P1) row but counts a
                                    // (D2, P1) row, and the stored pair stays (D1, P1). Rows with
                                    // an empty case id are never stored, so they are always
                                    // counted.
                                    if (!string.IsNullOrEmpty(_Str_Csa) && !_Hashtable1.ContainsKey(_Str_Csa))
                                    {
                                        _Hashtable1.Add(_Str_Csa, new string[] { _Str_Doc, _Str_Pat });
                                    }
                                    else if (_Hashtable1.ContainsKey(_Str_Csa))
                                    {
                                        if (((string[])_Hashtable1[_Str_Csa])[0] == _Str_Doc && ((string[])_Hashtable1[_Str_Csa])[1] == _Str_Pat)
                                        {
                                            continue;
                                        }
                                    }

                                    // pepersontimes_dec is checked before emerpersontimes_dec, so
                                    // an id found in both lists counts only as pe.
                                    if (_Hashtable.ContainsKey(_Str_Doc))
                                    {
                                        if (PEIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc]).pepersontimes_dec++;    //门诊留观当前人次
                                        }
                                        else if (EmerIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc]).emerpersontimes_dec++;    //急诊当前人次
                                        }
                                    }
                                    else
                                    {
                                        _VO_OPDL = new clsOPDoctorLog_VO();
                                        _VO_OPDL.doctid_chr = _Str_Doc;
                                        _VO_OPDL.doctno_vchr = _Str_DocNo;
                                        _VO_OPDL.doctname_vchr = _Str_DocName;
                                        if (PEIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            _VO_OPDL.pepersontimes_dec++;    //门诊留观当前人次
                                        }
                                        else if (EmerIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            _VO_OPDL.emerpersontimes_dec++;    //急诊当前人次
                                        }
                                        _Hashtable.Add(_Str_Doc, _VO_OPDL);
                                    }
                                }

                                // When DeptID is not the literal "0000000", doctors that do not
                                // appear in the department's default doctor table are dropped.
                                if (_Hashtable.Count > 0)
                                {
                                    if (DeptID != "0000000")
                                    {
                                        DataTable dtDefaultDoc = new DataTable();
                                        // The default doctor table is matched by empid_chr. If it
                                        // comes back with no rows, every doctor is removed and the
                                        // code takes the no-data branch below.
                                        _Svc_Query.m_lngGetDefaultDeptDoc(DeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDefaultDoc);

                                        List<string> lstDoc = new List<string>();

                                        // Ids are collected first and removed in a second loop,
                                        // because removing entries from a Hashtable while
                                        // enumerating its keys throws.
                                        foreach (string doc in _Hashtable.Keys)
                                        {
                                            if (dtDefaultDoc.Select("empid_chr='" + doc + "'").Length == 0)
                                            {
                                                lstDoc.Add(doc);
                                            }
                                        }
                                        foreach (string no in lstDoc)
                                        {
                                            _Hashtable.Remove(no);
                                        }
                                    }
                                }

                                // From here on, row order comes from the group table sorted by
                                // groupname_vchr, not from the order the accumulators were built.
                                // Only doctors returned by m_lngGetDocGroup get a row.
                                if (_Hashtable.Count > 0)
                                {
                                    List<string> _Arr_Doc = new List<string>();
                                    foreach (string _Str_EmpID in _Hashtable.Keys)
                                    {
                                        _Arr_Doc.Add(_Str_EmpID);
                                    }

                                    DataTable dtGroup = new DataTable();
                                    _Svc_Query.m_lngGetDocGroup(_Arr_Doc, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtGroup);
                                    DataView dv = dtGroup.DefaultView;
                                    dv.Sort = "groupname_vchr";
                                    DataTable dtDocTitle = dv.ToTable();

                                    DataView _DataView_Ops = new DataView(dtDat4);   //手术

                                    for (int i = 0; i < dtDocTitle.Rows.Count; i++)
                                    {
                                        DataRow dr = dtDocTitle.Rows[i];

                                        // Looks up the accumulator by the group row's empid_chr.
                                        // The rest of the loop depends on that id being a key of
                                        // _Hashtable.
                                        _VO_OPDL = (_Hashtable[dr["empid_chr"].ToString()] as clsOPDoctorLog_VO);
                                        // opspersontimes_dec is replaced, not added to, by the
                                        // number of dtDat4 rows whose diagdr_chr equals this
                                        // doctor's id.
                                        _DataView_Ops.RowFilter = "diagdr_chr = '" + _VO_OPDL.doctid_chr + "'";
                                        _VO_OPDL.opspersontimes_dec = _DataView_Ops.Count;

                                        int _Int_nrow = dwRep.InsertRow(0);
                                        dwRep.SetItemString(_Int_nrow, "coldoctid", _VO_OPDL.doctid_chr);

                                        // An empty group name, doctor number or doctor name is
                                        // shown as "*".
                                        string NAmes = dr["groupname_vchr"].ToString();
                                        if (NAmes == string.Empty)
                                            dwRep.SetItemString(_Int_nrow, "colgroupname", "*");
                                        else
                                            dwRep.SetItemString(_Int_nrow, "colgroupname", dr["groupname_vchr"].ToString());
                                        if (_VO_OPDL.doctno_vchr == string.Empty)
                                            dwRep.SetItemString(_Int_nrow, "coldoctno", "*");
                                        else
                                            dwRep.SetItemString(_Int_nrow, "coldoctno", _VO_OPDL.doctno_vchr);

                                        if (_VO_OPDL.doctname_vchr == string.Empty)
                                            dwRep.SetItemString(_Int_nrow, "coldoctname", "*");
                                        else
                                            dwRep.SetItemString(_Int_nrow, "coldoctname", _VO_OPDL.doctname_vchr);
                                        // The three worktime columns and colexpdname are always
                                        // "0" or empty on this live path. colnightnum is cleared
                                        // here and then set again below.
                                        dwRep.SetItemString(_Int_nrow, "colnorworktime", "0");
                                        dwRep.SetItemString(_Int_nrow, "colexpdworktime", "0");
                                        dwRep.SetItemString(_Int_nrow, "colexppworktime", "0");
                                        dwRep.SetItemString(_Int_nrow, "colexpdname", "");
                                        dwRep.SetItemString(_Int_nrow, "colnightnum", "");
                                        // Each counter is written as text only when it is
                                        // positive. Zero and negative totals, which the -1 weight
                                        // from flag "3" can produce, both show as "0".
                                        if (_VO_OPDL.norpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colnorpersonnum", _VO_OPDL.norpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colnorpersonnum", "0");
                                        }

                                        if (_VO_OPDL.expdpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colexpdpersonnum", _VO_OPDL.expdpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colexpdpersonnum", "0");
                                        }

                                        if (_VO_OPDL.expppersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colexpppersonnum", _VO_OPDL.expppersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colexpppersonnum", "0");
                                        }

                                        if (_VO_OPDL.opspersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colopspersonnum", _VO_OPDL.opspersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colopspersonnum", "0");
                                        }

                                        if (_VO_OPDL.pepersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colpepersonnum", _VO_OPDL.pepersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colpepersonnum", "0");
                                        }

                                        if (_VO_OPDL.emerpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colempersonnum", _VO_OPDL.emerpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colempersonnum", "0");
                                        }

                                        if (_VO_OPDL.nighttimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colnightnum", _VO_OPDL.nighttimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colnightnum", "0");
                                        }
                                    }
                                }

                                else
                                {
                                    // The loop body runs exactly once, so with no doctors left the
                                    // report gets one blank row and an information box is shown.
                                    for (int k = 0; k < 1; k++)
                                    {
                                        dwRep.InsertRow(0);
                                    }

                                    MessageBox.Show("当前科室当天没有数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                                // This is reached on both the data and the no-data outcome, but
                                // not when the service return is zero or negative.
                                dwRep.SetRedrawOn();
                                ((Control)dwRep).Refresh();
                            }

                        }
                        catch (Exception e)
                        {
                            // The same recovery as in the emergency log: redraw is restored before
                            // the error box opens.
                            dwRep.SetRedrawOn();
                            ((Control)dwRep).Refresh();

                            MessageBox.Show(e.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        try
                        {
                            DataTable dtData;
                            DataTable dtDat2;
                            DataTable dtDat3;

                            // The live query used when the hjalriria is not Talrara returns three
                            // tables. dtData and dtDat2 give visit rows, and dtDat3 gives the rows
                            // counted per doctor for opspersontimes_dec.
                            long _Long_Return = _Svc_Query.m_lngRptGetDoctorLogData(p_strHjalririaId, DeptID, RptDate, OPSCalcID, out dtData,
                                                                    out dtDat2, out dtDat3);
                            if (_Long_Return > 0)
                            {
                                dwRep.SetRedrawOff();
                                dwRep.Reset();

                                clsOPDoctorLog_VO _VO_OPDL = null;
                                DataRow _Row = null;
                                Hashtable _Hashtable = new Hashtable();
                                Hashtable _Hashtable1 = new Hashtable();
                                string _Str_Doc = "", _Str_ReID = "", _Str_Csa = "", _Str_Pat = "";

                                // Each dtData row is weighted 1 and has no flag. Here the doctor
                                // comes only from diagdr_chr.
                                for (int i = 0; i < dtData.Rows.Count; i++)
                                {
                                    _Row = dtData.Rows[i];

                                    _Str_Doc = _Row["diagdr_chr"].ToString();  //诊断医师id
                                    _Str_ReID = _Row["registertypeid_chr"].ToString();
                                    _Str_Csa = _Row["casehisid_chr"].ToString().Trim();
                                    _Str_Pat = _Row["patientid_chr"].ToString().Trim();

                                    // _Hashtable1 is shared with the dtDat2 loop below. A (case,
                                    // doctor, patient) seen here also suppresses a matching dtDat2
                                    // row.
                                    if (!string.IsNullOrEmpty(_Str_Csa) && !_Hashtable1.ContainsKey(_Str_Csa))
                                    {
                                        _Hashtable1.Add(_Str_Csa, new string[] { _Str_Doc, _Str_Pat });
                                    }
                                    else if (_Hashtable1.ContainsKey(_Str_Csa))
                                    {
                                        if (((string[])_Hashtable1[_Str_Csa])[0] == _Str_Doc && ((string[])_Hashtable1[_Str_Csa])[1] == _Str_Pat)
                                        {
                                            continue;
                                        }
                                    }

                                    // Only the first list that holds the register type id is
                                    // counted, in this order: norpersontimes_dec,
                                    // expdpersontimes_dec, expppersontimes_dec, pepersontimes_dec,
                                    // emerpersontimes_dec. An id in none of them adds nothing, but
                                    // the doctor still gets an entry.
                                    if (_Hashtable.ContainsKey(_Str_Doc))
                                    {
                                        if (NorIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc]).norpersontimes_dec++;    //普通当前人次
                                        }
                                        else if (ExpDIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc]).expdpersontimes_dec++;   //副主任当前人次
                                        }
                                        else if (ExpPIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc]).expppersontimes_dec++;    //副高当前人次
                                        }
                                        else if (PEIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc]).pepersontimes_dec++;    //门诊留观当前人次
                                        }
                                        else if (EmerIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc]).emerpersontimes_dec++;    //急诊当前人次
                                        }
                                    }
                                    else
                                    {
                                        // A new doctor takes its number and name from empno_chr
                                        // and lastname_vchr of this first row, both trimmed.
                                        _VO_OPDL = new clsOPDoctorLog_VO();
                                        _VO_OPDL.doctid_chr = _Str_Doc;
                                        _VO_OPDL.doctno_vchr = _Row["empno_chr"].ToString().Trim();
                                        _VO_OPDL.doctname_vchr = _Row["lastname_vchr"].ToString().Trim();
                                        if (NorIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            _VO_OPDL.norpersontimes_dec++;    //普通当前人次
                                        }
                                        else if (ExpDIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            _VO_OPDL.expdpersontimes_dec++;   //副主任当前人次
                                        }
                                        else if (ExpPIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            _VO_OPDL.expppersontimes_dec++;    //副高当前人次
                                        }
                                        else if (PEIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            _VO_OPDL.pepersontimes_dec++;    //门诊留观当前人次
                                        }
                                        else if (EmerIDArr.IndexOf(_Str_ReID) >= 0)
                                        {
                                            _VO_OPDL.emerpersontimes_dec++;    //急诊当前人次
                                        }
                                        _Hashtable.Add(_Str_Doc, _VO_OPDL);
                                    }
                                }

                                string _Str_Tech = "";

                                // dtDat2 rows are sorted by technical rank instead of by register
                                // type lists. These rows never add to the expd, pe or emer
                                // counters.
                                for (int i = 0; i < dtDat2.Rows.Count; i++)
                                {
                                    _Row = dtDat2.Rows[i];

                                    _Str_Doc = _Row["diagdr_chr"].ToString();  //诊断医师id
                                    _Str_Tech = _Row["technicalrank_chr"].ToString().Trim();
                                    _Str_Csa = _Row["casehisid_chr"].ToString().Trim();
                                    _Str_Pat = _Row["patientid_chr"].ToString().Trim();

                                    if (!string.IsNullOrEmpty(_Str_Csa) && !_Hashtable1.ContainsKey(_Str_Csa))
                                    {
                                        _Hashtable1.Add(_Str_Csa, new string[] { _Str_Doc, _Str_Pat });
                                    }
                                    else if (_Hashtable1.ContainsKey(_Str_Csa))
                                    {
                                        if (((string[])_Hashtable1[_Str_Csa])[0] == _Str_Doc && ((string[])_Hashtable1[_Str_Csa])[1] == _Str_Pat)
                                        {
                                            continue;
                                        }
                                    }
                                    if (_Hashtable.ContainsKey(_Str_Doc))
                                    {
                                        // Any rank that contains "主任", which includes "副主任", adds
                                        // to expppersontimes_dec. Every other rank, including an
                                        // empty one, adds to norpersontimes_dec.
                                        if (_Str_Tech.Contains("主任") || _Str_Tech.Contains("副主任"))
                                        {
                                            ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc]).expppersontimes_dec++;
                                        }
                                        else
                                        {
                                            ((clsOPDoctorLog_VO)_Hashtable[_Str_Doc]).norpersontimes_dec++;
                                        }
                                    }
                                    else
                                    {
                                        _VO_OPDL = new clsOPDoctorLog_VO();
                                        _VO_OPDL.doctid_chr = _Str_Doc;
                                        _VO_OPDL.doctno_vchr = _Row["empno_chr"].ToString().Trim();
                                        _VO_OPDL.doctname_vchr = _Row["lastname_vchr"].ToString().Trim();
                                        if (_Str_Tech.Contains("主任") || _Str_Tech.Contains("副主任"))
                                        {
                                            _VO_OPDL.expppersontimes_dec++;
                                        }
                                        else
                                        {
                                            _VO_OPDL.norpersontimes_dec++;
                                        }

                                        _Hashtable.Add(_Str_Doc, _VO_OPDL);
                                    }
                                }

                                if (_Hashtable.Count > 0)
                                {
                                    // Rows follow the Hashtable's own enumeration order, which is
                                    // not sorted. Unlike the Talrara path, there is no department
                                    // filter and no group lookup.
                                    ArrayList _Arr_Doc = new ArrayList();
                                    _Arr_Doc.AddRange(_Hashtable.Values);

                                    DataView _DataView_Ops = new DataView(dtDat3);   //手术
                                    for (int i = 0; i < _Arr_Doc.Count; i++)
                                    {
                                        _VO_OPDL = (_Arr_Doc[i] as clsOPDoctorLog_VO);
                                        // The operation count for each doctor is the number of
                                        // dtDat3 rows whose diagdr_chr matches the doctor's id.
                                        _DataView_Ops.RowFilter = "diagdr_chr = '" + _VO_OPDL.doctid_chr + "'";
                                        _VO_OPDL.opspersontimes_dec = _DataView_Ops.Count;

                                        int _Int_nrow = dwRep.InsertRow(0);
                                        dwRep.SetItemString(_Int_nrow, "coldoctid", _VO_OPDL.doctid_chr);
                                        if (_VO_OPDL.doctno_vchr == string.Empty)
                                            dwRep.SetItemString(_Int_nrow, "coldoctno", "*");
                                        else
                                            dwRep.SetItemString(_Int_nrow, "coldoctno", _VO_OPDL.doctno_vchr);

                                        if (_VO_OPDL.doctname_vchr == string.Empty)
                                            dwRep.SetItemString(_Int_nrow, "coldoctname", "*");
                                        else
                                            dwRep.SetItemString(_Int_nrow, "coldoctname", _VO_OPDL.doctname_vchr);
                                        // This path writes neither colgroupname nor colnightnum.
                                        // The worktime columns are fixed at "0".
                                        dwRep.SetItemString(_Int_nrow, "colnorworktime", "0");
                                        dwRep.SetItemString(_Int_nrow, "colexpdworktime", "0");
                                        dwRep.SetItemString(_Int_nrow, "colexppworktime", "0");
                                        // As on the Talrara path, only positive counts are written
                                        // as text, and anything else shows as "0".
                                        if (_VO_OPDL.norpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colnorpersonnum", _VO_OPDL.norpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colnorpersonnum", "0");
                                        }

                                        if (_VO_OPDL.expdpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colexpdpersonnum", _VO_OPDL.expdpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colexpdpersonnum", "0");
                                        }

                                        if (_VO_OPDL.expppersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colexpppersonnum", _VO_OPDL.expppersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colexpppersonnum", "0");
                                        }

                                        if (_VO_OPDL.opspersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colopspersonnum", _VO_OPDL.opspersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colopspersonnum", "0");
                                        }

                                        if (_VO_OPDL.pepersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colpepersonnum", _VO_OPDL.pepersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colpepersonnum", "0");
                                        }

                                        if (_VO_OPDL.emerpersontimes_dec > 0)
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colempersonnum", _VO_OPDL.emerpersontimes_dec.ToString());
                                        }
                                        else
                                        {
                                            dwRep.SetItemString(_Int_nrow, "colempersonnum", "0");
                                        }
                                    }
                                }

                                else
                                {
                                    // The single-pass loop adds one blank row before the no-data
                                    // message.
                                    for (int k = 0; k < 1; k++)
                                    {
                                        dwRep.InsertRow(0);
                                    }

                                    MessageBox.Show("当前科室当天没有数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                                dwRep.SetRedrawOn();
                                ((Control)dwRep).Refresh();
                            }
                        }
                        catch (Exception e)
                        {
                            dwRep.SetRedrawOn();
                            ((Control)dwRep).Refresh();

                            MessageBox.Show(e.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                
                else if (StatType == 1)  //医师工作历史统计
                {
                    // StatType 1 copies stored rows one to one and does no counting, no repeat
                    // check and no weighting. RptDate2 and the id lists are not used on this path.
                    try
                    {
                        DataTable dtHistoryData;
                        long _Long_Return = 0;

                        // The fetch and the extra columns filled below depend on the same hjalriria
                        // check and must stay in step.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Talrara)
                            _Long_Return = _Svc_Query.m_lngRptGetDoctorLogHistoryData_talrara(p_strHjalririaId, DeptID, RptDate, out dtHistoryData); 
                        else
                        _Long_Return = _Svc_Query.m_lngRptGetDoctorLogHistoryData(p_strHjalririaId, DeptID, RptDate, out dtHistoryData);

                        // A zero or negative return leaves the control untouched and shows no
                        // message.
                        if (_Long_Return > 0)
                        {
                            dwRep.SetRedrawOff();
                            dwRep.Reset();
                            DataRow _DataRow_reader = null;
                            // Every history column is copied as its ToString text. A DBNull value
                            // therefore becomes an empty cell rather than "0".
                            for (int i = 0; i < dtHistoryData.Rows.Count; i++)
                            {
                                _DataRow_reader = dtHistoryData.Rows[i];

                                // History rows are appended in the order the service returns them.
                                // There is no "*" substitution for empty numbers or names here.
                                int _Int_nrow = dwRep.InsertRow(0);
                                dwRep.SetItemString(_Int_nrow, "coldoctid", _DataRow_reader["doctid_chr"].ToString());
                                dwRep.SetItemString(_Int_nrow, "coldoctno", _DataRow_reader["doctno_vchr"].ToString());
                                dwRep.SetItemString(_Int_nrow, "coldoctname", _DataRow_reader["doctname_vchr"].ToString());
                                dwRep.SetItemString(_Int_nrow, "colnorpersonnum", _DataRow_reader["norpersontimes_dec"].ToString());
                                dwRep.SetItemString(_Int_nrow, "colnorworktime", _DataRow_reader["norworktime_dec"].ToString());
                                dwRep.SetItemString(_Int_nrow, "colexpdpersonnum", _DataRow_reader["expdpersontimes_dec"].ToString());
                                dwRep.SetItemString(_Int_nrow, "colexpdworktime", _DataRow_reader["expdworktime_dec"].ToString());
                                dwRep.SetItemString(_Int_nrow, "colexpppersonnum", _DataRow_reader["expppersontimes_dec"].ToString());
                                dwRep.SetItemString(_Int_nrow, "colexppworktime", _DataRow_reader["exppworktime_dec"].ToString());
                                dwRep.SetItemString(_Int_nrow, "colopspersonnum", _DataRow_reader["opspersontimes_dec"].ToString());
                                dwRep.SetItemString(_Int_nrow, "colpepersonnum", _DataRow_reader["pepersontimes_dec"].ToString());
                                dwRep.SetItemString(_Int_nrow, "colempersonnum", _DataRow_reader["emerpersontimes_dec"].ToString());

                                // Only this hjalriria's history fills the expert-name and night
                                // columns; for the others those cells stay unset.
                                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.Talrara)
                                {
                                    dwRep.SetItemString(_Int_nrow, "colexpdname", _DataRow_reader["expdname_vchr"].ToString());
                                    dwRep.SetItemString(_Int_nrow, "colnightnum", _DataRow_reader["nighttimes_dec"].ToString());
                                }
                            }
                            // Redraw is restored only when the return is positive. When it is not,
                            // redraw was never turned off.
                            dwRep.SetRedrawOn();
                            ((Control)dwRep).Refresh();
                        }

                    }
                    catch (Exception e)
                    {
                        // Errors from either history call or from reading a missing column end up
                        // here and are shown in a message box.
                        dwRep.SetRedrawOn();
                        ((Control)dwRep).Refresh();

                        MessageBox.Show(e.Message, "失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception _Ex)
            {
                // Reached mainly when the proxy cannot be created, because each StatType branch
                // catches its own errors.
                clsLogText _Log_Info = new clsLogText();
                _Log_Info.LogError("连接中间件Inf_clsSvc_DoctorReport_Query)操作异常，" + _Ex.Message);
            }
            finally
            {
                // As in the emergency log, this only clears the local reference to the proxy.
                if (_Svc_Query != null)
                {
                    _Svc_Query = null;
                }
            }
        }
        #endregion
    }
}
