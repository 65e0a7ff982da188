/*
 * Two read-only queries on a partial middle-tier class return outpatient registration rows from
 * Oracle. Each row is joined to pay type, register type, waiting list, patient, department and
 * employee lookups. Both methods first run the inherited call-privilege check, then build SQL with
 * positional "?" placeholders, bind values through clsHRPTableService and fill the out DataTable.
 * The card-number query first reads a system parameter and a dictionary to build its pay-type
 * decode list. The date-range query picks its column variant from the hjalriria enum, and Scope
 * decides whether it filters by employee. Errors are logged rather than thrown, and the service is
 * disposed in finally.
 */
namespace jalmeDor.Opd.Register.Svc
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.HRPService;
    using jalmeDor.Base.MiddleTier;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Data;
    using System.EnterpriseServices;
    using System.Security.Principal;

    public partial class clsRegister_SupportedSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Lists the registrations for one patient card number under one hjalriria id, with
        /// optional filters chosen by three integer flags. AutoComplete lets the COM+ context vote
        /// to complete when the method returns normally. Every exception below is caught and
        /// logged, so even a failed query ends with a normal return.
        /// </summary>
        [AutoComplete]
        public long m_lngQulRegByCardID(IPrincipal objPri, out DataTable dtRegister, string p_strCardID, string EmpID, string strHjalririaId, string p_strHjalririaID, int p_intIsOver, int p_intReFlag, int p_intPayFlag)
        {
            // The table is created before the privilege check, so callers get an empty, non-null
            // table even when the check fails or a query throws.
            dtRegister = new DataTable();
            // Both methods in this file pass the same class string and the same
            // "m_lngQulRegByDateNew" method name, so they are checked against one entry. A
            // negative result skips all database work and is returned as is.
            long num = base.m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngQulRegByDateNew");
            // The service is created only inside this branch, which is why its disposal in finally
            // never runs for a caller who fails the check.
            if (num >= 0L)
            {
                string strSQL = "";
                string strParmValue = string.Empty;
                // One service instance serves the parameter query, the dictionary query and the
                // register query in turn.
                clsHRPTableService service = new clsHRPTableService();
                try
                {
                    // System parameter 1106 is read per hjalriria id. Its value decides whether
                    // pay-type labels come from the dictionary or from the fixed four-entry list
                    // used further down.
                    strSQL = "select t.parmvalue_vchr from t_bse_sysparm t where t.parmcode_chr = '1106' and t.hjalririaid_chr = ?";
                    DataTable dtbResult = new DataTable();
                    IDataParameter[] sysParams = null;
                    service.CreateDatabaseParameter(1, ref sysParams);
                    // Only the first returned row is used, so duplicate parameter rows for the
                    // same hjalriria id are ignored beyond the first.
                    sysParams[0].Value = p_strHjalririaID;
                    num = service.lngGetDataTableWithParameters(strSQL, ref dtbResult, sysParams);
                    // A missing row or a value of exactly "0" skips the dictionary step and leaves
                    // strParmValue empty, which selects the fixed pay-type list.
                    if (((dtbResult != null) && (dtbResult.Rows.Count > 0)) && (dtbResult.Rows[0]["parmvalue_vchr"].ToString() != "0"))
                    {
                        // Dictionary rows with id 0 are excluded, and the ordering by dictid_chr
                        // fixes which name gets which position code in the loop below.
                        strSQL = "select t.dictname_vchr from t_aid_dict t \r\n                                 where t.dictkind_chr = ? \r\n                                   and t.hjalririaid_chr = ?\r\n                                   and t.dictid_chr <> 0  order by t.dictid_chr";
                        IDataParameter[] dictParams = null;
                        service.CreateDatabaseParameter(2, ref dictParams);
                        // The value is split on either an ASCII or a full-width semicolon, and the
                        // second piece is the dictionary kind. A value with no separator,
                        // including a database null, makes index 1 throw. The outer catch then
                        // logs it and the register query is never run.
                        dictParams[0].Value = dtbResult.Rows[0]["parmvalue_vchr"].ToString().Split(new char[] { ';', '；' })[1].ToString();
                        dictParams[1].Value = p_strHjalririaID;
                        dtbResult = new DataTable();
                        // num is overwritten by each service call, so it ends up holding the code
                        // from the last query that actually ran.
                        num = service.lngGetDataTableWithParameters(strSQL, ref dtbResult, dictParams);
                        if ((dtbResult != null) && (dtbResult.Rows.Count > 0))
                        {
                            // The decode codes are row positions 0, 1, 2 and so on, not the
                            // dictid_chr values. The paytype_int column is therefore matched
                            // against the dictionary's sort order.
                            for (int i = 0; i < dtbResult.Rows.Count; i++)
                            {
                                DataRow row = dtbResult.Rows[i];
                                // Single quotes are doubled because this text is spliced into the
                                // SQL, not bound. For example, names A and O'B build
                                // "0,'A',1,'O''B',".
                                strParmValue = strParmValue + i.ToString() + ",'" + row[0].ToString().Replace("'", "''") + "',";
                            }
                            // Drops the trailing comma. In the example, "0,'A',1,'O''B'," becomes
                            // "0,'A',1,'O''B'", which completes decode(a.paytype_int, ...).
                            strParmValue = strParmValue.Substring(0, strParmValue.Length - 1);
                        }
                        else
                        {
                            // An empty dictionary result falls back to the fixed list, the same as
                            // parameter value "0".
                            strParmValue = "";
                        }
                    }
                    // The employee condition ends in "or 1=1", so EmpID narrows nothing here, but
                    // slots 6 and 7 still need values to keep later positions aligned.
                    // a.hjalririaid_chr is compared to both p_strHjalririaID and strHjalririaId, so
                    // rows come back only when the two ids are equal. Age is a year-only
                    // subtraction: someone born late in a year and listed early in the next shows
                    // one year more than their completed age. The fee subselects for charges 001
                    // and 002 return null when no detail row exists, and charge 003 falls back to
                    // 0 through nvl. Each scalar subselect must find at most one detail row per
                    // registration and charge id; otherwise Oracle raises an error, which is
                    // logged, and the table stays empty.
                    strSQL = "select a.registerid_chr,\r\n                       a.patientcardid_chr,\r\n                       a.invno_chr,\r\n                       a.registerno_chr,\r\n                       e.order_int,\r\n                       c.registertypename_vchr,\r\n                       d.name_vchr,\r\n                       d.sex_chr,\r\n                       to_char(sysdate, 'yyyy')-to_char(d.birth_dat, 'yyyy ')\r\n                       as age,\r\n                       b.paytypename_vchr,\r\n                       a.registerdate_dat,\r\n                       a.planperiod_chr,\r\n                       i.lastname_vchr || '[' || i.empno_chr || ']',\r\n                       f.deptid_chr,\r\n                       f.deptname_vchr,\r\n                       g.empid_chr,\r\n                       g.lastname_vchr d_lastname_vchr,\r\n                       g.technicalrank_chr,\r\n                       g.sex_chr d_sex_chr,\r\n                       g.doctoradvantage,\r\n                       decode(a.balance_dat, null, '未结账', '结帐') as pstatus,\r\n                       decode(a.flag_int, 1, '正常', 2, '预约', 3, '退号', 4, '还原') as flag,\r\n                       m.empno_chr as reempno,\r\n                       a.returndate_dat,\r\n                       a.recorddate_dat,\r\n                       decode(a.paytype_int, [paytype]) as paytype,\r\n                       a.clinicname_vchr as address_vchr,\r\n                       a.flag_int,\r\n                       a.bespeakdate_dat,\r\n                       a.datespace,       \r\n                       decode(a.flag_int, 1,to_char(a.registerdate_dat, 'yyyy-MM-dd'), 2,to_char(a.bespeakdate_dat, 'yyyy-MM-dd'),3,to_char(a.returndate_dat, 'yyyy-MM-dd'),5,to_char(a.registerdate_dat, 'yyyy-MM-dd')) as jiuzhendate, \r\n                       decode(a.flag_int, 1,decode(a.planperiod_chr,'上午',1,'下午',2),2,decode(a.datespace,'上午',1,'下午',2),5,decode(a.planperiod_chr,'上午',1,'下午',2)) as jiuzhentime,\r\n                       (select payment_mny * discount_dec\r\n                          from t_opr_patientregdetail p\r\n                         where p.registerid_chr = a.registerid_chr\r\n                              and p.hjalririaid_chr = ?\r\n                           and p.chargeid_chr = '001') as ghmoney,\r\n                       (select payment_mny * discount_dec\r\n                          from t_opr_patientregdetail p\r\n                         where p.registerid_chr = a.registerid_chr\r\n                              and p.hjalririaid_chr = ?\r\n                           and p.chargeid_chr = '002') as kbmoney,\r\n                       (select discount_dec\r\n                          from t_opr_patientregdetail p\r\n                         where p.registerid_chr = a.registerid_chr\r\n                              and p.hjalririaid_chr = ?\r\n                           and p.chargeid_chr = '001') as ghdiscount,\r\n                       (select discount_dec\r\n                          from t_opr_patientregdetail p\r\n                         where p.registerid_chr = a.registerid_chr\r\n                              and p.hjalririaid_chr = ?\r\n                           and p.chargeid_chr = '002') as kbdiscount,\r\n                       nvl((select p.payment_mny * discount_dec\r\n                             from t_opr_patientregdetail p\r\n                            where p.registerid_chr = a.registerid_chr\r\n                              and p.hjalririaid_chr = ?\r\n                              and p.chargeid_chr = '003'),\r\n                           0) as gbmoney,\r\n                       nvl((select discount_dec\r\n                             from t_opr_patientregdetail p\r\n                            where p.registerid_chr = a.registerid_chr\r\n                              and p.hjalririaid_chr = ?\r\n                              and p.chargeid_chr = '003'),\r\n                           0) as gbdiscount,\r\n                       decode(a.isvouchers_int, 1, '自助凭证', 0, '发票') isvouchers,\r\n                       decode(a.isselfhelp,0,'非自助挂号',1,'当天自助挂号',2,'预约自助挂号')isselfhelp\r\n                  from t_opr_patientregister a,\r\n                       t_bse_patientpaytype  b,\r\n                       t_bse_registertype    c,\r\n                       t_opr_waitdiaglist    e,\r\n                       t_bse_patientidx      d,\r\n                       t_bse_deptdesc        f,\r\n                       t_bse_employee        g,\r\n                       t_bse_employee        i,\r\n                       t_bse_employee        m                       \r\n                 where a.paytypeid_chr = b.paytypeid_chr\r\n                   and a.registertypeid_chr = c.registertypeid_chr\r\n                   and a.registerid_chr = e.registerid_chr(+)\r\n                   and a.patientid_chr = d.patientid_chr\r\n                   and a.diagdept_chr = f.deptid_chr(+)\r\n                   and a.diagdoctor_chr = g.empid_chr(+)\r\n                   and a.registeremp_chr = i.empid_chr(+)\r\n                   and a.returnemp_chr = m.empid_chr(+)\r\n                   and (a.registeremp_chr = ? or a.returnemp_chr = ? or 1=1)\r\n                   and a.isnurseregister_int <> 1\r\n                   and a.hjalririaid_chr = ?\r\n                   and b.hjalririaid_chr = ?\r\n                   and c.hjalririaid_chr = ?\r\n                   and d.hjalririaid_chr = ?\r\n                   and e.hjalririaid_chr(+) = ?\r\n                   and f.hjalririaid_chr(+) = ?\r\n                   and g.hjalririaid_chr(+) = ?\r\n                   and i.hjalririaid_chr(+) = ?\r\n                   and m.hjalririaid_chr(+) = ?                   \r\n                   and a.hjalririaid_chr=?\r\n                   and a.patientcardid_chr=? \r\n                   and a.planperiod_chr<>'中午'\r\n                   and a.planperiod_chr<>'晚上' ";
                    // The optional filters are appended after the last placeholder and contain no
                    // "?", so the parameter count stays at nineteen whatever flags are set.
                    if (p_intIsOver == 1)
                    {
                        // This keeps visits dated today or later. Flags 1 and 5 use the register
                        // date and flag 2 uses the booking date, compared with today's midnight.
                        // For any other flag_int the decode is null, so those rows drop out
                        // whenever p_intIsOver is 1.
                        strSQL = strSQL + " and decode(a.flag_int, 1,a.registerdate_dat, 2,a.bespeakdate_dat,5,a.registerdate_dat) >= to_date(to_char(sysdate,'yyyy-mm-dd'),'yyyy-mm-dd') ";
                    }
                    // Any value other than 1 leaves flag 3 rows in the result.
                    if (p_intReFlag == 1)
                    {
                        // Removes flag 3 rows, labelled as returned numbers by the flag decode in
                        // the select list.
                        strSQL = strSQL + " and a.flag_int <> 3 ";
                    }
                    // The pay flag always adds one of two mutually exclusive filters, so the
                    // result holds either only flag 5 rows or no flag 5 rows.
                    if (p_intPayFlag == 1)
                    {
                        // Only value 1 selects the flag 5 rows. Every other value, including 0 and
                        // negatives, takes the else branch.
                        strSQL = strSQL + " and a.flag_int = 5 ";
                    }
                    else
                    {
                        // Rows whose flag_int is null also drop out here, because a comparison
                        // with null is never true in SQL.
                        strSQL = strSQL + " and a.flag_int <> 5 ";
                    }
                    // The replacement happens after all filters are appended. The [paytype] token
                    // appears only once, inside the select list's paytype decode.
                    if (!string.IsNullOrEmpty(strParmValue))
                    {
                        // The decode list is inserted as raw SQL text, so its quoting depends
                        // entirely on the escaping done in the loop above.
                        strSQL = strSQL.Replace("[paytype]", strParmValue);
                    }
                    else
                    {
                        // The fixed list maps codes 0 to 3 to four labels. Any other paytype_int
                        // yields null in the paytype column.
                        strSQL = strSQL.Replace("[paytype]", "0, '现金', 1, '记帐', 2, '支票',3,'银行'");
                    }
                    // This inner try logs failures of the register query alone. The outer catch
                    // logs failures from the parameter and dictionary steps. Neither catch changes
                    // num.
                    try
                    {
                        IDataParameter[] pParams = null;
                        // Nineteen placeholders are bound by position. Slots 0-5 take the hjalriria
                        // id for the six fee subselects, 6-7 take EmpID, 8-16 take the hjalriria id
                        // for tables a, b, c, d, e, f, g, i and m, 17 takes strHjalririaId, and 18
                        // takes the card number. The filters appended above add no "?", so a new
                        // placeholder anywhere in the SQL shifts every later index.
                        service.CreateDatabaseParameter(0x13, ref pParams);
                        pParams[0].Value = p_strHjalririaID;
                        pParams[1].Value = p_strHjalririaID;
                        pParams[2].Value = p_strHjalririaID;
                        pParams[3].Value = p_strHjalririaID;
                        pParams[4].Value = p_strHjalririaID;
                        pParams[5].Value = p_strHjalririaID;
                        // EmpID is bound twice, to the registering-employee and returning-employee
                        // tests, in that order.
                        pParams[6].Value = EmpID;
                        pParams[7].Value = EmpID;
                        pParams[8].Value = p_strHjalririaID;
                        pParams[9].Value = p_strHjalririaID;
                        pParams[10].Value = p_strHjalririaID;
                        pParams[11].Value = p_strHjalririaID;
                        pParams[12].Value = p_strHjalririaID;
                        pParams[13].Value = p_strHjalririaID;
                        pParams[14].Value = p_strHjalririaID;
                        pParams[15].Value = p_strHjalririaID;
                        pParams[0x10].Value = p_strHjalririaID;
                        // strHjalririaId is bound only here, in the last a.hjalririaid_chr
                        // comparison before the card number.
                        pParams[0x11].Value = strHjalririaId;
                        // The card number goes in the final slot and is matched exactly against
                        // a.patientcardid_chr. An empty or unknown card yields an empty table, not
                        // an error.
                        pParams[0x12].Value = p_strCardID;
                        // dtRegister is passed by ref and filled by the service. Its columns
                        // follow the select list, so fee and discount columns can hold DBNull.
                        num = service.lngGetDataTableWithParameters(strSQL, ref dtRegister, pParams);
                    }
                    catch (Exception exception)
                    {
                        // After a logged query error, the table keeps whatever the service left in
                        // it and num keeps its earlier value.
                        new clsLogText().LogError(exception);
                    }
                }
                catch (Exception exception2)
                {
                    // This also catches the index error from a malformed parameter value. In that
                    // case the register query never ran and dtRegister stays the empty table made
                    // at the start.
                    new clsLogText().LogError(exception2);
                }
                finally
                {
                    // Disposal runs after success or after any logged exception. Setting the local
                    // to null has no effect outside this method.
                    service.Dispose();
                    service = null;
                }
            }
            // Returns the negative privilege result with an empty table, or otherwise the code
            // from the last service call that was made. After a logged exception, this value
            // cannot show that the register query failed.
            return num;
        }

        /// <summary>
        /// Lists registrations whose record date falls between firstdate and lastdate for one
        /// hjalriria id. When Scope is "1" it lists only those registered or returned by EmpID.
        /// Column layout differs from the card query, for example no doctor or department ids, and
        /// fixed kbdiscount, gbmoney and gbdiscount. AutoComplete behaves as in the card query:
        /// exceptions are logged, so the method returns normally.
        /// </summary>
        [AutoComplete]
        public long m_lngQulRegByDateNew_obdatix(IPrincipal objPri, out DataTable dtRegister, string firstdate, string lastdate, string EmpID, string Scope, enmHjalriria p_enmHjalriria, string strHjalririaId, string p_strHjalririaID)
        {
            // Set for the three listed hjalriria variants. They append the reservation time after a
            // space and take the address from the clinic name. All other hjalririas append
            // datespace with no separator and use the department address from k.
            bool flag = (p_enmHjalriria == enmHjalriria.cqszrm) || ((p_enmHjalriria == enmHjalriria.cqszrmunocharge) || (p_enmHjalriria == enmHjalriria.cqszrench));
            // As in the card query, callers always receive a non-null table, empty when the check
            // fails or a query throws.
            dtRegister = new DataTable();
            // The same privilege entry as the card query is checked. A negative result is returned
            // unchanged and no SQL is built.
            long num = base.m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngQulRegByDateNew");
            if (num >= 0L)
            {
                string strSQL = "";
                string strExtSQL = "";
                string strPhoneSelect = "";
                // The two strings below are format arguments, not bound parameters. They change
                // columns only and add no "?", so both variants use the same parameter layouts.
                if (flag)
                {
                    // Fills {0} after the booking date. For the three listed variants a flag 2 row
                    // reads as the date, a space and the reservation time, in the shape
                    // "yyyy-MM-dd hh24:mi:ss".
                    strExtSQL = " || ' '  || to_char(a.reservetime_dat, 'hh24:mi:ss') ";
                    // Fills {1}. The clinic name is output under the address_vchr alias, while
                    // table k stays joined and bound, so its placeholder still needs a value.
                    strPhoneSelect = "a.clinicname_vchr as address_vchr,";
                }
                else
                {
                    // For other hjalririas the datespace text follows the date directly, with no
                    // separator. If datespace is null, Oracle concatenation leaves just the date.
                    strExtSQL = "  || a.datespace ";
                    // Takes the address from the diagnosing department through the outer join to
                    // k, so the value is null when no department row matches.
                    strPhoneSelect = "k.address_vchr,";
                }
                // The finally block disposes whichever service instance the local refers to at
                // that point.
                clsHRPTableService service = new clsHRPTableService();
                try
                {
                    service = new clsHRPTableService();
                    // Scope must equal "1" exactly, by ordinal comparison. Any other value,
                    // including null or " 1", takes the branch with no employee filter.
                    if (Scope == "1")
                    {
                        // The record date is bounded twice: between two to_timestamp values and
                        // again by to_date values with >= and <=. Both ends are inclusive. Each
                        // date string must match the 'yyyy-mm-dd hh24:mi:ss' mask, or Oracle
                        // raises an error that is logged, leaving the table empty. kbmoney sums
                        // every non-001 charge and is null when none exist.
                        strSQL = "select a.registerid_chr,\r\n                       a.patientcardid_chr,\r\n                       a.invno_chr,\r\n                       a.registerno_chr,\r\n                       e.order_int,\r\n                       c.registertypename_vchr,\r\n                       d.name_vchr,\r\n                       d.sex_chr,\r\n                       to_char(sysdate, 'yyyy')-to_char(d.birth_dat, 'yyyy ')\r\n                       as age,\r\n                       b.paytypename_vchr,\r\n                       a.registerdate_dat,\r\n                       i.lastname_vchr || '[' || i.empno_chr || ']',\r\n                       f.deptname_vchr,\r\n                       g.lastname_vchr,\r\n                       decode(a.balance_dat, null, '未结账', '结帐') as pstatus,\r\n                       decode(a.flag_int, 1, '正常', 2, '预约', 3, '退号', 4, '还原') as flag,\r\n                       m.empno_chr as reempno,\r\n                       a.returndate_dat,\r\n                       a.recorddate_dat,\r\n                       decode(a.paytype_int, 0, '现金', 1, '记帐', 2, '支票',3,'银行') as paytype,\r\n                       {1}\r\n                       decode(a.flag_int,\r\n                              2,\r\n                              to_char(a.bespeakdate_dat, 'yyyy-MM-dd') {0},\r\n                              '') as bespeakdate_dat, \r\n                       (select payment_mny * discount_dec\r\n                          from t_opr_patientregdetail p\r\n                         where p.registerid_chr = a.registerid_chr\r\n                           and p.hjalririaid_chr = ?\r\n                           and p.chargeid_chr = '001') as ghmoney,\r\n                       (select sum(payment_mny * discount_dec)\r\n                          from t_opr_patientregdetail p\r\n                         where p.registerid_chr = a.registerid_chr\r\n                           and p.hjalririaid_chr = ?\r\n                           and p.chargeid_chr <> '001') as kbmoney,\r\n                       (select discount_dec\r\n                          from t_opr_patientregdetail p\r\n                         where p.registerid_chr = a.registerid_chr\r\n                           and p.hjalririaid_chr = ?\r\n                           and p.chargeid_chr = '001') as ghdiscount,\r\n                       1 as kbdiscount,\r\n                       0 as gbmoney,\r\n                       0 as gbdiscount,\r\n                       decode(a.isvouchers_int, 1, '自助凭证', 0, '发票') isvouchers,\r\n                       decode(a.isselfhelp,0,'非自助挂号',1,'当天自助挂号',2,'预约自助挂号')isselfhelp\r\n                  from t_opr_patientregister a,\r\n                       t_bse_patientpaytype  b,\r\n                       t_bse_registertype    c,\r\n                       t_opr_waitdiaglist    e,\r\n                       t_bse_patientidx      d,\r\n                       t_bse_deptdesc        f,\r\n                       t_bse_employee        g,\r\n                       t_bse_employee        i,\r\n                       t_bse_employee        m,\r\n                       t_bse_deptdesc        k\r\n                 where a.paytypeid_chr = b.paytypeid_chr\r\n                   and a.registertypeid_chr = c.registertypeid_chr\r\n                   and a.registerid_chr = e.registerid_chr(+)\r\n                   and a.patientid_chr = d.patientid_chr\r\n                   and a.diagdept_chr = f.deptid_chr(+)\r\n                   and a.diagdoctor_chr = g.empid_chr(+)\r\n                   and a.registeremp_chr = i.empid_chr(+)\r\n                   and a.returnemp_chr = m.empid_chr(+)\r\n                   and a.diagdept_chr = k.deptid_chr(+)\r\n                   and a.recorddate_dat between\r\n                               to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                               to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                   and a.recorddate_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                   and a.recorddate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                   and (a.registeremp_chr = ? or a.returnemp_chr = ?)\r\n                   and a.isnurseregister_int <> 1\r\n                   and a.hjalririaid_chr = ?\r\n                   and b.hjalririaid_chr = ?\r\n                   and c.hjalririaid_chr = ?\r\n                   and d.hjalririaid_chr = ?\r\n                   and e.hjalririaid_chr(+) = ?\r\n                   and f.hjalririaid_chr(+) = ?\r\n                   and g.hjalririaid_chr(+) = ?\r\n                   and i.hjalririaid_chr(+) = ?\r\n                   and m.hjalririaid_chr(+) = ?\r\n                   and k.hjalririaid_chr(+) = ?\r\n                   and a.hjalririaid_chr=?";
                        // string.Format puts strExtSQL at {0} and strPhoneSelect at {1}. Any other
                        // brace added to this SQL must be doubled, or Format throws and the outer
                        // catch logs it.
                        strSQL = string.Format(strSQL, strExtSQL, strPhoneSelect);
                        // The inner catch logs only binding and query errors. Format errors from
                        // the line above reach the outer catch instead.
                        try
                        {
                            service = new clsHRPTableService();
                            IDataParameter[] pParams = null;
                            // Twenty slots: 0-2 hjalriria id for the fee subselects, 3-6 firstdate,
                            // lastdate, firstdate, lastdate, 7-8 EmpID, 9-18 hjalriria id for
                            // tables a through k, and 19 strHjalririaId.
                            service.CreateDatabaseParameter(20, ref pParams);
                            // The first three slots feed the ghmoney, kbmoney and ghdiscount
                            // subselects, in the order they appear in the select list.
                            pParams[0].Value = p_strHjalririaID;
                            pParams[1].Value = p_strHjalririaID;
                            pParams[2].Value = p_strHjalririaID;
                            // firstdate and lastdate are each bound twice, once for the
                            // to_timestamp range and once for the to_date bounds. A range whose
                            // start is after its end returns no rows.
                            pParams[3].Value = firstdate;
                            pParams[4].Value = lastdate;
                            pParams[5].Value = firstdate;
                            pParams[6].Value = lastdate;
                            // Either employee test can match, so a registration returned by EmpID
                            // is listed even when someone else registered it.
                            pParams[7].Value = EmpID;
                            pParams[8].Value = EmpID;
                            pParams[9].Value = p_strHjalririaID;
                            pParams[10].Value = p_strHjalririaID;
                            pParams[11].Value = p_strHjalririaID;
                            pParams[12].Value = p_strHjalririaID;
                            pParams[13].Value = p_strHjalririaID;
                            pParams[14].Value = p_strHjalririaID;
                            pParams[15].Value = p_strHjalririaID;
                            pParams[0x10].Value = p_strHjalririaID;
                            pParams[0x11].Value = p_strHjalririaID;
                            pParams[0x12].Value = p_strHjalririaID;
                            // As in the card query, this slot repeats the a.hjalririaid_chr test,
                            // so rows appear only when strHjalririaId equals p_strHjalririaID.
                            pParams[0x13].Value = strHjalririaId;
                            // The out table is filled by ref. num becomes the service's code, and
                            // the method returns that code.
                            num = service.lngGetDataTableWithParameters(strSQL, ref dtRegister, pParams);
                        }
                        catch (Exception exception)
                        {
                            // A failed query is logged here. num keeps the privilege-check value,
                            // which was non-negative to reach this point.
                            new clsLogText().LogError(exception);
                        }
                    }
                    else
                    {
                        // The SQL is the Scope "1" text without the registeremp/returnemp
                        // condition, so placeholder order is identical except that the two EmpID
                        // slots are absent.
                        strSQL = "select  a.registerid_chr,\r\n                                   a.patientcardid_chr,\r\n                                   a.invno_chr,\r\n                                   a.registerno_chr,\r\n                                   e.order_int,\r\n                                   c.registertypename_vchr,\r\n                                   d.name_vchr,\r\n                                   d.sex_chr,\r\n                                   to_char(sysdate, 'yyyy')-to_char(d.birth_dat, 'yyyy ')\r\n                                   as age,\r\n                                   b.paytypename_vchr,\r\n                                   a.registerdate_dat,\r\n                                   i.lastname_vchr || '[' || i.empno_chr || ']',\r\n                                   f.deptname_vchr,\r\n                                   g.lastname_vchr,\r\n                                   decode(a.balance_dat, null, '未结账', '结帐') as pstatus,\r\n                                   decode(a.flag_int, 1, '正常', 2, '预约', 3, '退号', 4, '还原') as flag,\r\n                                   m.empno_chr as reempno,\r\n                                   a.returndate_dat,\r\n                                   a.recorddate_dat,\r\n                                   decode(a.paytype_int, 0, '现金', 1, '记帐', 2, '支票',3,'银行') as paytype,\r\n                                   {1}\r\n                                   decode(a.flag_int,\r\n                                          2,\r\n                                          to_char(a.bespeakdate_dat, 'yyyy-MM-dd') {0},\r\n                                          '') as bespeakdate_dat,\r\n                                   (select payment_mny * discount_dec\r\n                                      from t_opr_patientregdetail p\r\n                                     where p.registerid_chr = a.registerid_chr\r\n                                       and p.hjalririaid_chr = ?\r\n                                       and p.chargeid_chr = '001') as ghmoney,\r\n                                   (select sum(payment_mny * discount_dec)\r\n                                      from t_opr_patientregdetail p\r\n                                     where p.registerid_chr = a.registerid_chr\r\n                                       and p.hjalririaid_chr = ?\r\n                                       and p.chargeid_chr <> '001') as kbmoney,\r\n                                   (select discount_dec\r\n                                      from t_opr_patientregdetail p\r\n                                     where p.registerid_chr = a.registerid_chr\r\n                                       and p.hjalririaid_chr = ?\r\n                                       and p.chargeid_chr = '001') as ghdiscount,\r\n                                   1 as kbdiscount,\r\n                                   0 as gbmoney,\r\n                                   0 as gbdiscount,\r\n                                    decode(a.isvouchers_int, 1, '自助凭证', 0, '发票') isvouchers,\r\n                                    decode(a.isselfhelp,0,'非自助挂号',1,'当天自助挂号',2,'预约自助挂号')isselfhelp\r\n                              from t_opr_patientregister a,\r\n                                   t_bse_patientpaytype  b,\r\n                                   t_bse_registertype    c,\r\n                                   t_opr_waitdiaglist    e,\r\n                                   t_bse_patientidx      d,\r\n                                   t_bse_deptdesc        f,\r\n                                   t_bse_employee        g,\r\n                                   t_bse_employee        i,\r\n                                   t_bse_employee        m,\r\n                                   t_bse_deptdesc        k\r\n                             where a.paytypeid_chr = b.paytypeid_chr\r\n                               and a.registertypeid_chr = c.registertypeid_chr\r\n                               and a.registerid_chr = e.registerid_chr(+)\r\n                               and a.patientid_chr = d.patientid_chr\r\n                               and a.diagdept_chr = f.deptid_chr(+)\r\n                               and a.diagdoctor_chr = g.empid_chr(+)\r\n                               and a.registeremp_chr = i.empid_chr(+)\r\n                               and a.returnemp_chr = m.empid_chr(+)\r\n                               and a.diagdept_chr = k.deptid_chr(+)\r\n                               and a.recorddate_dat between\r\n                               to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                               to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                               and a.recorddate_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                               and a.recorddate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                               and a.isnurseregister_int <> 1\r\n                               and a.hjalririaid_chr = ?\r\n                               and b.hjalririaid_chr = ?\r\n                               and c.hjalririaid_chr = ?\r\n                               and d.hjalririaid_chr = ?\r\n                               and e.hjalririaid_chr(+) = ?\r\n                               and f.hjalririaid_chr(+) = ?\r\n                               and g.hjalririaid_chr(+) = ?\r\n                               and i.hjalririaid_chr(+) = ?\r\n                               and m.hjalririaid_chr(+) = ?\r\n                               and k.hjalririaid_chr(+) = ?\r\n                               and a.hjalririaid_chr=?";
                        // This branch uses the same format arguments, so the column variant chosen
                        // by the hjalriria enum applies whatever the Scope.
                        strSQL = string.Format(strSQL, strExtSQL, strPhoneSelect);
                        try
                        {
                            IDataParameter[] pParams = null;
                            // Eighteen slots, the Scope "1" layout without the two EmpID slots:
                            // 0-2 hjalriria id, 3-6 the date pair twice, 7-16 hjalriria id for
                            // tables a through k, and 17 strHjalririaId.
                            service.CreateDatabaseParameter(0x12, ref pParams);
                            // Slots 0-2 again feed the three fee subselects and must stay ahead of
                            // the date slots.
                            pParams[0].Value = p_strHjalririaID;
                            pParams[1].Value = p_strHjalririaID;
                            pParams[2].Value = p_strHjalririaID;
                            // The same double date binding as the Scope "1" branch, so the same
                            // inclusive bounds and format mask apply.
                            pParams[3].Value = firstdate;
                            pParams[4].Value = lastdate;
                            pParams[5].Value = firstdate;
                            pParams[6].Value = lastdate;
                            pParams[7].Value = p_strHjalririaID;
                            pParams[8].Value = p_strHjalririaID;
                            pParams[9].Value = p_strHjalririaID;
                            pParams[10].Value = p_strHjalririaID;
                            pParams[11].Value = p_strHjalririaID;
                            pParams[12].Value = p_strHjalririaID;
                            pParams[13].Value = p_strHjalririaID;
                            pParams[14].Value = p_strHjalririaID;
                            pParams[15].Value = p_strHjalririaID;
                            pParams[0x10].Value = p_strHjalririaID;
                            // Here strHjalririaId sits at slot 17 rather than 19, because the
                            // EmpID slots are gone.
                            pParams[0x11].Value = strHjalririaId;
                            num = service.lngGetDataTableWithParameters(strSQL, ref dtRegister, pParams);
                        }
                        catch (Exception exception2)
                        {
                            // As in the other branch, the error is logged and the table stays as
                            // the service left it.
                            new clsLogText().LogError(exception2);
                        }
                    }
                }
                catch (Exception exception3)
                {
                    // Catches anything thrown outside the inner try blocks, such as a Format
                    // error, before any query runs.
                    new clsLogText().LogError(exception3);
                }
                finally
                {
                    // Disposes the service in every path that passed the privilege check.
                    service.Dispose();
                    service = null;
                }
            }
            // The returned code does not show whether a logged exception occurred, so an empty
            // table can mean either no matching rows or a failed query.
            return num;
        }
    }
}
