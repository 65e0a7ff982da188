/*
 * Serves report and lookup queries over charges, patients and employee fees. Each public method
 * checks the caller's privilege first and returns -1 if that fails. It then binds parameters into
 * Oracle-style SQL through clsHRPTableService and reshapes the DataTable that comes back. Results
 * are limited to one hjalriria id, which is bound once for each table that carries it. Exceptions
 * are logged, not rethrown, so out values can be null or only partly filled even when the returned
 * code is positive. The report-id overload of m_lngGetThisHjalririaMedFee relies on
 * m_lstSplitInValues for its pay type values, and it builds the same column names that the other
 * overload selects from the confirmation table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using clsBrithdayToAge = jalmeDor.Lis.ValueObject.clsBrithdayToAge;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    /// <summary>
    /// 住院科室收费员统计
    /// </summary>
	public partial class clsStatCollectionsSvc:jalmeDor.Base.MiddleTier.clsMiddleTierBase
	{
        #region 查询就诊人员费用

        /// <summary>
        /// Sums total, sbsum_mny and acctsum_mny amounts of received charges whose pay type appears
        /// in system parameter 0040, over whole days from strBeginDate to strEndDate, and adds a
        /// zfs visit count. dtResult stays null when the parameter row is missing, its list is
        /// empty, or the sum query fails; the return value is then the last service result.
        /// </summary>
        [AutoComplete]
        public long m_lngFindEmployeeTreatFeeData(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out DataTable dtResult, string p_strHjalririaID)
        {
            Int64 lngRes = 0;
            dtResult = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngFindEmployeeTreatFeeData");

            if (lngRes < 0)
            {
                return -1;
            }

            //获取医保支付方式参数
            string strTypeSql = @"select parmvalue_vchr
                              from t_bse_sysparm
                             where status_int = 1 
                               and parmcode_chr = ? and hjalririaid_chr=?";


            // Exceptions raised inside are logged and not rethrown, so under AutoComplete the COM+
            // context completes as it would for a normal return.
            try
            {
                clsHRPTableService objHT = new clsHRPTableService();

                IDataParameter[] objsParams = null;
                DataTable dtTemp = null;
                // Two placeholders, bound in the order they appear in strTypeSql: the parameter
                // code, then the hjalriria id.
                objHT.CreateDatabaseParameter(2, out objsParams);
                objsParams[0].Value = "0040";
                objsParams[1].Value = p_strHjalririaID;
                lngRes = objHT.lngGetDataTableWithParameters(strTypeSql, out dtTemp, objsParams);
                // Nothing further runs unless the parameter query succeeds, so a failed lookup
                // leaves dtResult null.
                if (lngRes > 0 && dtTemp != null)
                {
                    ArrayList arrPayTypelist = new ArrayList();
                    if (dtTemp.Rows.Count > 0)
                    {
                        // Only the first parameter row is read; its text is split on ';' by
                        // m_ArrGettoken into the pay type ids.
                        arrPayTypelist = m_ArrGettoken(dtTemp.Rows[0]["parmvalue_vchr"].ToString(), ";", p_strHjalririaID);
                    }

                    // With no ids there would be nothing for the IN list, so both fee queries are
                    // skipped.
                    if (arrPayTypelist.Count > 0)
                    {
                        string strPayType = string.Empty;
                        // Each id is quoted and followed by a comma and space, so ids 01 and 02
                        // first build '01', '02', with a trailing comma and space that the
                        // Substring below cuts off.
                        for (int i = 0; i < arrPayTypelist.Count; i++)
                        {
                            strPayType += "'" + arrPayTypelist[i].ToString() + "', ";
                        }
                        strPayType = strPayType.Substring(0, strPayType.Length - 2);

                        // Without GROUP BY the sums always come back as exactly one row, with
                        // nulls when no charge matches. The (+) on b.hjalririaid_chr keeps that
                        // condition inside the outer join, so charges with no matching employee
                        // are still summed.
                        string strFindInfo = @"select sum(a.totalsum_mny) as totalsum,
                                          sum(a.sbsum_mny) as sbsum,
                                          sum(a.acctsum_mny) as acct2
                                     from t_opr_charge a, t_bse_employee b
                                    where a.recemp_chr = b.empid_chr(+)
                                      and a.status_int = 1
                                      and a.recflag_int = 1
                                      and a.paytypeid_chr in ("
                                  + strPayType +
                                  @")
                                      and a.recdate_dat between
                                          to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                          to_date(?, 'yyyy-mm-dd hh24:mi:ss')
  and a.hjalririaid_chr=? and b.hjalririaid_chr(+)=?";

                        objHT = new clsHRPTableService();
                        objsParams = null;
                        dtTemp = null;
                        objHT.CreateDatabaseParameter(4, out objsParams);
                        // Appending 00:00:00 and 23:59:59 to yyyy-mm-dd dates makes the between
                        // range cover both end days in full; the dates must already be in that
                        // form for to_date to parse them.
                        objsParams[0].Value = strBeginDate + " 00:00:00";
                        objsParams[1].Value = strEndDate + " 23:59:59";
                        objsParams[2].Value = p_strHjalririaID;
                        objsParams[3].Value = p_strHjalririaID;
                        lngRes = objHT.lngGetDataTableWithParameters(strFindInfo, out dtTemp, objsParams);
                        if (lngRes > 0)
                        {
                            // dtResult takes a copy of the single sum row, and an untyped zfs
                            // column is added to it to hold the visit count.
                            dtResult = new DataTable();
                            dtResult = dtTemp.Copy();
                            dtResult.Columns.Add("zfs");

                            // Counts distinct combinations of patient, doctor and calendar day
                            // (trunc drops the time) among the same charges. One patient seen by
                            // two doctors on one day, or by one doctor on two days, therefore
                            // counts twice.
                            strFindInfo = @"select count(bb.patientid_chr) as zfs
                                         from (select a.patientid_chr
                                                 from t_opr_charge a
                                                where a.status_int = 1
                                                  and a.recflag_int = 1
                                                  and a.paytypeid_chr in ("
                                      + strPayType +
                                      @")
                                                  and a.recdate_dat between
                                                      to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                      to_date(?, 'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr=? 
                                                group by a.patientid_chr, a.doctorid_chr, trunc(a.recdate_dat)) bb";

                            objHT = new clsHRPTableService();
                            objsParams = null;
                            dtTemp = null;
                            objHT.CreateDatabaseParameter(3, out objsParams);
                            objsParams[0].Value = strBeginDate + " 00:00:00";
                            objsParams[1].Value = strEndDate + " 23:59:59";
                            objsParams[2].Value = p_strHjalririaID;
                            lngRes = objHT.lngGetDataTableWithParameters(strFindInfo, out dtTemp, objsParams);
                            if (lngRes > 0)
                            {
                                // Count with no GROUP BY in the outer query yields one row, so
                                // Rows[0] exists when the query succeeds. If it fails, zfs stays
                                // empty and the non-positive result is returned along with the
                                // sums.
                                dtResult.Rows[0]["zfs"] = dtTemp.Rows[0]["zfs"];
                            }
                            // Marks the filled zfs value as unchanged so the returned table
                            // carries no pending row edits.
                            dtResult.AcceptChanges();
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                // The caller gets lngRes as it stood before the exception, which may already be
                // positive, so dtResult must be checked for null as well.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 依据就诊卡反查姓名本主要应用在查询员工收费信息,依据员工的就诊卡反查姓名

        /// <summary>
        /// Finds the patient holding card strCardNO (card status above zero) and returns that
        /// patient's trimmed last name. strPatientName stays empty when no card matches; with
        /// several matches the first row returned is used.
        /// </summary>
        [AutoComplete]
        public long m_lngFindPatientByNO(IPrincipal p_objPrincipal, string strCardNO, out string strPatientName, string p_strHjalririaID)
        {
            Int64 lngRes = 0;
            strPatientName = string.Empty;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngFindPatientByNO");

            if (lngRes < 0)
            {
                return -1;
            }

            // The hjalriria id is bound twice, once for the card table and once for the patient
            // table, so the three parameters below must follow this placeholder order.
            string strSql = @"select b.patientid_chr, b.lastname_vchr, b.sex_chr
  from t_bse_patient b, t_bse_patientcard a
 where a.STATUS_INT > 0
   and a.patientid_chr = b.patientid_chr
   and a.patientcardid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=?";

            try
            {
                clsHRPTableService objHT = new clsHRPTableService();
                DataTable dtbTemp;
                IDataParameter[] objsParams = null;
                objHT.CreateDatabaseParameter(3, out objsParams);
                objsParams[0].Value = strCardNO;
                objsParams[1].Value = p_strHjalririaID;
                objsParams[2].Value = p_strHjalririaID;
                lngRes = objHT.lngGetDataTableWithParameters(strSql, out dtbTemp, objsParams);

                if (lngRes > 0 && dtbTemp != null)
                {
                    if (dtbTemp.Rows.Count > 0)
                    {
                        strPatientName = dtbTemp.Rows[0]["lastname_vchr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 依据发票号反查卡号，姓名，收费号

        /// <summary>
        /// Resolves an invoice number to its charge number, patient name and card id through the
        /// invoice-to-charge table, keeping only charges with type_int 1 and status_int 1. Only the
        /// first row is read, and all three outputs stay empty when nothing matches.
        /// </summary>
        [AutoComplete]
        public long m_lngFindChargeNobyInvoNo(IPrincipal p_objPrincipal, string strInvoiNo, out string strCardNo, out string strPatientName, out string strChargeNO, string p_strHjalririaID)
        {
            Int64 lngRes = 0;
            strCardNo = string.Empty;

            strPatientName = string.Empty;
            strChargeNO = string.Empty;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngFindChargeNobyInvoNo");

            if (lngRes < 0)
            {
                return -1;
            }

            // There are five placeholders: the invoice number, then the hjalriria id for tables a,
            // b, c and d in that order, which is how the parameters are filled below.
            string strSql = @"select b.chargeno_chr, c.lastname_vchr, d.patientcardid_chr
  from t_opr_chargedefinv a,
       t_opr_charge       b,
       t_bse_patient      c,
       t_bse_patientcard  d
 where d.status_int > 0
   and c.patientid_chr = d.patientid_chr(+)
   and b.patientid_chr = c.patientid_chr(+)
   and b.type_int = 1
   and b.status_int = 1
   and a.CHARGENO_CHR = b.chargeno_chr
   and a.invoiceno_vchr = ?
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr(+)=? and d.hjalririaid_chr(+)=?";
            try
            {
                clsHRPTableService objHT = new clsHRPTableService();
                DataTable dtbTemp;
                IDataParameter[] objsParams = null;
                objHT.CreateDatabaseParameter(5, out objsParams);
                objsParams[0].Value = strInvoiNo;
                objsParams[1].Value = p_strHjalririaID;
                objsParams[2].Value = p_strHjalririaID;
                objsParams[3].Value = p_strHjalririaID;
                objsParams[4].Value = p_strHjalririaID;
                lngRes = objHT.lngGetDataTableWithParameters(strSql, out dtbTemp, objsParams);

                if (lngRes > 0 && dtbTemp != null)
                {
                    if (dtbTemp.Rows.Count > 0)
                    {
                        strCardNo = dtbTemp.Rows[0]["patientcardid_chr"].ToString().Trim();
                        strPatientName = dtbTemp.Rows[0]["lastname_vchr"].ToString().Trim();
                        strChargeNO = dtbTemp.Rows[0]["chargeno_chr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 获取本院方报表
        /// <summary>
        /// 获取本院方报表
        /// </summary>
        [AutoComplete]
        public long m_lngGetThisHjalririaMedFee(IPrincipal p_objPrincipal, string strDateBegin, string strDateEnd, string strReportID, string strPaytypeID, out DataTable dtbResult, string strEmployeeName, string p_strEmpNO,ref List<string> p_lstChargeNO, string p_strHjalririaID)
        {
            // Builds a per-charge fee sheet for employees who are also patients. A first query
            // finds patients whose card id is the zero-padded employee number, a second pulls
            // charge fee lines mapped to the groups of report strReportID, and the lines are
            // folded into one row per charge number. Returns -2 when a specific employee number
            // finds no patient. Each charge on the sheet is appended to p_lstChargeNO, which the
            // caller must create and which is not cleared first.
            Int64 lngRes = 0;
            dtbResult = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetThisHjalririaMedFee");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                List<String> alParam = new List<String>();

                // strPaytypeID may hold quoted ids such as '01','02'. They become separate bound
                // values with one ? each, joined by a comma and space, so two ids give ?, ?.
                List<string> lstPayType = m_lstSplitInValues(strPaytypeID);
                string strPayTypeParams = string.Empty;
                for (int i = 0; i < lstPayType.Count; i++)
                {
                    strPayTypeParams += (i == 0 ? "?" : ", ?");
                }

                // Joins each received charge (type 1 or 3, status 1, confirmtype not 1) to its
                // recipe fee lines and maps each line's item category to a report group through
                // t_aid_rpt_gop_rla. One charge therefore yields one row per fee line. The pay
                // type filter applies to the patient's pay type, not the charge's.
                string strGetDetailSql = "select a.chargeno_chr, a.patientid_chr, d.tolfee_mny, b.lastname_vchr,\r\n" +
                   "               b.birth_dat, c.patientcardid_chr, h.groupid_chr,\r\n" +
                   "               h.groupname_chr\r\n" +
                   "          from t_opr_charge a,\r\n" +
                   "               t_opr_outpatientrecipesumde d,\r\n" +
                   "               t_bse_patient b,\r\n" +
                   "               t_bse_patientcard c,\r\n" +
                   "               t_aid_rpt_gop_rla g,\r\n" +
                   "               t_aid_rpt_gop_def h\r\n" +
                   "         where a.patientid_chr = c.patientid_chr\r\n" +
                   "           and a.patientid_chr = b.patientid_chr\r\n" +
                   "           and g.typeid_chr = d.itemcatid_chr\r\n" +
                   "           and g.groupid_chr = h.groupid_chr\r\n" +
                   "           and g.rptid_chr = h.rptid_chr\r\n" +
                   "           and h.rptid_chr = ?\r\n" +
                   "           and a.chargeno_chr = d.chargeno_chr\r\n" +
                   "           and a.status_int = 1 \r\n" +
                   "           and a.confirmtype_int <> 1 \r\n" +
                   "           and (a.type_int = 1 or a.type_int = 3)\r\n" +
                   "           and b.paytypeid_chr in (" + strPayTypeParams + ")\r\n" +
                   "           and a.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                   "                                 and to_date (?, 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                   "           and a.recflag_int = 1\r\n" +
                   " and a.hjalririaid_chr=? and d.hjalririaid_chr=? and b.hjalririaid_chr=?" +
                   "\r\n and c.hjalririaid_chr=? and g.hjalririaid_chr=? and h.hjalririaid_chr=?";

                // Links employees to patients: the card id must equal empno_chr left-padded to ten
                // characters with '0', so employee 123 matches card 0000000123. Only open
                // department assignments (end_dat null) are joined, so one employee can still
                // return several rows, one per current department; default_dept_int chooses among
                // them below.
                string strGetPatientSql = "select t1.patientid_chr, t3.empno_chr, t4.deptname_vchr, t5.default_dept_int\r\n" +
                   "          from t_bse_patient t1,\r\n" +
                   "               t_bse_patientcard t2,\r\n" +
                   "               t_bse_employee t3,\r\n" +
                   "               t_bse_deptdesc t4,\r\n" +
                   "               t_bse_deptemp t5\r\n" +
                   "         where t4.deptid_chr(+) = t5.deptid_chr\r\n" +
                   "           and t3.empid_chr = t5.empid_chr\r\n" +
                   "           and t5.end_dat is null\r\n" +
                   "           and t2.patientcardid_chr = lpad(t3.empno_chr, 10, '0')\r\n" +
                   "           and t1.patientid_chr = t2.patientid_chr\r\n" +
                   "           and t1.paytypeid_chr in (" + strPayTypeParams + ")\r\n" +
                   " and t1.hjalririaid_chr=? and t2.hjalririaid_chr=? and t3.hjalririaid_chr=?" +
                   "\r\n and t4.hjalririaid_chr(+)=? and t5.hjalririaid_chr=?";
                // Bind order must follow the placeholder order in strGetPatientSql: the pay types,
                // then five hjalriria ids, then the optional employee number appended at the end.
                alParam.AddRange(lstPayType);
                for (int i = 0; i < 5; i++)
                {
                    alParam.Add(p_strHjalririaID);
                }


                // An empty or % employee number adds no employee filter, so the table covers every
                // employee-patient with the listed pay types.
                if (p_strEmpNO != "" && p_strEmpNO != "%")
                {
                    strGetPatientSql = strGetPatientSql + " and t3.empno_chr = ?";
                    alParam.Add(p_strEmpNO);
                }


                //获取相关病人信息
                clsHRPTableService objHT = new clsHRPTableService();
                IDataParameter[] objsParams = null;
                DataTable dtTemp = null;
                // The parameter array is sized from alParam, so every placeholder added to the SQL
                // text needs a matching entry in the list.
                objHT.CreateDatabaseParameter(alParam.Count, out objsParams);
                for (int i = 0; i < alParam.Count; i++)
                {
                    objsParams[i].Value = alParam[i];
                }
                lngRes = objHT.lngGetDataTableWithParameters(strGetPatientSql, out dtTemp, objsParams);

                #region 查询病人信息
                String strPatientID = string.Empty;
                string strDeptName = String.Empty;
                if (lngRes > 0 && dtTemp != null)
                {
                    // Prefers the employee's default department row. The % characters are removed
                    // from p_strEmpNO first, so a value of % turns into a filter on an empty
                    // empno_chr.
                    DataRow[] drTemp = dtTemp.Select("empno_chr = '" + p_strEmpNO.Replace("%", "") + "' and default_dept_int = 1");
                    if (drTemp.Length > 0)
                    {
                        strPatientID = drTemp[0]["patientid_chr"].ToString();
                        strDeptName = drTemp[0]["deptname_vchr"].ToString();
                    }
                    else
                    {
                        // With no row flagged as default, any current department of the employee
                        // is taken, using the first row Select returns.
                        drTemp = dtTemp.Select("empno_chr = '" + p_strEmpNO.Replace("%", "") + "'");
                        if (drTemp.Length > 0)
                        {
                            strPatientID = drTemp[0]["patientid_chr"].ToString();
                            strDeptName = drTemp[0]["deptname_vchr"].ToString();
                        }
                    }
                }
                #endregion

                // The list is rebuilt for the detail query in its own placeholder order: report
                // id, pay types, begin, end, six hjalriria ids, then the optional patient id.
                alParam = new List<string>();
                alParam.Add(strReportID);
                alParam.AddRange(lstPayType);
                alParam.Add(strDateBegin + " 00:00:00");
                alParam.Add(strDateEnd + " 23:59:59");
                for (int i = 0; i < 6; i++)
                {
                    alParam.Add(p_strHjalririaID);
                }
                // When no patient was found, a named employee ends the method with -2 and no
                // detail query. A blank or % employee number instead runs the detail query across
                // every matching patient.
                if (strPatientID == "")
                {
                    if (p_strEmpNO != "" && p_strEmpNO != "%")
                    {
                        return -2;
                    }
                }
                else
                {

                    // Narrows the details to the employee's patient; its value goes last, after
                    // the six hjalriria ids, matching where this placeholder lands in the text.
                    strGetDetailSql = strGetDetailSql + " and b.patientid_chr = ?";
                    alParam.Add(strPatientID);
                }
                // The same service object runs the second query and is disposed once after it.
                objsParams = null;
                objHT.CreateDatabaseParameter(alParam.Count, out objsParams);
                for (int i = 0; i < alParam.Count; i++)
                {
                    objsParams[i].Value = alParam[i];
                }
                lngRes = objHT.lngGetDataTableWithParameters(strGetDetailSql, out dtbResult, objsParams);
                objHT.Dispose();
                if (lngRes > 0 && dtbResult != null)
                {
                    // Sorting by card id before folding puts the sheet in card order, because rows
                    // are added in the order each charge number is first met.
                    DataView dv = new DataView(dtbResult);
                    dv.Sort = "patientcardid_chr asc";
                    dtbResult = dv.ToTable();

                    // These column names match the aliases that the other
                    // m_lngGetThisHjalririaMedFee overload selects from
                    // t_opr_hjalririaempconfirmrec; colyf, coljc and colzs are typed decimal.
                    DataTable dt = new DataTable();
                    dt.Columns.Add("colck");
                    dt.Columns.Add("colxm");
                    dt.Columns.Add("colnl");
                    dt.Columns.Add("colks");
                    dt.Columns.Add("colgh");
                    dt.Columns.Add("colyf", typeof(decimal));
                    dt.Columns.Add("coljc", typeof(decimal));
                    dt.Columns.Add("colzs", typeof(decimal));
                    dt.Columns.Add("colsh");
                    dt.Columns.Add("seqid_chr");

                    if (dtbResult.Rows.Count > 0)
                    {
                        DataRow drTemp = null;
                        DataRow drNew = null;
                        DataRow[] drs = null;
                        // htTemp holds charge numbers that already have a row. Later fee lines of
                        // the same charge are skipped, since their amounts are already counted by
                        // Compute over the whole table.
                        Hashtable htTemp = new Hashtable();
                        decimal decMedFee = 0;
                        clsBrithdayToAge CBTA = new clsBrithdayToAge();
                        for (int j = 0; j < dtbResult.Rows.Count; j++)
                        {
                            drTemp = dtbResult.Rows[j];
                            if (htTemp.ContainsKey(drTemp["chargeno_chr"].ToString()) == false)
                            {
                                drNew = dt.NewRow();
                                htTemp.Add(drTemp["chargeno_chr"].ToString(), drTemp["chargeno_chr"].ToString());
                                drNew["colck"] = "F";
                                drNew["colxm"] = drTemp["lastname_vchr"].ToString().Trim();
                                drNew["colnl"] = CBTA.m_strGetAge(drTemp["birth_dat"]);
                                // When the employee lookup gave no department, as in the
                                // unfiltered case, the department is looked up per patient in the
                                // patient table, again preferring the default department.
                                if (string.IsNullOrEmpty(strDeptName))
                                {
                                    drs = dtTemp.Select("patientid_chr = '" + drTemp["patientid_chr"].ToString() + "' and default_dept_int = 1");
                                    if (drs.Length > 0)
                                    {
                                        drNew["colks"] = drs[0]["deptname_vchr"].ToString().Trim();
                                    }
                                    else
                                    {
                                        drs = dtTemp.Select("patientid_chr = '" + drTemp["patientid_chr"].ToString() + "'");
                                        if (drs.Length > 0)
                                        {
                                            drNew["colks"] = drs[0]["deptname_vchr"].ToString().Trim();
                                        }
                                    }
                                }
                                else
                                {
                                    drNew["colks"] = strDeptName;
                                }
                                drNew["colgh"] = drTemp["patientcardid_chr"].ToString().Trim();
                                // Sums every fee line of this charge in report group 0001 for
                                // colyf and in group 0002 for coljc; lines in other groups count
                                // toward neither, nor toward colzs. Lines of 10 and 5 in 0001 and
                                // 3 in 0002 give colyf 15, coljc 3 and colzs 18.
                                decMedFee = clsCommon.ConvertObjToDecimal(dtbResult.Compute("sum(tolfee_mny)", "chargeno_chr = '" + drTemp["chargeno_chr"].ToString() + "' and groupid_chr = '0001'"));
                                drNew["colyf"] = decMedFee;
                                drNew["coljc"] = clsCommon.ConvertObjToDecimal(dtbResult.Compute("sum(tolfee_mny)", "chargeno_chr = '" + drTemp["chargeno_chr"].ToString() + "' and groupid_chr = '0002'"));
                                drNew["colzs"] = clsCommon.ConvertObjToDecimal(drNew["colyf"]) + clsCommon.ConvertObjToDecimal(drNew["coljc"]);
                                // Every row gets the employee name passed in, whichever patient
                                // the charge belongs to.
                                drNew["colsh"] = strEmployeeName;
                                drNew["seqid_chr"] = "";
                                dt.Rows.Add(drNew);

                                // One entry is added per new row, so the entries added here follow
                                // the sheet's row order after anything the list already held.
                                p_lstChargeNO.Add(drTemp["chargeno_chr"].ToString());
                            }
                        }
                    }
                    dt.AcceptChanges();
                    // The folded sheet replaces the raw detail table. When the detail query fails,
                    // dtbResult is whatever the service returned.
                    dtbResult = dt;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        /// <summary>
        /// Splits a comma-separated string into trimmed values. One pair of surrounding single
        /// quotes is stripped and doubled quotes inside are undone, so "'01', 'A''B', 03" gives 01,
        /// A'B and 03. Null gives an empty list, but an empty string gives one empty value. A
        /// quoted value that contains a comma is split at that comma.
        /// </summary>
        private static List<string> m_lstSplitInValues(string p_strValues)
        {
            List<string> lstValues = new List<string>();
            if (p_strValues == null)
            {
                return lstValues;
            }
            foreach (string strItem in p_strValues.Split(','))
            {
                string strValue = strItem.Trim();
                if (strValue.Length >= 2 && strValue.StartsWith("'") && strValue.EndsWith("'"))
                {
                    strValue = strValue.Substring(1, strValue.Length - 2).Replace("''", "'");
                }
                lstValues.Add(strValue);
            }
            return lstValues;
        }

        #region 获取医院方报表

        /// <summary>
        /// Reads confirmation rows for employees from t_opr_hjalririaempconfirmrec by confirm date,
        /// aliased to the fee sheet's column names, and sorts them by colgh. p_strEmpNO is matched
        /// with LIKE, so % returns every employee and a number without wildcards matches only equal
        /// values.
        /// </summary>
        [AutoComplete]
        public long m_lngGetThisHjalririaMedFee(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, string p_strEmpNO, out DataTable p_dtResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtResult = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetThisHjalririaMedFee");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {

                // colzs is added up in SQL; if either medsum_dec or othsum_dec is null, the sum is
                // null too.
                string strSql = @"select t.ispay_int as colck, t.empname_vchr as colxm,
                                   t.age_vchr as colnl,
                                   t.deptname_vchr as colks,
                                   t.empno_vchr as colgh,
                                   t.medsum_dec as colyf,
                                   t.othsum_dec as coljc,
                                   t.medsum_dec + t.othsum_dec as colzs,
                                   t.confirmempname_vchr as colsh,
                                   t.seqid_chr
                              from t_opr_hjalririaempconfirmrec t
                             where (t.confirmdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                               and t.empno_vchr like ? and t.hjalririaid_chr=? ";

                clsHRPTableService objHT = new clsHRPTableService();
                IDataParameter[] objsParams = null;
                objHT.CreateDatabaseParameter(4, out objsParams);
                objsParams[0].Value = p_strBeginDate + " 00:00:00";
                objsParams[1].Value = p_strEndDate + " 23:59:59";
                objsParams[2].Value = p_strEmpNO;
                objsParams[3].Value = p_strHjalririaID;
                lngRes = objHT.lngGetDataTableWithParameters(strSql, out p_dtResult, objsParams);
                objHT.Dispose();
                if (lngRes > 0 && p_dtResult != null)
                {
                    DataView dv = new DataView(p_dtResult);
                    dv.Sort = "colgh asc";
                    p_dtResult = dv.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 获取门诊收费操作员列表

        /// <summary>
        /// Lists distinct active employees who appear as operator on charges of the hjalriria, adds
        /// a catch-all 0000 row for selection lists, and sorts the result by employee number.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeEmpList(IPrincipal p_objPrincipal, out DataTable p_dtbChargeEmp, string p_strHjalririaID)
        {
            Int64 lngRes = 0;
            p_dtbChargeEmp = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetChargeEmpList");
            if (lngRes < 0)
            {
                return -1;
            }
            // The column order here fixes the ItemArray order of the added row below: empno, name,
            // pycode, operator id.
            string strSql = "select distinct b.empno_chr, b.lastname_vchr, b.pycode_chr, a.OPEREMP_CHR\r\n" +
                "  from t_opr_charge a, t_bse_employee b\r\n" +
                 " where a.operemp_chr = b.empid_chr\r\n" +
                 "   and b.status_int = 1 and a.hjalririaid_chr=? and b.hjalririaid_chr=? ";
            try
            {
                clsHRPTableService objHT = new clsHRPTableService();
                IDataParameter[] objsParams = null;
                objHT.CreateDatabaseParameter(2, out objsParams);
                objsParams[0].Value = p_strHjalririaID;
                objsParams[1].Value = p_strHjalririaID;
                lngRes = objHT.lngGetDataTableWithParameters(strSql, out p_dtbChargeEmp, objsParams);
                objHT.Dispose();
                if (lngRes > 0 && p_dtbChargeEmp != null)
                {
                    // The 0000 row ends up where the string sort on empno_chr places it, not at
                    // the InsertAt position.
                    DataRow drNew = p_dtbChargeEmp.NewRow();
                    drNew.ItemArray = new object[] { "0000", "全部", "QB", "" };
                    p_dtbChargeEmp.Rows.InsertAt(drNew, 0);
                    p_dtbChargeEmp.AcceptChanges();
                    // ToTable on the sorted DefaultView builds a new table, so the out parameter
                    // is replaced by a sorted copy.
                    DataView dv = p_dtbChargeEmp.DefaultView;
                    dv.Sort = "empno_chr asc";
                    p_dtbChargeEmp = dv.ToTable();
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 获取医保支付方式

        /// <summary>
        /// Returns the id and name of each requested pay type in the hjalriria, plus a 0000
        /// catch-all row, sorted by id. A null or empty id array returns -1 with an empty table
        /// before any query, the same code as a failed privilege check.
        /// </summary>
        [AutoComplete]
        public long m_lngGetGovPayTypelist(IPrincipal p_objPrincipal, string[] p_strPatientTypeList, out DataTable dtbTypeList, string p_strHjalririaID)
        {
            Int64 lngRes = 0;
            dtbTypeList = null;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetGovPayTypelist");
            if (lngRes < 0)
            {
                return -1;
            }

            string strSql = @"select a.paytypeid_chr, a.paytypename_vchr
  from t_bse_patientpaytype a
 where a.paytypeid_chr in ({0}) and a.hjalririaid_chr=? ";
            if (p_strPatientTypeList == null || p_strPatientTypeList.Length == 0)
            {
                dtbTypeList = new DataTable();
                return -1;
            }
            try
            {
                string strType = string.Empty;
                // One "?" per type, with the hjalriria id bound last: three types give "?, ?, ?"
                // and four parameters.
                for (int i = 0; i < p_strPatientTypeList.Length; i++)
                {
                    strType += "?, ";
                }
                strType = strType.Substring(0, strType.Length - 2);
                // string.Format fills only {0}; the ? placeholders it inserts are left for
                // binding.
                strSql = string.Format(strSql, strType);
                clsHRPTableService objHT = new clsHRPTableService();
                IDataParameter[] objsParams = null;
                objHT.CreateDatabaseParameter(p_strPatientTypeList.Length + 1, out objsParams);
                for (int i = 0; i < p_strPatientTypeList.Length; i++)
                {
                    objsParams[i].Value = p_strPatientTypeList[i];
                }
                // The hjalriria id takes the last slot because its placeholder follows the IN
                // list.
                objsParams[p_strPatientTypeList.Length].Value = p_strHjalririaID;
                lngRes = objHT.lngGetDataTableWithParameters(strSql, out dtbTypeList, objsParams);
                objHT.Dispose();
                if (lngRes > 0 && dtbTypeList != null)
                {
                    // ItemArray fills paytypeid_chr and paytypename_vchr in select order; the sort
                    // that follows decides where the 0000 row ends up.
                    DataRow drNew = dtbTypeList.NewRow();
                    drNew.ItemArray = new object[] { "0000", "全部" };
                    dtbTypeList.Rows.InsertAt(drNew, 0);
                    dtbTypeList.AcceptChanges();
                    DataView dv = dtbTypeList.DefaultView;
                    dv.Sort = "paytypeid_chr asc";
                    dtbTypeList = dv.ToTable();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            return lngRes;
        }
        #endregion
    }
}
