/*
 * Builds two reports of patients who have a discharge record but have not settled their bill, for
 * a date range and an optional set of departments. In m_mthRptOutNoCharge, the domain object
 * returns the patient list. Two more domain queries per patient supply prepayment and charge sums,
 * which are combined in code and written row by row into a DataWindow. m_mthRptOutNoChargeHy
 * instead builds one Oracle query text, points the DataWindow at the caller's transaction and lets
 * it retrieve and group the rows itself. Set_GUI_Apperance must run before anything that uses the
 * viewer field, and the domain object is created in the constructor.
 */
using System;
using System.Collections;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
using Sybase.DataWindow;
using Ipd.Patient.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.Base.Gui;

using Ipd.ValueObject;
using System.Data;
using Ins.ValueObject;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Report controller; the base class calls Set_GUI_Apperance to hand over the form, and the
    /// form calls the two report methods with its own DataWindow control.
    /// </summary>
    class clsCtl_RptOutNoCharge : clsController_Base
    {
        #region 自定义Viewer
        /// <summary>
        /// Assigned only by Set_GUI_Apperance, so it is unset until that call.
        /// </summary>
        private frmRptOutNoCharge m_objViewer;
        #endregion 自定义Viewer

        #region 自定义Domain_RptFactory
        /// <summary>
        /// Domain object created once per controller; every data fetch in m_mthRptOutNoCharge goes
        /// through it.
        /// </summary>
        private clsDcl_RptOutNoCharge m_objDomain;
        #endregion 自定义Domain_RptFactory

        #region 医院名
        /// <summary>
        /// Reads and writes the hospname field.
        /// </summary>
        public string HjalririaName
        {
            set
            {
                hospname = value;
            }
            get
            {
                return hospname;
            }
        }
        private string hospname = "";

        #endregion

        #region 构造函数
        /// <summary>
        /// Creating the domain here means the report methods can be called without any separate
        /// setup of m_objDomain.
        /// </summary>
        public clsCtl_RptOutNoCharge()
            : base()
        {
            m_objDomain = new clsDcl_RptOutNoCharge();
            // Defaults to the global hjalriria name. The setter can replace it later, but the SQL
            // variant's title reads the global value directly.
            hospname = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
        }
        #endregion 构造函数
        #region 重写父类函数
        //初始化界面控件等
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if the base class passes any form other than
            // frmRptOutNoCharge.
            m_objViewer = (frmRptOutNoCharge)frmMDI_Child_Base_in;
        }
        //未结算病人统计报表
        public void m_mthRptOutNoCharge(string BeginDate, string EndDate, System.Collections.ArrayList DeptIDArr, Sybase.DataWindow.DataWindowControl dwRep)
        {
            System.Data.DataTable InfoSouDt;
            int nYesNo = 0;
            // The flag passed to the domain query is 1 only for the NanJgl hjalriria and 0
            // everywhere else.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.NanJgl)
            {
                nYesNo = 1;
            }
            // The DataWindow is only reset and refilled when the domain call returns a positive
            // code. On zero or a negative code the previous report contents stay on screen.
            long lng = m_objDomain.m_lngGetOutNoChargePatientList(BeginDate, EndDate, DeptIDArr, nYesNo, out InfoSouDt);

            if (lng > 0)
            {
                /*--取病人的预结金额--*/
                System.Data.DataTable PreDt;
                /*--取病人的费用详情--*/
                System.Data.DataTable AllDt;

                // Redraw is switched off before Reset and the per-row inserts, and switched back
                // on after the loop, so the control repaints once instead of once per row.
                dwRep.SetRedrawOff();
                dwRep.Reset();
                // The title date text is built from the raw arguments; a single quote inside
                // either date would end the quoted string passed to Modify.
                dwRep.Modify("t_date.text = ' " + BeginDate + " ～ " + EndDate + "'");

                System.Data.DataRow InfoSouRow;
                for (int i = 0; i < InfoSouDt.Rows.Count; i++)
                {
                    InfoSouRow = InfoSouDt.Rows[i];
                    string registerid = InfoSouRow["registerid_chr"].ToString();

                    /*--取得已交和预缴的预结金额--*/
                    decimal decJQPreMoney = 0;	//已交预结金额
                    decimal decYJPreMoney = 0;	//预缴预结金额

                    /*--把预结金额分成已缴和预缴--*/
                    lng = m_objDomain.m_lngGetPrepayStatusSumByRegID(registerid, out PreDt);

                    // Rows whose isclear_int is neither "0" nor "1" are skipped, so they count
                    // toward neither prepayment total.
                    for (int k = 0; k < PreDt.Rows.Count; k++)
                    {
                        if (PreDt.Rows[k]["isclear_int"].ToString() == "0")
                        {
                            decJQPreMoney += clsPublic.ConvertObjToDecimal(PreDt.Rows[k]["prepaysum"]);
                        }
                        else if (PreDt.Rows[k]["isclear_int"].ToString() == "1")
                        {
                            decYJPreMoney += clsPublic.ConvertObjToDecimal(PreDt.Rows[k]["prepaysum"]);
                        }
                    }

                    /*--医保和自费的金额--*/
                    decimal decYLFY = 0;    //医疗费用
                    decimal decDQFY = 0;    //当前费用
                    decimal decDJFY = 0;    //冻结费用
                    decimal decIllness = 0; //7日费用

                    lng = m_objDomain.m_lngGetPatientStatusSumByRegID(registerid, out AllDt);
                    string strtype = "";
                    // Only pstatus_int values "1", "2" and "7" are summed; any other status is
                    // ignored. For example, rows (1, 300) and (2, 500) give dqfy 300, yqfy 500 and
                    // zfy 800.
                    for (int k = 0; k < AllDt.Rows.Count; k++)
                    {
                        switch (AllDt.Rows[k]["pstatus_int"].ToString())
                        {
                            case "1":	//自费（或公费）
                                decDQFY += clsPublic.ConvertObjToDecimal(AllDt.Rows[k]["totalsum"]);
                                break;
                            case "2":	//医保
                                decYLFY += clsPublic.ConvertObjToDecimal(AllDt.Rows[k]["totalsum"]);
                                break;
                            case "7":	//7日疾病病种
                                decIllness += clsPublic.ConvertObjToDecimal(AllDt.Rows[k]["totalsum"]);
                                break;
                        }
                    }
                    // InsertRow(0) appends after the last row, so report rows keep the order of
                    // the patient list.
                    int nRow = dwRep.InsertRow(0);

                    dwRep.SetItemString(nRow, "ks", InfoSouRow["deptname_vchr"].ToString().Trim());
                    dwRep.SetItemString(nRow, "ys", InfoSouRow["doctname"].ToString().Trim());
                    dwRep.SetItemString(nRow, "zyh", InfoSouRow["inpatientid_chr"].ToString().Trim());
                    dwRep.SetItemString(nRow, "xm", InfoSouRow["patname"].ToString().Trim());

                    //费别代码字段
                    dwRep.SetItemString(nRow, "fbcode", InfoSouRow["paytypeid_chr"].ToString().Trim());

                    dwRep.SetItemString(nRow, "fb", InfoSouRow["paytypename_vchr"].ToString().Trim());
                    dwRep.SetItemString(nRow, "rysj", InfoSouRow["indate"].ToString().Trim());

                    string out_dat = "";
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.VersionNanFang))
                    {
                        try
                        {
                            // In the VersionNanFang variant the date is reformatted to minute
                            // precision. Text that Convert.ToDateTime cannot parse is written
                            // unchanged, so one bad value does not abort the report.
                            out_dat = Convert.ToDateTime(InfoSouRow["outdate"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
                        }
                        catch
                        {
                            out_dat = InfoSouRow["outdate"].ToString().Trim();
                        }

                    }
                    else
                    {
                        out_dat = InfoSouRow["outdate"].ToString().Trim();
                    }
                    dwRep.SetItemString(nRow, "cysj", out_dat);

                    // The total adds the insurance, current and frozen amounts. The seven-day
                    // illness sum is not included; it only appears in je7day.
                    dwRep.SetItemDecimal(nRow, "zfy", decYLFY + decDQFY + decDJFY);
                    dwRep.SetItemDecimal(nRow, "yqfy", decYLFY);
                    dwRep.SetItemDecimal(nRow, "dqfy", decDQFY);
                    dwRep.SetItemDecimal(nRow, "djfy", decDJFY);

                    dwRep.SetItemDecimal(nRow, "zyjj", decJQPreMoney + decYJPreMoney);
                    // kyyjj shows only the isclear_int "0" part of the prepayment, while zyjj adds
                    // both parts.
                    dwRep.SetItemDecimal(nRow, "kyyjj", decJQPreMoney);

                    // Balance is the "0" prepayment minus current and frozen charges. With 1000
                    // prepaid and 300 current charges, it is 700 less any frozen amount, and it
                    // can go negative.
                    dwRep.SetItemDecimal(nRow, "jyje", decJQPreMoney - decDQFY - decDJFY);
                    /*--个人透支标准和担保人--*/
                    if (InfoSouRow["overdraftlimit_mny"] != System.DBNull.Value)
                    {
                        dwRep.SetItemString(nRow, "tsbz", InfoSouRow["overdraftlimit_mny"].ToString().Trim());
                    }
                    if (InfoSouRow["guarantor_vchr"] != System.DBNull.Value)
                    {
                        dwRep.SetItemString(nRow, "czr", InfoSouRow["guarantor_vchr"].ToString().Trim());
                    }
                    // type_int is parsed with int.Parse, so a null value (which becomes an empty
                    // string) or non-numeric text throws and stops the whole report. Codes outside
                    // 1–8 fall to the same text as code 3.
                    switch (int.Parse(InfoSouRow["type_int"].ToString()))
                    {
                        case 1:
                            strtype = "医嘱离院(治愈出院)";
                            break;
                        case 2:
                            strtype = "医嘱转院";
                            break;
                        case 3:
                            strtype = "其它";
                            break;
                        case 4:
                            strtype = "死亡";
                            break;
                        case 5:
                            strtype = "医嘱离院(病情好转)";
                            break;
                        case 6:
                            strtype = "医嘱离院";
                            break;
                        case 7:
                            strtype = "医嘱转社区卫生服务机构/乡镇卫生院";
                            break;
                        case 8:
                            strtype = "非医嘱出院";
                            break;
                        default:
                            strtype = "其它";
                            break;

                    }
                    dwRep.SetItemString(nRow, "cybj",
                        strtype);
                    dwRep.SetItemString(nRow, "cyzd",
                        InfoSouRow["diagnose_vchr"].ToString());
                    string notice_dat = "";
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.VersionNanFang))
                    {
                        try
                        {
                            // Same parse-or-fallback rule as the discharge time, applied to the
                            // notice date.
                            notice_dat = Convert.ToDateTime(InfoSouRow["modify_dat"].ToString().Trim()).ToString("yyyy-MM-dd HH:mm");
                        }
                        catch
                        {
                            notice_dat = InfoSouRow["modify_dat"].ToString().Trim();
                        }

                    }
                    else
                    {
                        notice_dat = InfoSouRow["modify_dat"].ToString().Trim();
                    }
                    dwRep.SetItemString(nRow, "noticedate", notice_dat);
                    dwRep.SetItemString(nRow, "bedno", InfoSouRow["bed_no"].ToString());
                    dwRep.SetItemString(nRow, "sex", InfoSouRow["sex_chr"].ToString());
                    // The je7day column is only filled in the VersionNanFang variant; elsewhere it
                    // is left at its default.
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.VersionNanFang))
                    {
                        dwRep.SetItemDecimal(nRow, "je7day", decIllness);//7日费用
                    }
                }
                dwRep.SetRedrawOn();
                dwRep.Refresh();
            }
        }
        //重载预出院病人明细统计
        public void m_mthRptOutNoChargeHy(string BeginDate, string EndDate, System.Collections.ArrayList DeptIDArr, Transaction pbTrans, Sybase.DataWindow.DataWindowControl dwRep)
        {
            string strSql;
            string strSql2;
            // The {0} marker is where string.Format later inserts the department filter. The query
            // must contain no other braces or Format will throw. Both dates must match the
            // 'yyyy-mm-dd hh24:mi:ss' mask given to to_date. The paymoney subquery sums only
            // prepayments with paytype_int 1. Charges are summed per patient and per report group.
            strSql = @"select a.registerid_chr,
       a.inpatientid_chr,
       b.lastname_vchr as patname,
       f.paytypename_vchr,
       d.deptname_vchr,
       e.lastname_vchr as doctname,
       a.inpatient_dat as indate,
       c.outhjalriria_dat as outdate,
       g.bed_no,
       b.sex_chr,
       to_char(trunc(months_between(sysdate, b.birth_dat) / 12)) as age,
       c.diagnose_vchr,
       i.groupid_chr,
       i.groupname_chr,
       sum(h.totalmoney_dec) as totalmoney,
       (select sum(j.money_dec)
          from t_opr_bih_prepay j
         where j.registerid_chr = a.registerid_chr
           and j.paytype_int = 1
         group by j.registerid_chr) as paymoney
  from t_opr_bih_register       a,
       t_opr_bih_registerdetail b,
       t_opr_bih_leave          c,
       t_bse_deptdesc           d,
       t_bse_employee           e,
       t_bse_patientpaytype     f,
       t_bse_bed                g,
       t_opr_bih_patientcharge  h,
       (select b.groupid_chr, b.groupname_chr, c.typeid_chr
          from t_aid_rpt_def a, t_aid_rpt_gop_def b, t_aid_rpt_gop_rla c
         where a.rptid_chr = b.rptid_chr
           and b.rptid_chr = c.rptid_chr
           and b.groupid_chr = c.groupid_chr(+)
           and a.rptid_chr = '1304') i
 where a.registerid_chr = b.registerid_chr
   and b.registerid_chr = c.registerid_chr
   and c.registerid_chr = h.registerid_chr
   and a.areaid_chr = d.deptid_chr(+)
   and a.casedoctor_chr = e.empid_chr(+)
   and a.paytypeid_chr = f.paytypeid_chr(+)
   and a.bedid_chr = g.bedid_chr(+)
   and h.invcateid_chr = i.typeid_chr
   and h.status_int = 1
   and h.pstatus_int = 1
   and a.status_int = 1
   and a.pstatus_int = 2
   and a.relateregisterid_chr is null
   {0}
   and c.status_int = 1
   and c.outhjalriria_dat between
       to_date('" + EscapeSqlLiteral(BeginDate) + "', 'yyyy-mm-dd hh24:mi:ss') and to_date('" + EscapeSqlLiteral(EndDate) + @"',
                                                                        'yyyy-mm-dd hh24:mi:ss')
 group by a.registerid_chr,
          a.inpatientid_chr,
          b.lastname_vchr,
          f.paytypename_vchr,
          d.deptname_vchr,
          e.lastname_vchr,
          a.inpatient_dat,
          c.outhjalriria_dat,
          g.bed_no,
          b.sex_chr,
          i.groupid_chr,
          i.groupname_chr,
          c.diagnose_vchr,
          b.birth_dat";
            strSql2 = "";
            string sProcName = "预出院未结算病人统计报表";
            // A null or empty department list leaves strSql2 empty, so {0} becomes nothing and
            // every department is included.
            if (DeptIDArr != null)
            {
                if (DeptIDArr.Count > 0)
                {
                    string sQuery = "";
                    // Each id adds two OR terms, one matching the department and one matching the
                    // area of the registration.
                    for (int k = 0; k < DeptIDArr.Count; k++)
                    {
                        sQuery = sQuery + "a.deptid_chr = '" + EscapeSqlLiteral(DeptIDArr[k].ToString()) + "' or ";
                        sQuery = sQuery + "a.areaid_chr = '" + EscapeSqlLiteral(DeptIDArr[k].ToString()) + "' or ";
                    }
                    sQuery = sQuery.Trim();
                    // After Trim the text ends in "or", which Substring removes. For ["A"] this
                    // gives " and (a.deptid_chr = 'A' or a.areaid_chr = 'A' )".
                    strSql2 = strSql2 + " and (" + sQuery.Substring(0, sQuery.Length - 2) + ")";
                }
            }
            strSql = string.Format(strSql, strSql2);
            // The SQL is logged after the filter is substituted, so the log shows the exact text
            // that is retrieved.
            clsBIHPublic.WriteSQLLog(sProcName, strSql);
            dwRep.Modify("t_title.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "出院未结算的病人明细统计报表'");
            dwRep.Modify("t_date.text = '出院时间为：" + BeginDate.ToString() + "至" + EndDate.ToString() + "'");
            // The transaction must be set before SetSqlSelect and Retrieve, because the DataWindow
            // runs the query through it.
            dwRep.SetTransaction(pbTrans);
            dwRep.SetSqlSelect(strSql);
            dwRep.Retrieve();
            // CalculateGroups recomputes group breaks and totals once the rows are retrieved.
            dwRep.CalculateGroups();
            dwRep.Refresh();
            dwRep.SetRedrawOn();
            dwRep.Refresh();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside an Oracle string literal; for
        /// example a'b becomes a''b. A null input is returned as null.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion 重写父类函数
    }
}
