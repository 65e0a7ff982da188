/*
 * Runs privilege-checked report queries that return per-group income tables and the nurse units
 * linked to more than one department. m_lngRptAllDeptIncome first loads the group list for the
 * hjalriria, then for Type 1 or 2 runs three grouped queries: invoice counts, outpatient totals
 * and inpatient totals. All three name their key column groupid_chr and turn a missing group into
 * 'a999', so the caller can match every row to a row of dtGroup. m_lngGetNurseIdHaveOneMoreDept
 * runs one grouped query and copies its ids into a list. Each method checks call privilege before
 * touching the database and logs exceptions instead of rethrowing them.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Data.OleDb;
using System.Security.Principal;
using jalmeDor;
namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    /// <summary>
    /// 用来统计各科室各大类项目的收入。
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public class clsSvc_DeptIncomecs :jalmeDor. Base.MiddleTier.clsMiddleTierBase 
    {
        /// <summary>
        /// Builds the tables for the department-group income report. Type 1 selects by record or
        /// operation date; Type 2 selects only settled or received rows, by their settle or receive
        /// date. Any other Type fills only dtGroup. Returns -1 if the privilege check fails or a
        /// query throws. Otherwise it returns the code of the last query that ran.
        /// </summary>
        [AutoComplete]
        public long m_lngRptAllDeptIncome(IPrincipal p_objPrincipal,string BeginDate, string EndDate, int Type, out DataTable dtGroup, out DataTable dtRecNums, out DataTable dtMz, out DataTable dtZy,string p_strHjalririaID)
        {
            // lngRes holds the latest result code, and each query overwrites it, so the code from
            // an earlier query is not kept.
            long lngRes = 0;
            string strSql = "";
            // The out tables are created before the privilege check, so even a -1 return hands the
            // caller non-null, empty tables.
            dtGroup = new DataTable();
            dtRecNums = new DataTable();
            dtMz = new DataTable();
            dtZy = new DataTable();

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsSvc_DeptIncomecs", "m_lngRptAllDeptIncome");
            if (lngRes < 0)
            {
                return -1;
            }
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService tabService = new jalmeDor.Base.HRPService.clsHRPTableService();
                // objParams is rebuilt through ref before every query, so each call gets an array
                // sized for its own ? marks.
                IDataParameter[] objParams = null;

                // The inner query lists this hjalriria's groups sorted by sort_int, and union all
                // adds one fixed 'a999' row so rows that later queries file under 'a999' still
                // find a group.
                strSql = @"select groupid_chr, groupname_vchr
                          from  (select a.groupid_chr, a.groupname_vchr 
                                  from t_bse_groupdesc a  where a.hjalririaid_chr=?
                                 order by a.sort_int)
                         union all 
                         select 'a999' as groupid_chr, '未定义组' as groupname_vchr
                           from dual";
                tabService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;
               lngRes = tabService.lngGetDataTableWithParameters(strSql, ref dtGroup, objParams);

                // Type 1 picks rows by the date they were recorded (outpatient) or operated
                // (inpatient), whether or not they were settled.
                if (Type == 1)
                {
                    #region 门诊应收
                    // Counts invoices per group for recipes with recipeflag_int = 1. Status 1 or 3
                    // adds one and any other status subtracts one, so statuses 1, 1, 3, 2 in one
                    // group give 1 + 1 + 1 - 1 = 2.
                    strSql = @"select   nvl(c.groupid_chr, 'a999') as groupid_chr, sum(case c.status_int when 1 then 1 when 3 then 1 else -1 end) as recnums
                                from t_opr_outpatientrecipe a,
                                     t_opr_reciperelation b,
                                     t_opr_outpatientrecipeinv c
                               where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                                 and b.seqid = c.outpatrecipeid_chr                                 
                                 and a.recipeflag_int = 1
                                 and (c.recorddate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                           and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                     )
  and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=?
                            group by c.groupid_chr";
                    // Values are bound by position. The order must match the ? marks: begin, end,
                    // then the hjalriria for a, b and c.
                    tabService.CreateDatabaseParameter(5, ref objParams);
                    // BeginDate and EndDate must be yyyy-mm-dd strings to fit the to_date mask;
                    // the appended times make both end days count in full, from midnight to
                    // 23:59:59.
                    objParams[0].Value = BeginDate + " 00:00:00";
                    objParams[1].Value = EndDate + " 23:59:59";
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    lngRes = tabService.lngGetDataTableWithParameters(strSql, ref dtRecNums, objParams);

                    // Outpatient income sums totalsum_mny per group straight from the invoice
                    // table, with no status or settle filter.
                    strSql = @"select   nvl(a.groupid_chr, 'a999') as groupid_chr, sum (a.totalsum_mny) as totalsum
                                from t_opr_outpatientrecipeinv a
                               where (a.recorddate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                           and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                     )
 and a.hjalririaid_chr=?
                            group by a.groupid_chr";
                    tabService.CreateDatabaseParameter(3, ref objParams);
                    objParams[0].Value = BeginDate + " 00:00:00";
                    objParams[1].Value = EndDate + " 23:59:59";
                    objParams[2].Value = p_strHjalririaID;
                    lngRes = tabService.lngGetDataTableWithParameters(strSql, ref dtMz, objParams);


                    // Inpatient income sums entry amounts for charges with status_int = 1, keyed
                    // by the doctor's group and renamed groupid_chr so it lines up with the
                    // outpatient tables.
                    strSql = @"select   nvl(a.doctorgroupid_chr, 'a999') as groupid_chr, sum (a.totalmoney_dec) as totalsum
                                from t_opr_bih_chargeitementry a, t_opr_bih_charge b
                               where a.chargeno_chr = b.chargeno_chr 
                                 and b.status_int = 1
                                 and (b.operdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                         and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                     )
 and a.hjalririaid_chr=? and b.hjalririaid_chr=?
                            group by a.doctorgroupid_chr";
                    // Four values: the two dates, then the hjalriria for a and for b.
                    tabService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = BeginDate + " 00:00:00";
                    objParams[1].Value = EndDate + " 23:59:59";
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = tabService.lngGetDataTableWithParameters(strSql, ref dtZy, objParams);

                    #endregion
                }
                else if (Type == 2)
                {
                    #region 门诊实收
                    // Type 2 repeats the count query but keeps only invoices with balanceflag_int
                    // = 1 and filters by balance_dat instead of recorddate_dat.
                    strSql = @"select   nvl(c.groupid_chr, 'a999') as groupid_chr,  sum(case c.status_int when 1 then 1 when 3 then 1 else -1 end) as recnums
                                from t_opr_outpatientrecipe a,
                                     t_opr_reciperelation b,
                                     t_opr_outpatientrecipeinv c
                               where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                                 and b.seqid = c.outpatrecipeid_chr                               
                                 and a.recipeflag_int = 1 
                                 and c.balanceflag_int = 1
                                 and (c.balance_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                        and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                     )
  and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=?
                            group by c.groupid_chr";
                    tabService.CreateDatabaseParameter(5, ref objParams);
                    objParams[0].Value = BeginDate + " 00:00:00";
                    objParams[1].Value = EndDate + " 23:59:59";
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    objParams[4].Value = p_strHjalririaID;
                    lngRes = tabService.lngGetDataTableWithParameters(strSql, ref dtRecNums, objParams);

                    // Outpatient totals here also require balanceflag_int = 1 and use balance_dat.
                    strSql = @"select   nvl(a.groupid_chr, 'a999') as groupid_chr, sum (a.totalsum_mny) as totalsum
                                from t_opr_outpatientrecipeinv a
                               where (a.balance_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                        and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                     ) 
                                 and a.balanceflag_int = 1
 and a.hjalririaid_chr=?
                            group by a.groupid_chr";
                    tabService.CreateDatabaseParameter(3, ref objParams);
                    objParams[0].Value = BeginDate + " 00:00:00";
                    objParams[1].Value = EndDate + " 23:59:59";
                    objParams[2].Value = p_strHjalririaID;
                    lngRes = tabService.lngGetDataTableWithParameters(strSql, ref dtMz, objParams);

                    // Inpatient totals here require recflag_int = 1 besides status_int = 1 and
                    // filter by recdate_dat.
                    strSql = @"select   nvl(a.doctorgroupid_chr, 'a999') as groupid_chr, sum (a.totalmoney_dec) as totalsum
                                from t_opr_bih_chargeitementry a, t_opr_bih_charge b
                               where a.chargeno_chr = b.chargeno_chr 
                                 and b.status_int = 1
                                 and b.recflag_int = 1
                                 and (b.recdate_dat between to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                                        and to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                                     )
 and a.hjalririaid_chr=? and b.hjalririaid_chr=?
                            group by a.doctorgroupid_chr";
                    tabService.CreateDatabaseParameter(4, ref objParams);
                    objParams[0].Value = BeginDate + " 00:00:00";
                    objParams[1].Value = EndDate + " 23:59:59";
                    objParams[2].Value = p_strHjalririaID;
                    objParams[3].Value = p_strHjalririaID;
                    lngRes = tabService.lngGetDataTableWithParameters(strSql, ref dtZy, objParams);
                    #endregion
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown. Tables filled before the failure are
                // kept, and the caller gets -1.
                lngRes = -1;
                string errMsg = ex.Message;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
            }
            return lngRes;
        }


        /// <summary>
        /// Lists nurse units that have more than one active (t_status_int = 1) department link in
        /// this hjalriria. The out list stays null when none are found or the query fails, so
        /// callers must check for null rather than for an empty list.
        /// </summary>
        [AutoComplete]
        public long m_lngGetNurseIdHaveOneMoreDept(IPrincipal p_objPrincipal
                                           ,out System.Collections.Generic.List<string> p_lstNurseIdHaveOneMoreDept
                                           ,string p_strHjalririaID)
       {
            p_lstNurseIdHaveOneMoreDept = null;
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal
                                             , "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsSvc_DeptIncomecs"
                                             , "m_lngGetNurseIdHaveOneMoreDept");
            if (lngRes < 0)
            {
                return -1;
            }

            // Declared outside the try so the finally block can dispose it even when the query
            // throws.
            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            string strSql = string.Empty;
            try
            {
                // Counts active department links per nurse unit in this hjalriria and keeps only
                // units with at least two.
                strSql = @"select t3.nurseunitid_chr
                              from t_bse_nurseunit_dept_ref t3
                           where t3.t_status_int = 1 and t3.hjalririaid_chr=?
                             group by t3.nurseunitid_chr
                            having count(1) > 1";

                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();

                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strHjalririaID;

                // Starts null and is filled through ref; the check below covers both a null and an
                // empty result.
                System.Data.DataTable dtbHadMoreDept = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbHadMoreDept, objParams);

                if ((dtbHadMoreDept != null) && (dtbHadMoreDept.Rows.Count > 0))
                {
                    // The list is created only when at least one row came back, which is why no
                    // result means null, not an empty list.
                    p_lstNurseIdHaveOneMoreDept = new System.Collections.Generic.List<string>();
                    foreach (System.Data.DataRow dr in dtbHadMoreDept.Rows)
                    {
                        // Ids are trimmed before comparing, so two values that differ only in
                        // surrounding spaces are added once.
                        if(p_lstNurseIdHaveOneMoreDept.Contains(dr["nurseunitid_chr"].ToString().Trim()) == false)
                        {
                          p_lstNurseIdHaveOneMoreDept.Add(dr["nurseunitid_chr"].ToString().Trim());
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                string errMsg = ex.Message;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                // Runs whether or not the query threw, so the service object is released on every
                // path that reached its creation.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }

            // On an exception lngRes keeps the last code assigned to it, from the privilege check
            // or from the query.
            return lngRes;
       }


    }
}
