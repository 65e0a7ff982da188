/*
 * Reads inpatient item return requests from an Oracle database for several review queues: pharmacy
 * review of type 2 returns, first and second level confirmation, one request's review history and
 * charge lines, and a general search. Each public method first asks the base class to check the
 * caller's privilege and returns early, without touching the database, when that check is
 * negative. It then builds SQL with positional ? placeholders and fills a parameter array in the
 * same left-to-right order. It runs the SQL through a new clsHRPTableService and returns a
 * DataTable, a flag or a status. Every query limits each table it reads to the caller's hjalriria
 * id, and nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// Marked as a pooled COM+ component that joins a caller's transaction when one exists. The
    /// class keeps no fields, so a pooled instance carries nothing from one call to the next. Each
    /// method's AutoComplete attribute lets COM+ complete the transaction when the method returns
    /// without throwing. Because every method catches its own exceptions, failures reach the caller
    /// through the return value rather than as an exception.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ItemReturnComfirm_Query : clsMiddleTierBase
    {
        /// <summary>
        /// Lists pending pharmacy-review returns for one pharmacy department on one calendar day,
        /// optionally narrowed by inpatient number and apply id. It returns -1 when the privilege
        /// check fails or the query throws. Otherwise it returns the status from
        /// lngGetDataTableWithParameters, and p_dtbApply holds the rows.
        /// m_lngGetInvoiceReturnApplyMedHaveComfirm is its counterpart for requests the pharmacy
        /// has already reviewed.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngGetInvoiceReturnApplyMed(IPrincipal p_objPrincipal, string p_strMedDeptId, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID)
        {
            // Assigned first so the out parameter is set even when the method returns early after
            // a failed privilege check.
            p_dtbApply = null;
            long lngRes = -1;
            clsHRPTableService s_HRPSvr = null;
            //检查该函数调用情况是否可以被记录
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetInvoiceReturnApplyMed");
            // A negative result from the base class check ends the call here, before any service
            // object is created, so p_dtbApply stays null.
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                s_HRPSvr = new clsHRPTableService();

                string sbSQL = "";
                // Lists pharmacy-type returns (type_int 2) that are still waiting for pharmacy
                // review (medconfirm_int 0) in one pharmacy department, oldest first. Joins marked
                // (+) are Oracle outer joins. Their hjalririaid_chr(+) tests keep them outer, so a
                // request with no matching employee or department still appears, with empty names.
                sbSQL = @"select t.applyid_chr,
       t.needcomfirmtimes_int,
       t.havecomfirmtimes_int,
       t.medconfirm_int,
       t.operempid_chr,
       t.operdate_dat,
       t.registerid_chr,
       t.type_int,
       t.remark_vchr,
       a.lastname_vchr as operempname_vchr,
       b.inpatientid_chr,
       b.deptid_chr,
       b.areaid_chr,
       c.lastname_vchr        as patientname_vchr,
       d.deptname_vchr
  from t_opr_bih_itemreturnapply t, t_bse_employee a,
       t_opr_bih_register        b,
       t_bse_patient             c,
       t_bse_deptdesc            d
 where t.operempid_chr = a.empid_chr(+)
   and t.registerid_chr = b.registerid_chr
   and b.patientid_chr = c.patientid_chr
   and b.deptid_chr = d.deptid_chr(+)
   and t.type_int = 2
   and t.medconfirm_int = 0
   and t.meddept_vchr = ?
    {0}
 and t.hjalririaid_chr=?  and a.hjalririaid_chr(+)=?  and b.hjalririaid_chr=?  and c.hjalririaid_chr=?  and d.hjalririaid_chr(+)=? 
order by t.operdate_dat";

                string strSearchCondition = "";
                List<string> lstParameters = new List<string>();
                lstParameters.Add(p_strMedDeptId);

                // In this method the date filter is always added, unlike in the level queries. The
                // two marks cover the whole day of p_strApplyDate, which must be in yyyy-mm-dd
                // form for to_date to accept the suffixed strings. For an input D the bounds are D
                // 00:00:00 and D 23:59:59, both inclusive under between.
                strSearchCondition += " and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                lstParameters.Add(p_strApplyDate + " 00:00:00");
                lstParameters.Add(p_strApplyDate + " 23:59:59");
                

                // An empty or null filter adds neither SQL nor a parameter, which keeps the text
                // and the list in step. With both filters given, the list holds 1 department id, 2
                // date bounds, 1 inpatient id, 1 apply id and 5 hjalriria ids, 10 values in all.
                // With neither filter it holds 8.
                if (!string.IsNullOrEmpty(p_strInpatientId))
                {
                    strSearchCondition += " and b.inpatientid_chr = ? ";
                    lstParameters.Add(p_strInpatientId);
                }
                if (!string.IsNullOrEmpty(p_strApplyId))
                {
                    strSearchCondition += " and t.applyid_chr = ? ";
                    lstParameters.Add(p_strApplyId);
                }
                // Placeholders are positional. The list must follow the ? marks in the final text:
                // department id, then the filters in the order they are added to {0}, then these
                // five hjalriria ids. They fill the five hjalririaid_chr marks after {0}.
                for (int j = 0; j < 5; j++)
                {
                    lstParameters.Add(p_strHjalririaID);
                }

                // Replaces {0} with the collected conditions. The SQL text has no other braces, so
                // any brace added to it later would have to be doubled for string.Format to accept
                // it.
                sbSQL = string.Format(sbSQL, strSearchCondition);

                if (lstParameters.Count > 0)
                {
                    IDataParameter[] objParameters = null;
                    // The service creates an array of the requested length, and each value is
                    // copied in by index, so position i in the list binds to the i-th ? in the
                    // final text.
                    s_HRPSvr.CreateDatabaseParameter(lstParameters.Count, out objParameters);
                    for (int i = 0; i < lstParameters.Count; i++)
                    {
                        objParameters[i].Value = lstParameters[i];
                    }
                    lngRes = s_HRPSvr.lngGetDataTableWithParameters(sbSQL, out p_dtbApply, objParameters);
                }
                else
                {
                    lngRes = s_HRPSvr.lngGetDataTableWithoutParameters(sbSQL, out p_dtbApply);
                }

                // The service object is disposed here on the normal path; the finally block only
                // clears the local reference.
                s_HRPSvr.Dispose();
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
                clsLogText objLogText = new clsLogText();
                // The exception is logged through clsLogText and the method reports -1 instead of
                // rethrowing, so the caller sees only the status value.
                objLogText.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                s_HRPSvr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Lists type 2 returns in one pharmacy department on one day that the pharmacy has already
        /// reviewed. The only test on medconfirm_int is that it is not 0, so both approved and
        /// rejected requests appear. Filters, parameter order and return values follow
        /// m_lngGetInvoiceReturnApplyMed.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngGetInvoiceReturnApplyMedHaveComfirm(IPrincipal p_objPrincipal, string p_strMedDeptId, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID)
        {
            p_dtbApply = null;
            long lngRes = -1;
            clsHRPTableService s_HRPSvr = null;
            //检查该函数调用情况是否可以被记录
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetInvoiceReturnApplyMedHaveComfirm");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                s_HRPSvr = new clsHRPTableService();

                string sbSQL = "";
                // Identical to the pending pharmacy query except for medconfirm_int <> 0, so the
                // two lists split the type 2 requests of one department and day with no overlap.
                sbSQL = @"select t.applyid_chr,
       t.needcomfirmtimes_int,
       t.havecomfirmtimes_int,
       t.medconfirm_int,
       t.operempid_chr,
       t.operdate_dat,
       t.registerid_chr,
       t.type_int,
       t.remark_vchr,
       a.lastname_vchr        as operempname_vchr,
       b.inpatientid_chr,
       b.deptid_chr,
       b.areaid_chr,
       c.lastname_vchr        as patientname_vchr,
       d.deptname_vchr
  from t_opr_bih_itemreturnapply t,
       t_bse_employee            a,
       t_opr_bih_register        b,
       t_bse_patient             c,
       t_bse_deptdesc            d
 where t.operempid_chr = a.empid_chr(+)
   and t.registerid_chr = b.registerid_chr
   and b.patientid_chr = c.patientid_chr
   and b.deptid_chr = d.deptid_chr(+)
   and t.type_int = 2
   and t.medconfirm_int <> 0
   and t.meddept_vchr = ?
    {0}
  and t.hjalririaid_chr=?  and a.hjalririaid_chr(+)=?  and b.hjalririaid_chr=?  and c.hjalririaid_chr=?  and d.hjalririaid_chr(+)=? 
order by t.operdate_dat";

                string strSearchCondition = "";
                List<string> lstParameters = new List<string>();
                lstParameters.Add(p_strMedDeptId);

                // The day is required here too, and p_strApplyDate gets the start and end time
                // suffixes appended.
                strSearchCondition += " and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                lstParameters.Add(p_strApplyDate + " 00:00:00");
                lstParameters.Add(p_strApplyDate + " 23:59:59");
                

                if (!string.IsNullOrEmpty(p_strInpatientId))
                {
                    strSearchCondition += " and b.inpatientid_chr = ? ";
                    lstParameters.Add(p_strInpatientId);
                }
                if (!string.IsNullOrEmpty(p_strApplyId))
                {
                    strSearchCondition += " and t.applyid_chr = ? ";
                    lstParameters.Add(p_strApplyId);
                }
                // Same positional order as the pharmacy pending list: department id, filters, then
                // five hjalriria ids.
                for (int j = 0; j < 5; j++)
                {
                    lstParameters.Add(p_strHjalririaID);
                }

                sbSQL = string.Format(sbSQL, strSearchCondition);

                if (lstParameters.Count > 0)
                {
                    IDataParameter[] objParameters = null;
                    s_HRPSvr.CreateDatabaseParameter(lstParameters.Count, out objParameters);
                    for (int i = 0; i < lstParameters.Count; i++)
                    {
                        objParameters[i].Value = lstParameters[i];
                    }
                    lngRes = s_HRPSvr.lngGetDataTableWithParameters(sbSQL, out p_dtbApply, objParameters);
                }
                else
                {
                    lngRes = s_HRPSvr.lngGetDataTableWithoutParameters(sbSQL, out p_dtbApply);
                }

                s_HRPSvr.Dispose();
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                s_HRPSvr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Lists requests waiting at confirmation level p_intComfirmLevel. Level 1 selects requests
        /// with no confirmation yet, and level 2 selects requests needing two confirmations that
        /// have one. The date, inpatient and apply id filters are all optional here, and there is
        /// no department filter.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngGetInvoiceReturnApplyByLevel(IPrincipal p_objPrincipal, int p_intComfirmLevel, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID)
        {
            p_dtbApply = null;
            long lngRes = -1;
            clsHRPTableService s_HRPSvr = null;
            //检查该函数调用情况是否可以被记录
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetInvoiceReturnApplyByLevel");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                s_HRPSvr = new clsHRPTableService();

                string sbSQL = "";
                // Level 1 takes non-type 2 requests at once, but type 2 requests only after the
                // pharmacy has approved them (medconfirm_int = 1). Because AND binds tighter than
                // OR, the condition reads as type_int <> 2 or (type_int = 2 and medconfirm_int =
                // 1). The -- text in the SQL is an Oracle line comment that ends at its line
                // break, so {0} on the next line stays part of the statement. Joining those lines
                // would comment it out.
                if (p_intComfirmLevel == 1)
                {
                    sbSQL = @"select t.applyid_chr,
       t.needcomfirmtimes_int,
       t.havecomfirmtimes_int,
       t.medconfirm_int,
       t.operempid_chr,
       t.operdate_dat,
       t.registerid_chr,
       t.type_int,
       t.remark_vchr,
       a.lastname_vchr as operempname_vchr,
       b.inpatientid_chr,
       b.deptid_chr,
       b.areaid_chr,
       c.lastname_vchr        as patientname_vchr,
       d.deptname_vchr
  from t_opr_bih_itemreturnapply t, t_bse_employee a,
       t_opr_bih_register        b,
       t_bse_patient             c,
       t_bse_deptdesc            d
 where t.operempid_chr = a.empid_chr(+)
   and t.registerid_chr = b.registerid_chr
   and b.patientid_chr = c.patientid_chr
   and b.deptid_chr = d.deptid_chr(+)
   and t.havecomfirmtimes_int = 0
   and (t.type_int <> 2 or t.type_int = 2 and t.medconfirm_int = 1)  --药房审核通过的
    {0}
 and t.hjalririaid_chr=?  and a.hjalririaid_chr(+)=?  and b.hjalririaid_chr=?  and c.hjalririaid_chr=?  and d.hjalririaid_chr(+)=? 
order by t.operdate_dat";
                }
                else if (p_intComfirmLevel == 2)
                {
                    // Level 2 matches only two-step requests with exactly one confirmation
                    // recorded. A request with needcomfirmtimes_int 2 and havecomfirmtimes_int 1
                    // appears here, while one at 2 and 2 shows up instead in the level 2 list of
                    // m_lngGetInvoiceReturnApplyHaveComfirmByLevel.
                    sbSQL = @"select t.applyid_chr,
       t.needcomfirmtimes_int,
       t.havecomfirmtimes_int,
       t.medconfirm_int,
       t.operempid_chr,
       t.operdate_dat,
       t.registerid_chr,
       t.type_int,
       t.remark_vchr,
       a.lastname_vchr        as operempname_vchr,
       b.inpatientid_chr,
       b.deptid_chr,
       b.areaid_chr,
       c.lastname_vchr        as patientname_vchr,
       d.deptname_vchr
  from t_opr_bih_itemreturnapply t,
       t_bse_employee           a,
       t_opr_bih_register       b,
       t_bse_patient            c,
       t_bse_deptdesc           d
 where t.operempid_chr = a.empid_chr(+)
   and t.registerid_chr = b.registerid_chr
   and b.patientid_chr = c.patientid_chr
   and b.deptid_chr = d.deptid_chr(+)
   and t.needcomfirmtimes_int = 2
   and t.havecomfirmtimes_int = 1
    {0}
  and t.hjalririaid_chr=?  and a.hjalririaid_chr(+)=?  and b.hjalririaid_chr=?  and c.hjalririaid_chr=?  and d.hjalririaid_chr(+)=? 
order by t.operdate_dat";
                }

                string strSearchCondition = "";
                List<string> lstParameters = new List<string>();
                // The day filter is skipped when no date is given, so requests from all dates are
                // listed. For example, with no date, inpatient number or apply id, only the five
                // hjalriria ids are bound.
                if (!string.IsNullOrEmpty(p_strApplyDate))
                {
                    strSearchCondition += " and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                    lstParameters.Add(p_strApplyDate + " 00:00:00");
                    lstParameters.Add(p_strApplyDate + " 23:59:59");
                }

                if (!string.IsNullOrEmpty(p_strInpatientId))
                {
                    strSearchCondition += " and b.inpatientid_chr = ? ";
                    lstParameters.Add(p_strInpatientId);
                }
                if (!string.IsNullOrEmpty(p_strApplyId))
                {
                    strSearchCondition += " and t.applyid_chr = ? ";
                    lstParameters.Add(p_strApplyId);
                }
                // There is no department placeholder here, so the optional filters come first,
                // then the five hjalriria ids.
                for (int j = 0; j < 5; j++)
                {
                    lstParameters.Add(p_strHjalririaID);
                }

                sbSQL = string.Format(sbSQL, strSearchCondition);

                if (lstParameters.Count > 0)
                {
                    IDataParameter[] objParameters = null;
                    s_HRPSvr.CreateDatabaseParameter(lstParameters.Count, out objParameters);
                    for (int i = 0; i < lstParameters.Count; i++)
                    {
                        objParameters[i].Value = lstParameters[i];
                    }
                    lngRes = s_HRPSvr.lngGetDataTableWithParameters(sbSQL, out p_dtbApply, objParameters);
                }
                else
                {
                    lngRes = s_HRPSvr.lngGetDataTableWithoutParameters(sbSQL, out p_dtbApply);
                }

                s_HRPSvr.Dispose();
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                s_HRPSvr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the review history of one request as a single table. It holds the pharmacy's
        /// decision, when there is one, and every row recorded in t_opr_bih_itemreturncomfirm for
        /// that apply id.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngGetInvoiceReturnComfirmByApplyId(IPrincipal p_objPrincipal, string p_strApplyId, out DataTable p_dtbComfirm, string p_strHjalririaID)
        {
            p_dtbComfirm = null;
            long lngRes = -1;
            clsHRPTableService s_HRPSvr = null;
            //检查该函数调用情况是否可以被记录
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetInvoiceReturnComfirmByApplyId");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                s_HRPSvr = new clsHRPTableService();

                // The first branch turns the pharmacy review stored on the request into a history
                // row and tags it with comfirmtimes_int -1 to set it apart from rows taken from
                // the confirmation table. Union all lines the branches up by position, so both
                // must keep the same seven columns in the same order. The result's column names
                // come from the first branch's aliases. With no order by, the statement does not
                // fix the row order.
                string sbSQL = @"select t.applyid_chr,
       -1                     as comfirmtimes_int,
       t.medconfirm_int       as result_int,
       t.medreason_vchr       as remark_vchr,
       t.medconfirmempid_vchr as operempid_chr,
       t.medconfirmdate_dat   as operdate_dat,
       a.lastname_vchr        as operempname_vchr
  from t_opr_bih_itemreturnapply t, t_bse_employee a
 where t.medconfirmempid_vchr = a.empid_chr(+)
   and t.type_int = 2
   and t.medconfirm_int <> 0
   and t.applyid_chr = ? and t.hjalririaid_chr=? and a.hjalririaid_chr(+)=? 
union all
select t.applyid_chr,
       t.comfirmtimes_int,
       t.result_int,
       t.remark_vchr,
       t.operempid_chr,
       t.operdate_dat,
       a.lastname_vchr as operempname_vchr
  from t_opr_bih_itemreturncomfirm t, t_bse_employee a
 where t.operempid_chr = a.empid_chr(+)
   and t.applyid_chr = ? and t.hjalririaid_chr=? and a.hjalririaid_chr(+)=? ";

                // Six values in statement order: apply id and two hjalriria ids for the pharmacy
                // branch, then the same three for the confirmation branch.
                IDataParameter[] objParameters = null;
                // Exactly six parameters match the six ? marks. Adding a mark to either branch
                // means raising this count and shifting the later indexes.
                s_HRPSvr.CreateDatabaseParameter(6, out objParameters);
                objParameters[0].Value = p_strApplyId;
            objParameters[1].Value = p_strHjalririaID; objParameters[2].Value = p_strHjalririaID; 
objParameters[3].Value = p_strApplyId;objParameters[4].Value = p_strHjalririaID; objParameters[5].Value = p_strHjalririaID; 
                lngRes = s_HRPSvr.lngGetDataTableWithParameters(sbSQL, out p_dtbComfirm, objParameters);

                s_HRPSvr.Dispose();
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                s_HRPSvr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Lists requests already past confirmation level p_intComfirmLevel. Level 1 selects any
        /// request with at least one confirmation, and level 2 selects two-step requests with both
        /// confirmations recorded. Filters and parameter order follow
        /// m_lngGetInvoiceReturnApplyByLevel.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngGetInvoiceReturnApplyHaveComfirmByLevel(IPrincipal p_objPrincipal, int p_intComfirmLevel, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID)
        {
            p_dtbApply = null;
            long lngRes = -1;
            clsHRPTableService s_HRPSvr = null;
            //检查该函数调用情况是否可以被记录
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetInvoiceReturnApplyHaveComfirmByLevel");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                s_HRPSvr = new clsHRPTableService();

                string sbSQL = "";
                // Level 1 tests only havecomfirmtimes_int > 0, with no type or pharmacy condition.
                // A request with need 2 and have 1 therefore appears here and also in the level 2
                // pending list, and one with 2 and 2 appears here and in the level 2 confirmed
                // list.
                if (p_intComfirmLevel == 1)
                {
                    sbSQL = @"select t.applyid_chr,
       t.needcomfirmtimes_int,
       t.havecomfirmtimes_int,
       t.medconfirm_int,
       t.operempid_chr,
       t.operdate_dat,
       t.registerid_chr,
       t.type_int,
       t.remark_vchr,
       a.lastname_vchr        as operempname_vchr,
       b.inpatientid_chr,
       b.deptid_chr,
       b.areaid_chr,
       c.lastname_vchr        as patientname_vchr,
       d.deptname_vchr
  from t_opr_bih_itemreturnapply t,
       t_bse_employee            a,
       t_opr_bih_register        b,
       t_bse_patient             c,
       t_bse_deptdesc            d
 where t.operempid_chr = a.empid_chr(+)
   and t.registerid_chr = b.registerid_chr
   and b.patientid_chr = c.patientid_chr
   and b.deptid_chr = d.deptid_chr(+)
   and t.havecomfirmtimes_int > 0
    {0}
 and t.hjalririaid_chr=?  and a.hjalririaid_chr(+)=?  and b.hjalririaid_chr=?  and c.hjalririaid_chr=?  and d.hjalririaid_chr(+)=?   
order by t.operdate_dat";
                }
                else if (p_intComfirmLevel == 2)
                {
                    sbSQL = @"select t.applyid_chr,
       t.needcomfirmtimes_int,
       t.havecomfirmtimes_int,
       t.medconfirm_int,
       t.operempid_chr,
       t.operdate_dat,
       t.registerid_chr,
       t.type_int,
       t.remark_vchr,
       a.lastname_vchr        as operempname_vchr,
       b.inpatientid_chr,
       b.deptid_chr,
       b.areaid_chr,
       c.lastname_vchr        as patientname_vchr,
       d.deptname_vchr
  from t_opr_bih_itemreturnapply t,
       t_bse_employee            a,
       t_opr_bih_register        b,
       t_bse_patient             c,
       t_bse_deptdesc            d
 where t.operempid_chr = a.empid_chr(+)
   and t.registerid_chr = b.registerid_chr
   and b.patientid_chr = c.patientid_chr
   and b.deptid_chr = d.deptid_chr(+)
   and t.needcomfirmtimes_int = 2
   and t.havecomfirmtimes_int = 2
    {0}
 and t.hjalririaid_chr=?  and a.hjalririaid_chr(+)=?  and b.hjalririaid_chr=?  and c.hjalririaid_chr=?  and d.hjalririaid_chr(+)=?
order by t.operdate_dat";
                }

                string strSearchCondition = "";
                List<string> lstParameters = new List<string>();
                // Whole-day bounds are built from p_strApplyDate only when a date is given.
                if (!string.IsNullOrEmpty(p_strApplyDate))
                {
                    strSearchCondition += " and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                    lstParameters.Add(p_strApplyDate + " 00:00:00");
                    lstParameters.Add(p_strApplyDate + " 23:59:59");
                }

                if (!string.IsNullOrEmpty(p_strInpatientId))
                {
                    strSearchCondition += " and b.inpatientid_chr = ? ";
                    lstParameters.Add(p_strInpatientId);
                }
                if (!string.IsNullOrEmpty(p_strApplyId))
                {
                    strSearchCondition += " and t.applyid_chr = ? ";
                    lstParameters.Add(p_strApplyId);
                }
                // Optional filters, then the five hjalriria ids, in the order their ? marks appear.
                for (int j = 0; j < 5; j++)
                {
                    lstParameters.Add(p_strHjalririaID);
                }

                sbSQL = string.Format(sbSQL, strSearchCondition);

                if (lstParameters.Count > 0)
                {
                    IDataParameter[] objParameters = null;
                    s_HRPSvr.CreateDatabaseParameter(lstParameters.Count, out objParameters);
                    for (int i = 0; i < lstParameters.Count; i++)
                    {
                        objParameters[i].Value = lstParameters[i];
                    }
                    lngRes = s_HRPSvr.lngGetDataTableWithParameters(sbSQL, out p_dtbApply, objParameters);
                }
                else
                {
                    lngRes = s_HRPSvr.lngGetDataTableWithoutParameters(sbSQL, out p_dtbApply);
                }

                s_HRPSvr.Dispose();
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                s_HRPSvr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the charge lines of one return request. Each line has the amount to return from
        /// t_opr_bih_itemreturndetail and the original charge's item, price, unit, spec and order
        /// ids. It also has the executing department name, order name and order category when these
        /// exist.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngGetItemReturnDetailByApplyId(IPrincipal p_objPrincipal, string p_strApplyId, out DataTable p_dtbDetail, string p_strHjalririaID)
        {
            p_dtbDetail = null;
            long lngRes = -1;
            clsHRPTableService s_HRPSvr = null;
            //检查该函数调用情况是否可以被记录
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngGetItemReturnDetailByApplyId");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                s_HRPSvr = new clsHRPTableService();

                // The detail-to-charge join is inner, so a detail row whose charge is missing for
                // this hjalriria id is dropped. The department, order and order dictionary joins
                // are outer, so their columns come back empty when there is no match. The
                // dictionary is reached through the order, so a charge without an order also has
                // no category or part.
                string sbSQL = @"select a.applyid_chr,
       a.returnamount_dec,
       b.pchargeid_chr,
       b.chargeitemname_chr,
       b.unitprice_dec,
       b.unit_vchr,
       b.orderid_chr as orderid,
       b.orderexecid_chr as orderexecid,
       b.spec_vchr,
       c.deptname_vchr as execdeptname_vchr,
       d.name_vchr as ordername,
       e.ordercateid_chr as ordercateid,
       e.partid_vchr
  from t_opr_bih_itemreturndetail a,
       t_opr_bih_patientcharge    b,
       t_bse_deptdesc             c,
       t_opr_bih_order            d,
       t_bse_bih_orderdic         e
 where a.pchargeid_chr = b.pchargeid_chr
   and b.clacarea_chr = c.deptid_chr(+)
   and b.orderid_chr = d.orderid_chr(+)
   and d.orderdicid_chr = e.orderdicid_chr(+)
   and a.applyid_chr = ?
and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr(+)=? and d.hjalririaid_chr(+)=? and e.hjalririaid_chr(+)=?";

                IDataParameter[] objParameters = null;
                // One apply id followed by five hjalriria ids, matching the placeholders from left
                // to right.
                s_HRPSvr.CreateDatabaseParameter(6, out objParameters);
                // Index 0 is the apply id, and indexes 1 to 5 are the hjalriria ids for tables a
                // to e in that order.
                objParameters[0].Value = p_strApplyId;
                objParameters[1].Value = p_strHjalririaID; objParameters[2].Value = p_strHjalririaID; objParameters[3].Value = p_strHjalririaID; objParameters[4].Value = p_strHjalririaID; objParameters[5].Value = p_strHjalririaID;
                lngRes = s_HRPSvr.lngGetDataTableWithParameters(sbSQL, out p_dtbDetail, objParameters);

                s_HRPSvr.Dispose();
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                s_HRPSvr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Answers whether the item still has an unfinished return; true means a return is still
        /// being confirmed. The id is compared with a.orderexecid_chr, and only the most recent
        /// request reached through that execution's charges is judged. p_strReason is filled only
        /// when the pharmacy rejected that request.
        /// </summary>
        [AutoComplete(true)]
        public bool m_blnCheckItemIsReturnComfirming(IPrincipal p_objPrincipal, string p_strPchargeId, out string p_strReason, string p_strHjalririaID)
        {
            p_strReason = "";
            // Starts as true, so a failed privilege check, a thrown exception or a non-positive
            // query status all leave the answer true.
            bool b_blnIsReturnComfirming = true;
            long lngRes = -1;
            clsHRPTableService s_HRPSvr = null;
            //检查该函数调用情况是否可以被记录
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_blnCheckItemIsReturnComfirming");
            if (lngRes < 0)
            {
                return true;
            }
            try
            {
                s_HRPSvr = new clsHRPTableService();

                // Walks from the order execution to its charges, then to the detail rows that cite
                // those charges, then to the requests holding those rows. All joins are inner, so
                // only executions with a return request produce rows.
                string sbSQL = @"select c.needcomfirmtimes_int,
       c.havecomfirmtimes_int,
       c.type_int,
       c.medconfirm_int,
       c.medreason_vchr
  from t_opr_bih_orderexecute     a,
       t_opr_bih_patientcharge    b,
       t_opr_bih_itemreturnapply  c,
       t_opr_bih_itemreturndetail d
 where a.orderexecid_chr = b.orderexecid_chr
   and b.pchargeid_chr = d.pchargeid_chr
   and c.applyid_chr = d.applyid_chr
   and a.orderexecid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? 
 order by c.operdate_dat desc";

                IDataParameter[] objParameters = null;
                // Five values: the id for a.orderexecid_chr, then one hjalriria id for each joined
                // table.
                s_HRPSvr.CreateDatabaseParameter(5, out objParameters);
                objParameters[0].Value = p_strPchargeId;
            objParameters[1].Value = p_strHjalririaID; objParameters[2].Value = p_strHjalririaID; objParameters[3].Value = p_strHjalririaID; objParameters[4].Value = p_strHjalririaID; 
                DataTable dtb = null;
                lngRes = s_HRPSvr.lngGetDataTableWithParameters(sbSQL, out dtb, objParameters);
                // Only a positive status from the query is treated as a usable result; any other
                // value leaves the default.
                if (lngRes > 0)
                {
                    if (dtb != null && dtb.Rows.Count > 0)
                    {
                        // Rows are sorted by operdate_dat descending, so row 0 is the newest
                        // request and older ones are ignored.
                        DataRow dr = dtb.Rows[0];
                        // Type 2 requests go through the pharmacy first. A medconfirm_int of -1
                        // closes the request and returns the reason text; otherwise the request is
                        // finished only when the two confirmation counts are equal. For example,
                        // need 2 and have 2 gives false, while need 2 and have 1 gives true.
                        if (dr["type_int"].ToString().Trim() == "2")
                        {
                            if (dr["medconfirm_int"].ToString().Trim() == "-1")
                            {
                                // The reason is a fixed prefix followed by the trimmed
                                // medreason_vchr value.
                                p_strReason = "未通过，原因：" + dr["medreason_vchr"].ToString().Trim();
                                b_blnIsReturnComfirming = false;
                            }
                            else if (dr["needcomfirmtimes_int"].ToString().Trim() == dr["havecomfirmtimes_int"].ToString().Trim())
                            {
                                b_blnIsReturnComfirming = false;
                            }
                        }
                        else if (dr["needcomfirmtimes_int"].ToString().Trim() == dr["havecomfirmtimes_int"].ToString().Trim())
                        {
                            // Other types have no pharmacy step and are finished once the counts
                            // match. The counts are compared as trimmed text, so two null columns
                            // both read as empty strings and count as equal.
                            b_blnIsReturnComfirming = false;
                        }
                    }
                    // When no request row is found, the answer is false.
                    if (dtb == null || dtb.Rows.Count == 0)
                    {
                        b_blnIsReturnComfirming = false;
                    }
                }

                s_HRPSvr.Dispose();
            }
            catch (Exception ex)
            {
                // The exception is logged but the answer is not changed, so it stays true unless
                // an earlier branch had already set it to false.
                string strError = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                s_HRPSvr = null;
            }
            return b_blnIsReturnComfirming;
        }

        /// <summary>
        /// Searches return requests of every type and state, with optional filters on a date range,
        /// inpatient number p_strZyh and apply id. Unlike the other list queries, p_strBeginDate
        /// and p_strEndDate are bound as given, so each must already be a full yyyy-mm-dd
        /// hh24:mi:ss string.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngItemReturnApplyQuery(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, string p_strZyh, string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID)
        {
            p_dtbApply = null;
            long lngRes = -1;
            clsHRPTableService s_HRPSvr = null;
            //检查该函数调用情况是否可以被记录
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngItemReturnApplyQuery");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                s_HRPSvr = new clsHRPTableService();

                string sbSQL = @"select t.applyid_chr,
       t.needcomfirmtimes_int,
       t.havecomfirmtimes_int,
       t.medconfirm_int,
       t.operempid_chr,
       t.operdate_dat,
       t.registerid_chr,
       t.type_int,
       t.remark_vchr,
       a.lastname_vchr        as operempname_vchr,
       b.inpatientid_chr,
       b.deptid_chr,
       b.areaid_chr,
       c.lastname_vchr        as patientname_vchr,
       d.deptname_vchr
  from t_opr_bih_itemreturnapply t,
       t_bse_employee            a,
       t_opr_bih_register        b,
       t_bse_patient             c,
       t_bse_deptdesc            d
 where t.operempid_chr = a.empid_chr(+)
   and t.registerid_chr = b.registerid_chr
   and b.patientid_chr = c.patientid_chr
   and b.deptid_chr = d.deptid_chr(+)
     {0}
and t.hjalririaid_chr=?  and a.hjalririaid_chr(+)=?  and b.hjalririaid_chr=?  and c.hjalririaid_chr=?  and d.hjalririaid_chr(+)=?
order by t.operdate_dat";

                string strSearchCondition = "";
                List<string> lstParameters = new List<string>();
                // The range is applied only when both ends are given; a single bound on its own is
                // ignored.
                if (!string.IsNullOrEmpty(p_strBeginDate) && !string.IsNullOrEmpty(p_strEndDate))
                {
                    strSearchCondition += " and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
                    lstParameters.Add(p_strBeginDate);
                    lstParameters.Add(p_strEndDate);
                }

                if (!string.IsNullOrEmpty(p_strZyh))
                {
                    strSearchCondition += " and b.inpatientid_chr = ? ";
                    lstParameters.Add(p_strZyh);
                }
                if (!string.IsNullOrEmpty(p_strApplyId))
                {
                    strSearchCondition += " and t.applyid_chr = ? ";
                    lstParameters.Add(p_strApplyId);
                }
                // Optional date range, inpatient number and apply id, then five hjalriria ids, in
                // placeholder order.
                for (int j = 0; j < 5; j++)
                {
                    lstParameters.Add(p_strHjalririaID);
                }

                sbSQL = string.Format(sbSQL, strSearchCondition);

                if (lstParameters.Count > 0)
                {
                    IDataParameter[] objParameters = null;
                    s_HRPSvr.CreateDatabaseParameter(lstParameters.Count, out objParameters);
                    for (int i = 0; i < lstParameters.Count; i++)
                    {
                        objParameters[i].Value = lstParameters[i];
                    }
                    lngRes = s_HRPSvr.lngGetDataTableWithParameters(sbSQL, out p_dtbApply, objParameters);
                }
                else
                {
                    lngRes = s_HRPSvr.lngGetDataTableWithoutParameters(sbSQL, out p_dtbApply);
                }

                s_HRPSvr.Dispose();
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                lngRes = -1;
            }
            finally
            {
                s_HRPSvr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Reports through p_blnIsHaveConfirmed whether a request has reached confirmation level
        /// p_intComfirmLevel, and returns the query status. A request counts as not yet confirmed
        /// while havecomfirmtimes_int is below the level. At level 2, one confirmation finds a row
        /// and gives false, while two confirmations find none and keep true.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngCheckInvoiceReturnApplyIsHaveConfirmed(IPrincipal p_objPrincipal, string p_strApplyId, int p_intComfirmLevel, out bool p_blnIsHaveConfirmed, string p_strHjalririaID)
        {
            // Stays true unless a row comes back. An apply id that matches nothing in this
            // hjalriria is therefore reported as confirmed.
            p_blnIsHaveConfirmed = true;
            long lngRes = -1;
            clsHRPTableService s_HRPSvr = null;
            //检查该函数调用情况是否可以被记录
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().FullName, "m_lngCheckInvoiceReturnApplyIsHaveConfirmed");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                s_HRPSvr = new clsHRPTableService();

                // select 1 only tests whether a row exists; the hjalriria filter keeps out
                // requests under other hjalriria ids.
                string sbSQL = @"select 1 from t_opr_bih_itemreturnapply t where t.havecomfirmtimes_int < ? and t.applyid_chr = ? and t.hjalririaid_chr=? ";

                IDataParameter[] objParameters = null;
                s_HRPSvr.CreateDatabaseParameter(3, out objParameters);
                // The level is bound as an int for the numeric comparison, while the apply id and
                // hjalriria id are bound as strings.
                objParameters[0].Value = p_intComfirmLevel;
                objParameters[1].Value = p_strApplyId;
                objParameters[2].Value = p_strHjalririaID;

                DataTable dtb = null;
                lngRes = s_HRPSvr.lngGetDataTableWithParameters(sbSQL, out dtb, objParameters);
                // Any returned row means the request is still below the level. The flag depends
                // only on the rows, not on the status held in lngRes.
                if (dtb != null && dtb.Rows.Count > 0)
                {
                    p_blnIsHaveConfirmed = false;
                }

                s_HRPSvr.Dispose();
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                // Like the other query methods here, this one forces -1 on an exception.
                lngRes = -1;
            }
            finally
            {
                s_HRPSvr = null;
            }
            return lngRes;
        }
    }
}
