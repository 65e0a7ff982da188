/*
 * Runs the Oracle queries behind the outpatient registration reports and the lists that feed their
 * filters. The queries are per-doctor registration counts and fees, a variant with optional doctor
 * type, department and doctor filters, department and doctor pick lists, daily drug stock-in
 * totals, and operators with unsettled work. Each method builds SQL with positional "?"
 * placeholders and sizes a parameter array through a new clsHRPTableService. It fills the array in
 * placeholder order and returns the service's result code with a DataTable as an out value. Query
 * exceptions are logged through clsLogText and swallowed, and the service is disposed in finally.
 * Because of [AutoComplete], a COM+ context votes to commit whenever a method returns normally,
 * even after a logged failure.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;

namespace jalmeDor.Opd.Register.Rpt.Svc
{
    public partial class clsSvc_RegisterReport_Query : clsMiddleTierBase
    {
        /// <summary>
        /// 病人挂号统计表(按科室)
        /// </summary>
        /// <param name="strHjalririaId"></param>
        /// <param name="strStart"></param>
        /// <param name="strEnd"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegisterDepWork(string strHjalririaId, string strStart, string strEnd, string p_strHjalririaID, out DataTable dtResult)
        {
            // Starts at 0 and is only replaced by the service's return value, so a query that
            // throws makes the method return 0.
            long lngRes = 0;
            // Assigned up front because an out parameter must be set on every path, including the
            // one where the query throws.
            dtResult = null;
            // t1 groups registrations by diagnosing doctor. Each row counts as flag_int 1, 2 or 4
            // → +1, 3 → −1, anything else 0, so three flag-1 rows and one flag-3 row give colrc 2.
            // Each SX column repeats the count for rows whose symbol is 0. DECODE converts symbol
            // and registertypeid_chr to the type of the first search value, a number, so '0'
            // matches 0 and '0001' matches 0001. t2 sums discounted payments per department and
            // doctor. Joined on doctor, a doctor with fees in two departments yields two rows
            // carrying the same t1 counts.
            string strSql = @"select t1.colxm txt_docname,
        t1.SX as txt_sx,
        t1.colrc txt_allgzl,
        t1.PT txt_pt,
        t1.FZR txt_fzr,
        t1.ZR txt_zzr,
        t1.JZ txt_jz,
        t1.ZZ txt_zzys,
        t1.SXPT txt_sxpt,
        t1.SXFZR txt_sxfzr,
        t1.SXZR txt_sxzzr,
        t1.SXJZ txt_sxjz,
        t1.SXZZ txt_sxzzys,
        (t2.GHF + t2.PTF + t2.FZRF + t2.ZRF + t2.JZF + t2.ZZF + t2.GBF) as txt_allmoney,
        t2.deptname_vchr as txt_depname
    from (select a.diagdr_chr,
                sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
                sum(decode(a.symbol,
                            0,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                            0)) as SX,
                sum(decode(a.registertypeid_chr,
                            0001,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)
                            ,0)) as PT,
                sum(decode(a.registertypeid_chr,
                            0001,
                            decode(a.symbol,0,decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),0)
                            ,0)) as SXPT,
                 sum(decode(a.registertypeid_chr,
                            0002,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)
                            ,0)) as FZR,
                sum(decode(a.registertypeid_chr,
                            0002,
                            decode(a.symbol,0,decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),0)
                            ,0)) as SXFZR,                           
                 sum(decode(a.registertypeid_chr,
                            0003,
                           decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)
                            ,0)) as ZR,
                sum(decode(a.registertypeid_chr,
                            0003,
                            decode(a.symbol,0,decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),0)
                            ,0)) as SXZR,  
                 sum(decode(a.registertypeid_chr,
                            0004,
                           decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)
                            ,0)) as JZ,
                sum(decode(a.registertypeid_chr,
                            0004,
                            decode(a.symbol,0,decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),0)
                            ,0)) as SXJZ,                              
                 sum(decode(a.registertypeid_chr,
                            0005,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)
                            ,0)) as ZZ,
                sum(decode(a.registertypeid_chr,
                            0005,
                            decode(a.symbol,0,decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),0)
                            ,0)) as SXZZ,                              
                b.lastname_vchr as colxm,
                b.empno_chr as colgh
            from (select t.*,k.diagdr_chr,
                        DECODE(TO_CHAR(t.recorddate_dat, 'DAY'),
                                '星期日',
                                '0',
                                '星期六',
                                '0',
                                '1') as symbol
                    from t_opr_patientregister t,
                         t_opr_outpatientrecipe k
                    where t.registerid_chr=k.registerid_chr
                    and t.isnurseregister_int <> 1
                    and t.hjalririaid_chr = ? 
                    and k.hjalririaid_chr = ? 
                    and t.recorddate_dat between
                        to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                        to_date(?, 'yyyy-mm-dd hh24:mi:ss')) a,
                t_bse_employee b
            where a.diagdr_chr= b.empid_chr(+) and  b.hjalririaid_chr = ? 
            group by a.diagdr_chr, b.lastname_vchr, b.empno_chr) t1,
        (select sum(t.rcharge) GHF,
                sum(decode(t.registertypeid_chr, 0001, t.dcharge, 0)) as PTF,
                sum(decode(t.registertypeid_chr, 0002, t.dcharge, 0)) as FZRF,
                sum(decode(t.registertypeid_chr, 0003, t.dcharge, 0)) as ZRF,
                sum(decode(t.registertypeid_chr, 0004, t.dcharge, 0)) as JZF,
                sum(decode(t.registertypeid_chr, 0005, t.dcharge, 0)) as ZZF,
                sum(t.gcharge) GBF,
                t.deptname_vchr,
                t.diagdr_chr
            from ( select  a.registertypeid_chr,                        
                        (select payment_mny * discount_dec
                            from t_opr_patientregdetail d
                            where d.registerid_chr = a.registerid_chr
                            and d.hjalririaid_chr = ? 
                            and d.chargeid_chr = '001') as rcharge,                            
                        (select payment_mny * discount_dec
                            from t_opr_patientregdetail d
                            where d.registerid_chr = a.registerid_chr
                            and d.hjalririaid_chr = ? 
                            and d.chargeid_chr = '002') as dcharge,                            
                        (select payment_mny * discount_dec
                            from t_opr_patientregdetail d
                            where d.registerid_chr = a.registerid_chr
                            and d.hjalririaid_chr = ? 
                            and d.chargeid_chr = '003') as gcharge, 
                            e.deptname_vchr,                           
                            f.diagdr_chr                            
                    from t_opr_patientregister a,
                        t_bse_patientpaytype  b,
                        t_bse_employee        c,
                        t_bse_patientidx      d,
                        t_bse_deptdesc        e,
                        t_opr_outpatientrecipe f,
                        t_bse_patient         g
                    where a.registerid_chr=f.registerid_chr
                    and a.paytypeid_chr = b.paytypeid_chr
                    and a.patientid_chr = d.patientid_chr
                    and f.diagdept_chr = e.deptid_chr
                    and a.patientid_chr = g.patientid_chr
                     and f.diagdr_chr = c.empid_chr
                    and a.isnurseregister_int <> 1
                    and a.hjalririaid_chr = ? 
                    and b.hjalririaid_chr = ? 
                    and c.hjalririaid_chr = ? 
                    and d.hjalririaid_chr = ? 
                    and e.hjalririaid_chr = ? 
                    and f.hjalririaid_chr = ? 
                    and g.hjalririaid_chr = ? 
                    and a.recorddate_dat between
                        to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                        to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                   ) t
            group by   t.deptname_vchr,t.diagdr_chr) t2
    where t1.diagdr_chr = t2.diagdr_chr
    order by t1.colgh";
            // Stays null until CreateDatabaseParameter allocates it with the requested number of
            // slots.
            IDataParameter[] objsqlParameterCollection = null;
            // A fresh service is opened per call. It is released in finally, so nothing is shared
            // between calls.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Placeholders are positional, so values must follow their order in the SQL text. That
            // order is the t and k hjalriria ids, start and end, the employee hjalriria id, three
            // charge-detail hjalriria ids, seven table hjalriria ids, then start and end again, 17
            // in all.
            objHRPSvc.CreateDatabaseParameter(17, out objsqlParameterCollection);
            objsqlParameterCollection[0].Value = p_strHjalririaID;
            objsqlParameterCollection[1].Value = p_strHjalririaID;
            // The dates are strings parsed by to_date with 'yyyy-mm-dd hh24:mi:ss'. Callers must
            // use that exact format, and BETWEEN includes both ends, so an end time of 23:59:59
            // covers the whole last day.
            objsqlParameterCollection[2].Value = strStart;
            objsqlParameterCollection[3].Value = strEnd;
            objsqlParameterCollection[4].Value = p_strHjalririaID;
            objsqlParameterCollection[5].Value = p_strHjalririaID;
            objsqlParameterCollection[6].Value = p_strHjalririaID;
            objsqlParameterCollection[7].Value = p_strHjalririaID;
            objsqlParameterCollection[8].Value = p_strHjalririaID;
            objsqlParameterCollection[9].Value = p_strHjalririaID;
            objsqlParameterCollection[10].Value = p_strHjalririaID;
            objsqlParameterCollection[11].Value = p_strHjalririaID;
            objsqlParameterCollection[12].Value = p_strHjalririaID;
            objsqlParameterCollection[13].Value = p_strHjalririaID;
            objsqlParameterCollection[14].Value = p_strHjalririaID;            
            // The second date pair filters the t2 fee query. Using the same window as the t1
            // counts keeps counts and money for the same period.
            objsqlParameterCollection[15].Value = strStart;
            objsqlParameterCollection[16].Value = strEnd;
            
            try
            {
                // The service's return code is passed straight back as the method's result, and
                // the DataTable is filled through the out parameter.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtResult, objsqlParameterCollection);
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                // The error is logged and swallowed. The caller learns of the failure only from
                // the result code still being 0.
                clsLogText objLog = new clsLogText();
                //异常处理
                bool blnRes = objLog.LogError(ex);

            }
            finally
            {
                // Runs on success and failure alike, so the connection held by the service is
                // always released before the method returns.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // Returns the service's result code, or 0 if the query threw.
            return lngRes;
        }

        /// <summary>
        /// 病人挂号统计表(按医生)
        /// </summary>
        /// <param name="strHjalririaId"></param>
        /// <param name="strStart"></param>
        /// <param name="strEnd"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetRegisterDocWork(string strHjalririaId, string strStart, string strEnd, string strDocType,
                                            string strDep, string strDoc, string p_strHjalririaID, out DataTable dtResult)
        {
            // Same result-code convention as the by-department report: 0 unless the query
            // succeeds.
            long lngRes = 0;                                   
            dtResult = null;
            // pywhere is spliced into the t1 half and depwhere into the t2 half. Both stay empty
            // when no filter is chosen, which removes their markers from the SQL.
            string pywhere = "";
            string depwhere = "";
            // At most one value each. Their counts decide both the parameter array size and where
            // later values land.
            List<object> lstDocValues = new List<object>();
            List<object> lstDepValues = new List<object>();
            
            // "0" for strDocType and "0000000" for strDep or strDoc mean no filter, giving eight
            // combinations across the nested branches. For example, strDocType "0", strDep
            // "0000000" and a doctor number give only " and b.empno_chr=?" and one doctor value.
            if (strDocType == "0")
            {
                if (strDep == "0000000")
                {
                    if (strDoc == "0000000")
                    {
                        pywhere = "";
                        depwhere = "";
                    }
                    else
                    {
                        // The doctor is matched on employee number (empno_chr) after trimming, not
                        // on employee id.
                        pywhere = " and b.empno_chr=?";
                        lstDocValues.Add(strDoc.Trim());
                        depwhere = "";
                    }
                }
                else
                {
                    if (strDoc == "0000000")
                    {
                        pywhere = "";
                        // The department filter lands in t2 only. It limits the fee rows, and
                        // through the join on doctor it limits which t1 rows survive, but the t1
                        // counts still cover every department.
                        depwhere = " and e.deptid_chr=?";
                        lstDepValues.Add(strDep.Trim());
                    }
                    else
                    {
                        pywhere = " and b.empno_chr=?";
                        lstDocValues.Add(strDoc.Trim());
                        depwhere = " and e.deptid_chr=?";
                        lstDepValues.Add(strDep.Trim());
                    }
                }
            }
            else
            {
                // Any strDocType other than "0" becomes an employeeidentity_int filter in t1.
                if (strDep == "0000000")
                {
                    if (strDoc == "0000000")
                    {
                        // The identity number is written into the SQL as a literal rather than
                        // bound. Convert.ToInt16 runs before the try, so a non-numeric or
                        // out-of-range type throws to the caller instead of being logged.
                        pywhere = " and employeeidentity_int=" + Convert.ToInt16(strDocType);
                        depwhere = "";
                    }
                    else
                    {
                        // Identity and doctor filters together. Only the doctor number becomes a
                        // bound value.
                        pywhere = " and employeeidentity_int=" + Convert.ToInt16(strDocType) + " and b.empno_chr=?";
                        lstDocValues.Add(strDoc.Trim());
                        depwhere = "";
                    }
                }
                else
                {
                    if (strDoc == "0000000")
                    {
                        // Identity filter in t1 plus the department filter in t2.
                        pywhere = "and employeeidentity_int=" + Convert.ToInt16(strDocType);
                        depwhere = " and e.deptid_chr=?";
                        lstDepValues.Add(strDep.Trim());
                    }
                    else
                    {
                        // All three filters. This is the case that yields the full 22-parameter
                        // layout.
                        pywhere = " and employeeidentity_int=" + Convert.ToInt16(strDocType) + " and b.empno_chr=?";
                        lstDocValues.Add(strDoc.Trim());
                        depwhere = " and e.deptid_chr=?";
                        lstDepValues.Add(strDep.Trim());
                    }
                }
            }
            // Same report as by department, with an extra txt_dep subquery that adds three
            // hjalriria-id placeholders at the very start. That subquery must return one row per
            // employee number. An employee listed in more than one department in t_bse_deptemp
            // makes Oracle raise an error.
            string strSql = @"select t1.colxm txt_docname,
        t1.SX as txt_sx,
        t1.colrc txt_allgzl,
        t1.PT txt_pt,
        t1.FZR txt_fzr,
        t1.ZR txt_zzr,
        t1.JZ txt_jz,
        t1.ZZ txt_zzys,
        t1.SXPT txt_sxpt,
        t1.SXFZR txt_sxfzr,
        t1.SXZR txt_sxzzr,
        t1.SXJZ txt_sxjz,
        t1.SXZZ txt_sxzzys,
        (t2.GHF + t2.PTF + t2.FZRF + t2.ZRF + t2.JZF + t2.ZZF + t2.GBF) as txt_allmoney,
        t2.deptname_vchr as txt_depname,
        (select c.deptname_vchr from t_bse_employee a,t_bse_deptemp b,t_bse_deptdesc c 
        where a.empid_chr=b.empid_chr
        and a.hjalririaid_chr = ? 
        and b.hjalririaid_chr = ? 
        and c.hjalririaid_chr = ? 
        and b.deptid_chr=c.deptid_chr
        and a.empno_chr=t1.colgh) as txt_dep
    from (select a.diagdr_chr,
                sum(decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)) as colrc,
                sum(decode(a.symbol,
                            0,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),
                            0)) as SX,
                sum(decode(a.registertypeid_chr,
                            0001,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)
                            ,0)) as PT,
                sum(decode(a.registertypeid_chr,
                            0001,
                            decode(a.symbol,0,decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),0)
                            ,0)) as SXPT,
                 sum(decode(a.registertypeid_chr,
                            0002,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)
                            ,0)) as FZR,
                sum(decode(a.registertypeid_chr,
                            0002,
                            decode(a.symbol,0,decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),0)
                            ,0)) as SXFZR,                           
                 sum(decode(a.registertypeid_chr,
                            0003,
                           decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)
                            ,0)) as ZR,
                sum(decode(a.registertypeid_chr,
                            0003,
                            decode(a.symbol,0,decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),0)
                            ,0)) as SXZR,  
                 sum(decode(a.registertypeid_chr,
                            0004,
                           decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)
                            ,0)) as JZ,
                sum(decode(a.registertypeid_chr,
                            0004,
                            decode(a.symbol,0,decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),0)
                            ,0)) as SXJZ,                              
                 sum(decode(a.registertypeid_chr,
                            0005,
                            decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0)
                            ,0)) as ZZ,
                sum(decode(a.registertypeid_chr,
                            0005,
                            decode(a.symbol,0,decode(a.flag_int, 1, 1, 2, 1, 3, -1, 4, 1, 0),0)
                            ,0)) as SXZZ,                              
                b.lastname_vchr as colxm,
                b.empno_chr as colgh
            from (select t.*,k.diagdr_chr,
                        DECODE(TO_CHAR(t.recorddate_dat, 'DAY'),
                                '星期日',
                                '0',
                                '星期六',
                                '0',
                                '1') as symbol
                    from t_opr_patientregister t,
                         t_opr_outpatientrecipe k
                    where t.registerid_chr=k.registerid_chr
                    and t.isnurseregister_int <> 1
                    and t.hjalririaid_chr = ? 
                    and k.hjalririaid_chr = ? 
                    and t.recorddate_dat between
                        to_date( ? , 'yyyy-mm-dd hh24:mi:ss') and
                        to_date( ? , 'yyyy-mm-dd hh24:mi:ss')) a,
                t_bse_employee b
            where b.hjalririaid_chr = ? and a.diagdr_chr= b.empid_chr(+)
            [str1]          
         group by a.diagdr_chr, b.lastname_vchr, b.empno_chr) t1,
        (select sum(t.rcharge) GHF,
                sum(decode(t.registertypeid_chr, 0001, t.dcharge, 0)) as PTF,
                sum(decode(t.registertypeid_chr, 0002, t.dcharge, 0)) as FZRF,
                sum(decode(t.registertypeid_chr, 0003, t.dcharge, 0)) as ZRF,
                sum(decode(t.registertypeid_chr, 0004, t.dcharge, 0)) as JZF,
                sum(decode(t.registertypeid_chr, 0005, t.dcharge, 0)) as ZZF,
                sum(t.gcharge) GBF,
                t.deptname_vchr,
                t.diagdr_chr
            from (  select  a.registertypeid_chr,                        
                        (select payment_mny * discount_dec
                            from t_opr_patientregdetail d
                            where d.registerid_chr = a.registerid_chr
                            and d.hjalririaid_chr = ?
                            and d.chargeid_chr = '001') as rcharge,                            
                        (select payment_mny * discount_dec
                            from t_opr_patientregdetail d
                            where d.registerid_chr = a.registerid_chr
                            and d.hjalririaid_chr = ?
                            and d.chargeid_chr = '002') as dcharge,                            
                        (select payment_mny * discount_dec
                            from t_opr_patientregdetail d
                            where d.registerid_chr = a.registerid_chr
                            and d.hjalririaid_chr = ?
                            and d.chargeid_chr = '003') as gcharge, 
                            e.deptname_vchr,                           
                            f.diagdr_chr                            
                    from t_opr_patientregister a,
                        t_bse_patientpaytype  b,
                        t_bse_employee        c,
                        t_bse_patientidx      d,
                        t_bse_deptdesc        e,
                        t_opr_outpatientrecipe f,
                        t_bse_patient         g
                    where a.registerid_chr=f.registerid_chr
                    and a.paytypeid_chr = b.paytypeid_chr
                    and a.patientid_chr = d.patientid_chr
                    and f.diagdept_chr = e.deptid_chr
                    and a.patientid_chr = g.patientid_chr
                     and f.diagdr_chr = c.empid_chr
                    and a.isnurseregister_int <> 1
                    and a.hjalririaid_chr = ?
                    and b.hjalririaid_chr = ?
                    and c.hjalririaid_chr = ?
                    and d.hjalririaid_chr = ?
                    and e.hjalririaid_chr = ?
                    and f.hjalririaid_chr = ?
                    and g.hjalririaid_chr = ?
                    [str2] 
                    and a.recorddate_dat between
                        to_date( ? , 'yyyy-mm-dd hh24:mi:ss') and
                        to_date( ? , 'yyyy-mm-dd hh24:mi:ss')) t
            group by   t.deptname_vchr,t.diagdr_chr) t2
    where t1.diagdr_chr = t2.diagdr_chr
    order by t1.colgh";
            // Each marker sits where its "?" must fall in the positional parameter order. [str1]
            // lands in the t1 half, after the employee hjalriria filter, where b is t_bse_employee.
            // [str2] lands in the t2 half, after the seven hjalriria filters, where e is
            // t_bse_deptdesc. Moving either marker means changing the fill order below to match.
            strSql = strSql.Replace("[str1]", pywhere);
            // Replace swaps every occurrence of the marker, and each marker appears once. Empty
            // filter strings leave nothing behind.
            strSql = strSql.Replace("[str2]", depwhere);
            // Allocated only after the filters are known, because its length depends on how many
            // optional values were collected.
            IDataParameter[] objsqlParameterCollection = null;
            // Opened per call and disposed in finally, as in the other methods.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // There are 20 fixed placeholders, plus one each for a chosen doctor and a chosen
            // department. The identity number is written into the SQL text, so it adds none. With
            // both doctor and department chosen there are 22 parameters: the doctor number at 8,
            // hjalriria ids at 9 to 18, the department at 19, and the start and end dates at 20 and
            // 21.
            objHRPSvc.CreateDatabaseParameter(20 + lstDocValues.Count + lstDepValues.Count, out objsqlParameterCollection);
            objsqlParameterCollection[0].Value = p_strHjalririaID;
            objsqlParameterCollection[1].Value = p_strHjalririaID;
            objsqlParameterCollection[2].Value = p_strHjalririaID;
            objsqlParameterCollection[3].Value = p_strHjalririaID;
            objsqlParameterCollection[4].Value = p_strHjalririaID;
            objsqlParameterCollection[5].Value = strStart;
            objsqlParameterCollection[6].Value = strEnd;
            objsqlParameterCollection[7].Value = p_strHjalririaID;
            // Slots 0 to 4 are the three txt_dep hjalriria ids and the t and k hjalriria ids. Slots
            // 5 and 6 are the dates, and slot 7 is the employee hjalriria id. Everything after this
            // depends on which filters were chosen.
            int intIndex = 8;
            // With no doctor chosen this loop does nothing, and the hjalriria ids start at slot 8.
            foreach (object objValue in lstDocValues)
            {
                objsqlParameterCollection[intIndex++].Value = objValue;
            }
            // These ten hjalriria ids cover the three charge-detail subqueries and the seven table
            // filters in t2. They must stay between the doctor value and the department value.
            for (int i = 0; i < 10; i++)
            {
                // With no filters chosen these fill slots 8 to 17. The dates then take 18 and 19,
                // matching the 20 allocated.
                objsqlParameterCollection[intIndex++].Value = p_strHjalririaID;
            }
            // Runs after the ten hjalriria ids because the department placeholder in [str2]
            // follows all of them in the SQL text.
            foreach (object objValue in lstDepValues)
            {
                objsqlParameterCollection[intIndex++].Value = objValue;
            }
            // The post-increment leaves intIndex on the last slot, so the end date fills exactly
            // the final element.
            objsqlParameterCollection[intIndex++].Value = strStart;
            // No increment here. Adding another placeholder would need both a larger allocation
            // and one more fill after this line.
            objsqlParameterCollection[intIndex].Value = strEnd;
            
            try
            {
                // Result code and table come back as in the by-department report.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtResult, objsqlParameterCollection);
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                // Failures are logged and swallowed, so the method returns 0 with whatever table
                // the service left in dtResult.
                clsLogText objLog = new clsLogText();
                //异常处理
                bool blnRes = objLog.LogError(ex);

            }
            finally
            {
                // The service is released whether or not the query threw.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // Returns 0 when the query threw, otherwise the service's code.
            return lngRes;
        }


        /// <summary>
        /// 获取科室名及科室ID
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="m_dtDept"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDeptInfo(string p_strHjalririaID, out DataTable m_dtDept)
        {
            // Starts as an empty table. If anything inside the try throws before the query assigns
            // it, the caller gets that empty table rather than null.
            m_dtDept = new DataTable();
            // Returns the id and name of the departments in one hjalriria that carry the attribute
            // id in the filter, one row per matching department.
            string strSql = @"select t.deptid_chr,t.deptname_vchr from t_bse_deptdesc t where t.hjalririaid_chr = ? and t.attributeid='0000002'";
            long lngRes = 0;
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                IDataParameter[] objsqlParameterCollection = null;
                // Unlike the report methods, parameter setup sits inside the try, so a failure
                // here is logged too.
                objHRPTableService.CreateDatabaseParameter(1, out objsqlParameterCollection);
                objsqlParameterCollection[0].Value = p_strHjalririaID;
                // The out call replaces the empty table with the query result.
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out m_dtDept, objsqlParameterCollection);
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                // Logged and swallowed, so the caller sees 0.
                clsLogText objLog = new clsLogText();
                //异常处理
                bool blnRes = objLog.LogError(ex);
            }
            finally
            {
                // Released on every path.
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            // Returns the service code, or 0 after a logged failure.
            return lngRes;

        }

        /// <summary>
        /// 获取医生信息
        /// </summary>
        /// <param name="DepId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDocInfo(out DataTable m_dtDept, string DepId, string DocType, string p_strHjalririaID)
        {
            // Filled by exactly one of the four branches below, which differ by department and
            // doctor-type sentinels.
            string strSql = "";
            long lngRes = 0;
            // Null until the query assigns it. Unlike m_lngGetDeptInfo, a failed query can leave
            // the caller with null.
            m_dtDept = null;
            IDataParameter[] objsqlParameterCollection = null;
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            // "0000000" means every department and "0" means every employee identity.
            if (DepId == "0000000")
            {
                if (DocType == "0")
                {
                    // 1 is bound to the always-true 1=? test, so this branch returns every
                    // employee of the hjalriria.
                    strSql = @"select empid_chr,lastname_vchr from t_bse_employee where hjalririaid_chr = ? and 1=?";
                    objHRPTableService.CreateDatabaseParameter(2, out objsqlParameterCollection);
                    objsqlParameterCollection[0].Value = p_strHjalririaID;
                    objsqlParameterCollection[1].Value = 1;
                }
                else
                {
                    strSql = @"select empid_chr,lastname_vchr from t_bse_employee where hjalririaid_chr = ? and employeeidentity_int=?";
                    objHRPTableService.CreateDatabaseParameter(2, out objsqlParameterCollection);
                    objsqlParameterCollection[0].Value = p_strHjalririaID;
                    // Convert.ToInt16 runs outside the try, so a non-numeric DocType throws to the
                    // caller without being logged.
                    objsqlParameterCollection[1].Value = Convert.ToInt16(DocType);
                }
            }
            else
            {
                if (DocType != "0")
                {
                    // Employees are tied to departments through t_bse_deptemp, so each employee
                    // appears once per matching deptemp row for the department.
                    strSql = @"select a.empid_chr,a.lastname_vchr 
                              from  t_bse_employee a, t_bse_deptemp b 
                              where a.empid_chr=b.empid_chr
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                              and employeeidentity_int=?
                              and b.deptid_chr=?";
                    // Parameter order matches the SQL: employee hjalriria id, deptemp hjalriria
                    // id, identity, department id.
                    objHRPTableService.CreateDatabaseParameter(4, out objsqlParameterCollection);
                    objsqlParameterCollection[0].Value = p_strHjalririaID;
                    objsqlParameterCollection[1].Value = p_strHjalririaID;
                    objsqlParameterCollection[2].Value = Convert.ToInt16(DocType);
                    objsqlParameterCollection[3].Value = DepId;
                }
                else
                {
                    strSql = @"select a.empid_chr,a.lastname_vchr 
                              from  t_bse_employee a, t_bse_deptemp b 
                              where a.empid_chr=b.empid_chr
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                                and b.deptid_chr=?";
                    // Three values: the two hjalriria ids, then the department id.
                    objHRPTableService.CreateDatabaseParameter(3, out objsqlParameterCollection);
                    objsqlParameterCollection[0].Value = p_strHjalririaID;
                    objsqlParameterCollection[1].Value = p_strHjalririaID;
                    objsqlParameterCollection[2].Value = DepId;
                }
            }
            try
            {
                // Runs whichever SQL and parameter set the branches chose. The table holds
                // empid_chr and lastname_vchr.
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out m_dtDept, objsqlParameterCollection);
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                // Logged and swallowed, returning 0.
                clsLogText objLog = new clsLogText();
                //异常处理
                bool blnRes = objLog.LogError(ex);
            }
            finally
            {
                // Released on every path.
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 药品入库金额统计表
        /// </summary>
        /// <param name="strHjalririaId"></param>
        /// <param name="strStart"></param>
        /// <param name="strEnd"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]        
        public long m_lngGetDrugInCount(string strHjalririaId, string strStart, string strEnd, string p_strHjalririaID, out DataTable dtResult)
        {
            // Stays 0 if the query throws.
            long lngRes = 0;
            dtResult = null;

            // Only charges with status_int 1 and the three listed item categories are counted. The
            // inner query turns recdate_dat into a 'yyyy-mm-dd' string, so grouping sums per
            // calendar day and category, and sorting the string is chronological. For example, two
            // same-day charges of 10 and 5 in one category give one row of 15.
            String strSql = @"
 select recdate_dat,
       sum(tolfee_mny)as tolfee_mny,
       typeid_chr
  from(select to_char(a.recdate_dat,'yyyy-mm-dd')as recdate_dat,
       b.tolfee_mny,
       c.typeid_chr
      from t_opr_charge                a,
           t_opr_outpatientrecipesumde b,
           t_bse_chargeitemextype      c
      where a.chargeno_chr = b.chargeno_chr
      and b.itemcatid_chr = c.typeid_chr
      and a.status_int = 1
      and a.hjalririaid_chr = ?
      and b.hjalririaid_chr = ?
      and c.hjalririaid_chr = ?
      and b.itemcatid_chr in ('1005', '1011' ,'1016')
      and a.recdate_dat between
       to_date(?,'yyyy-mm-dd HH24:mi:ss') and
       to_date(?, 'yyyy-mm-dd HH24:mi:ss'))
      group by recdate_dat,typeid_chr
      order by recdate_dat";
            // Filled by CreateDatabaseParameter below.
            IDataParameter[] objsqlParameterCollection = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // Parameter order is three hjalriria ids, for a, b and c, then start and end.
            objHRPSvc.CreateDatabaseParameter(5, out objsqlParameterCollection);
            objsqlParameterCollection[0].Value = p_strHjalririaID;
            objsqlParameterCollection[1].Value = p_strHjalririaID;
            objsqlParameterCollection[2].Value = p_strHjalririaID;
            objsqlParameterCollection[3].Value = strStart;
            objsqlParameterCollection[4].Value = strEnd;

            try
            {
                // One row comes back per day and category that had matching charges. Days with
                // none are absent, not zero.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtResult, objsqlParameterCollection);
            }
            catch (Exception ex)
            {
                string strErr = ex.Message;
                // Logged and swallowed, returning 0.
                clsLogText objLog = new clsLogText();
                //异常处理
                bool blnRes = objLog.LogError(ex);

            }
            finally
            {
                // Released on every path.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            // Returns the service code, or 0 after a logged failure.
            return lngRes;
        }

        /// <summary>
        /// 获取指定日期指定医院的已经发生了业务但尚未结账的操作员列表（操作日期范围：1900-1-1到指定日期）
        /// </summary>
        /// <param name="p_strEndDate">指定日期</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_dtbNoBalanceList">返回的未结账操作员列表</param>
        /// <returns>0：InValid；
        ///          1：多条或单条记录返回正常；
        ///          -1：异常</returns>
        [AutoComplete]
        public long m_lngGetChargeNoBalanceEmpList(string p_strEndDate, string p_strHjalririaID, out System.Data.DataTable p_dtbNoBalanceList)
        {
            // An exception that reaches the catch leaves this at 0, not -1.
            long lngRes = 0;
            // Null until the query assigns it.
            p_dtbNoBalanceList = null;

            string strSql = "";

            // Operators come from two sources. The first is registrations with no settlement,
            // where flag_int 3 credits returnemp_chr and other flags credit registeremp_chr. The
            // second is reprints with type_chr '2' and no recdate_dat. Dates are truncated to the
            // day, and DISTINCT after UNION ALL leaves one row per hjalriria, operator and day. The
            // end date is inclusive, and there is no lower bound.
            strSql = @"select distinct tt.hjalririaid_chr, tt.operemp_chr, tt.operdate_dat
  from (select t.hjalririaid_chr,
               decode(t.flag_int, 3, t.returnemp_chr, t.registeremp_chr) as operemp_chr,
               trunc(t.recorddate_dat) as operdate_dat
          from t_opr_patientregister t
         where t.balanceemp_chr is null
           and t.balance_dat is null
           and t.hjalririaid_chr = ?
           and t.recorddate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
        union all
        select t.hjalririaid_chr,
               t.printemp_chr as operemp_chr,
               trunc(t.printdate_dat) as operdate_dat
          from t_opr_invoicerepeatprint t
         where t.type_chr = '2'
           and t.recdate_dat is null
           and t.hjalririaid_chr = ?
           and t.printdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')) tt";

            // Created outside the try so that finally can always dispose it.
            clsHRPTableService objHRPTableService = new clsHRPTableService();

            try
            {
                IDataParameter[] objsqlParameterCollection = null;

                // Each half of the union takes a hjalriria id and then the end date, in that order.
                objHRPTableService.CreateDatabaseParameter(4, out objsqlParameterCollection);
                objsqlParameterCollection[0].Value = p_strHjalririaID;
                objsqlParameterCollection[1].Value = p_strEndDate;
                objsqlParameterCollection[2].Value = p_strHjalririaID;
                objsqlParameterCollection[3].Value = p_strEndDate;

                //返回值：0：InValid；1：多条或单条记录返回正常；-1：异常
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out p_dtbNoBalanceList, objsqlParameterCollection);

                // Disposed here on success and again in finally.
                objHRPTableService.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                // The failure is only logged. The caller gets 0 and possibly a null table.
                objLogText.LogError(objEx);
            }
            finally
            {
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }

            // Returns the service's code, or 0 if the query threw.
            return lngRes;
        }
    }
}
