#region 功能概述

/* 程序名： 费用统计融合表业务层
*/

#endregion

#region using区域

using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

#endregion

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// Rebuilds one report table of doctor workload and income for a hospital ID and a time window.
    /// It first deletes the stored rows in that window and then inserts freshly aggregated rows.
    /// Both statements run on one clsHRPTableService instance, inside the COM+ transaction required
    /// by the class attribute. Because the method is marked AutoComplete, a normal return commits
    /// both statements, and a thrown exception aborts the delete together with the insert. Dates
    /// are always bound as '?' parameters, while the hospital ID is both pasted into the SQL as an
    /// escaped literal and, when it is non-empty, bound again as a parameter.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsSvc_OutpBillIncome_req_CP:clsMiddleTierBase
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="p_strValue">原始值</param>
        /// <returns>转义后的值</returns>
        private static string m_strEscapeSqlValue(string p_strValue)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, so O'Neil
            // becomes O''Neil. A null input returns null, and C# string concatenation then writes
            // nothing between the quotes.
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// 票据统计——插入医生工作量报表(回写数据)
        /// </summary>
        /// <param name="p_strHjalririaId">医院ID</param>
        /// <param name="p_dtmBegin">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="p_strRptID">报表类型ID</param>
        /// <returns>执行状态</returns>
        [AutoComplete]
        public long m_lngSaveDoctorIncome(string p_strHjalririaId, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strRptID)
        {
            string strWhere = string.Empty;
            List<string> lstParams = new List<string>();
            // Both results start at -1. lngRes is overwritten by each execute, so the delete's
            // result is replaced and the caller only ever sees the insert's result.
            long lngRes = -1;           //执行的返回值
            long lngRowsAffected = -1;  //受影响的行
            // The escaped copy is used only where the ID is concatenated into the SQL text. The
            // raw p_strHjalririaId is what gets bound to the '?' placeholders.
            string strHjalririaId = m_strEscapeSqlValue(p_strHjalririaId);
            clsHRPTableService clsSql = new clsHRPTableService();
            try
            {
                #region 清除原来数据
                // The {0} slot is filled later by string.Format with an optional bound filter. The
                // SQL text must contain no other braces, or Format would throw.
                string sql = @"delete from his_rpt_docincome_cp a
                                     where (a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                                       and a.hjalririaid_chr = '" + strHjalririaId + @"'
                                       {0} ";

                strWhere = string.Empty;
                lstParams.Clear();
                // The .NET pattern "yyyy-MM-dd HH:mm:ss" yields the same text the Oracle mask
                // 'yyyy-mm-dd hh24:mi:ss' parses. For example, 3:05 PM is written as 15:05:00,
                // which keeps the 24-hour time intact.
                lstParams.Add(p_dtmBegin.ToString("yyyy-MM-dd HH:mm:ss"));
                lstParams.Add(p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                // A non-empty ID adds a third placeholder and a third value, giving three
                // parameters. An empty ID leaves only the two date parameters.
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    strWhere += " and a.hjalririaid_chr = ? ";
                    lstParams.Add(p_strHjalririaId);
                }

                sql = string.Format(sql, strWhere);
                IDataParameter[] objParams;
                // The array is sized to the list, and values are bound by position. The order of
                // lstParams must therefore match the order of '?' in the final SQL text.
                clsSql.CreateDatabaseParameter(lstParams.Count, out objParams);

                for (int i = 0; i < lstParams.Count; i++)
                {
                    objParams[i].Value = lstParams[i];
                }

                lngRes = clsSql.lngExecuteParameterSQL(sql, ref lngRowsAffected, objParams);
                #endregion


                #region 计算并插入数据
                // Subquery aa sums charge totals per department, doctor, day and hospital. cc
                // counts recipes with flag 1 (zfs) and flag 2 (ffs), adding 1 for charge types 1
                // and 3 and subtracting 1 for types 2 and 4. ee counts zlrc the same way, except
                // that type 3 contributes 0. dd sums fees per item category. In these subqueries
                // the alias deptid_chr holds the department name, defaulting to '未明科室', and that
                // name is what the joins match on. Example: one doctor on one day has flag-1
                // recipes with charge types 1, 1 and 2, so zfs = 1 + 1 − 1 = 1.
                sql = @"insert into his_rpt_docincome_cp
  (recdate_dat,
   diaggroupid_chr,
   diaggroupname_vchr,
   diagdr_chr,
   doctorname_chr,
   diagtimes,
   doctol_mny,
   typeid_chr,
   typename_vchr,
   tolfee_mny,
   doctortype_vchr,
   recipecount_int,
   recipenum_int,
   patientnum_int,
   deptid_chr,
   deptname_vchr,
   hjalririaid_chr)
  select to_date(aa.recdate_dat, 'yyyy-MM-dd') as recdate_dat,
         '[无]',
         aa.deptid_chr,
         aa.doctorid_chr,
         aa.doctorname,
         ee.zlrc,
         aa.alltotalsum_mny,
         dd.groupid_chr,
         nvl(dd.groupname_chr, '新') as groupname_chr,
         cast(dd.tolfee_mny as number(10, 2)) tolfee_mny,
         (case
           when lower(aa.doctorid_chr) like '%t' then
            '退休'
           else
            '在职'
         end) doctor_type,
         cc.zfs,
         cc.ffs,
         cc.zfs,
         aa.deptid,
         aa.deptid_chr,
         aa.hjalririaid_chr
    from (select deptid_chr,
               deptid,
               doctorid_chr, 
               doctorname,
               recdate_dat,
               sum(totalsum_mny) alltotalsum_mny,
               hjalririaid_chr
          from (select nvl(e.deptname_vchr, '未明科室') as deptid_chr,
                        nvl(e.deptid_chr, '未明')  as deptid,
                       c.diagdr_chr as doctorid_chr,
                       to_char(a.recdate_dat, 'yyyy-MM-dd') as recdate_dat,
                       g.lastname_vchr as doctorname,
                       a.totalsum_mny,
                       a.hjalririaid_chr
                  from t_opr_outpatientrecipe c
                 inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                                      f.outpatrecipeid_chr
and f.hjalririaid_chr = '" + strHjalririaId + @"'
                 inner join t_opr_charge a on f.chargeno_chr = a.chargeno_chr
                                          and a.status_int = 1
and a.hjalririaid_chr = '" + strHjalririaId + @"'
                  left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr =  a.hjalririaid_chr
and e.hjalririaid_chr = '" + strHjalririaId + @"'
                  left outer join t_bse_employee g on c.diagdr_chr =
                                                      g.empid_chr
and g.hjalririaid_chr = '" + strHjalririaId + @"'
                   where a.recdate_dat between
                        to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                      to_date(?, 'yyyy-mm-dd hh24:mi:ss')
and c.hjalririaid_chr = '" + strHjalririaId + @"'
                     {0} )
           group by deptid_chr,
                    doctorid_chr,
                    doctorname,
                    recdate_dat,
                    deptid, 
                    hjalririaid_chr) aa,
         (select c.diagdr_chr,
                 nvl(e.deptname_vchr, '未明科室') as deptid_chr,
                 to_char(d.recdate_dat, 'yyyy-MM-dd') as recdate_dat,
                 sum(decode(c.recipeflag_int,
                            1,
                            case d.type_int
                              when 1 then
                               1
                              when 3 then
                               1
                              when 2 then
                               -1
                              when 4 then
                               -1
                            end,
                            0)) as zfs,
                 sum(decode(c.recipeflag_int,
                            2,
                            case d.type_int
                              when 1 then
                               1
                              when 3 then
                               1
                              when 2 then
                               -1
                              when 4 then
                               -1
                            end,
                            0)) as ffs,
                 d.hjalririaid_chr
            from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
and f.hjalririaid_chr = '" + strHjalririaId + @"'
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
and d.hjalririaid_chr = '" + strHjalririaId + @"'
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr =  d.hjalririaid_chr
and e.hjalririaid_chr = '" + strHjalririaId + @"'
           where d.recdate_dat between
                 to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                      to_date(?, 'yyyy-mm-dd hh24:mi:ss')
and c.hjalririaid_chr = '" + strHjalririaId + @"'
              {1}
           group by d.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr,to_char(d.recdate_dat, 'yyyy-MM-dd'), d.hjalririaid_chr) cc,
         (select c.diagdr_chr as doctorid_chr,
                 nvl(e.deptname_vchr, '未明科室') as deptid_chr,
                 to_char(d.recdate_dat, 'yyyy-MM-dd') as recdate_dat,
                 sum(case d.type_int
                       when 1 then
                        1
                       when 2 then
                        -1
                       when 4 then
                        -1
                       else
                        0
                     end) as zlrc,
                 d.hjalririaid_chr
            from t_opr_outpatientrecipe c
         inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                              f.outpatrecipeid_chr
and f.hjalririaid_chr = '" + strHjalririaId + @"'
         inner join t_opr_charge d on f.chargeno_chr = d.chargeno_chr
                                  and d.status_int = 1
and d.hjalririaid_chr = '" + strHjalririaId + @"'
          left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = d.hjalririaid_chr
and e.hjalririaid_chr = '" + strHjalririaId + @"'
           where d.recdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                      to_date(?, 'yyyy-mm-dd hh24:mi:ss')
and c.hjalririaid_chr = '" + strHjalririaId + @"'
                {2}
           group by d.hjalririaid_chr, c.diagdr_chr, e.deptname_vchr,to_char(d.recdate_dat, 'yyyy-MM-dd'), d.hjalririaid_chr) ee,
         (select mm.deptid_chr deptid_chr,
                 mm.doctorid_chr,
                 mm.groupname_chr,
                 mm.groupid_chr,
                 mm.recdate_dat,
                 sum(tolfee_mny) tolfee_mny,
                 mm.hjalririaid_chr
            from (select nvl(e.deptname_vchr, '未明科室') as deptid_chr,
                           b.itemcatid_chr as groupid_chr,
                           c.diagdr_chr as doctorid_chr,
                           '' as groupname_chr,
                           b.tolfee_mny tolfee_mny,
                           to_char(a.recdate_dat, 'yyyy-MM-dd') as recdate_dat,
                           a.hjalririaid_chr
                      from t_opr_outpatientrecipe c
                     inner join t_opr_reciperelation f on c.outpatrecipeid_chr =
                                                          f.outpatrecipeid_chr
and f.hjalririaid_chr = '" + strHjalririaId + @"'
                     inner join t_opr_charge a on f.chargeno_chr = a.chargeno_chr
                                              and a.status_int = 1
and a.hjalririaid_chr = '" + strHjalririaId + @"'
                     inner join t_opr_outpatientrecipesumde b on a.chargeno_chr =
                                                                 b.chargeno_chr
and b.hjalririaid_chr = '" + strHjalririaId + @"'
                      left outer join t_bse_doctorvsdept e on c.diagdr_chr = e.docotorid_chr and e.hjalririaid_chr = a.hjalririaid_chr
and e.hjalririaid_chr = '" + strHjalririaId + @"'
                   where a.recdate_dat between
                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                      to_date(?, 'yyyy-mm-dd hh24:mi:ss')
and c.hjalririaid_chr = '" + strHjalririaId + @"'
                        {3} ) mm
           group by mm.deptid_chr,
                    mm.groupname_chr,
                    mm.doctorid_chr,
                    mm.groupid_chr,
                    mm.recdate_dat,
                    mm.hjalririaid_chr
           order by mm.hjalririaid_chr, mm.groupid_chr) dd
   where aa.deptid_chr = cc.deptid_chr(+)
     and aa.doctorid_chr = cc.diagdr_chr(+)
     and aa.recdate_dat = cc.recdate_dat(+)
     and aa.deptid_chr = ee.deptid_chr(+)
     and aa.doctorid_chr = ee.doctorid_chr(+)
     and aa.recdate_dat =ee.recdate_dat(+)
     and aa.doctorid_chr = dd.doctorid_chr(+)
     and aa.deptid_chr = dd.deptid_chr (+)
     and aa.recdate_dat =dd.recdate_dat(+)
     and aa.hjalririaid_chr = cc.hjalririaid_chr(+)
     and aa.hjalririaid_chr = ee.hjalririaid_chr(+)
     and aa.hjalririaid_chr = dd.hjalririaid_chr(+)";
                // Parameters are appended in text order: {0} in aa, then {1} in cc, {2} in ee and
                // {3} in dd. Each slot contributes begin, end and, when the ID is non-empty, the
                // ID. That gives 12 values with an ID and 8 without.
                lstParams.Clear();
                string strWhere1 = string.Empty; //t_opr_charge
                lstParams.Add(p_dtmBegin.ToString("yyyy-MM-dd HH:mm:ss"));
                lstParams.Add(p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    // The table alias in each filter follows the alias t_opr_charge has in that
                    // subquery: a in aa and dd, d in cc and ee.
                    strWhere1 += " and a.hjalririaid_chr = ? ";
                    lstParams.Add(p_strHjalririaId);
                }
                string strWhere2 = string.Empty; //t_opr_charge
                lstParams.Add(p_dtmBegin.ToString("yyyy-MM-dd HH:mm:ss"));
                lstParams.Add(p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    strWhere2 += " and d.hjalririaid_chr = ? ";
                    lstParams.Add(p_strHjalririaId);
                }
                string strWhere3 = string.Empty; //t_opr_charge
                lstParams.Add(p_dtmBegin.ToString("yyyy-MM-dd HH:mm:ss"));
                lstParams.Add(p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    strWhere3 += " and d.hjalririaid_chr = ? ";
                    lstParams.Add(p_strHjalririaId);
                }
                string strWhere4 = string.Empty; //t_opr_charge
                lstParams.Add(p_dtmBegin.ToString("yyyy-MM-dd HH:mm:ss"));
                lstParams.Add(p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                if (!string.IsNullOrEmpty(p_strHjalririaId))
                {
                    strWhere4 += " and a.hjalririaid_chr = ? ";
                    lstParams.Add(p_strHjalririaId);
                }
                // The four fragments fill {0} to {3} in the same order in which their values were
                // added to lstParams.
                sql = string.Format(sql, strWhere1, strWhere2, strWhere3, strWhere4);

                // objParams is reallocated through out, so the delete's shorter array is not
                // reused.
                clsSql.CreateDatabaseParameter(lstParams.Count, out objParams);

                for (int i = 0; i < lstParams.Count; i++)
                {
                    objParams[i].Value = lstParams[i];
                }

                // The value returned from this insert becomes the method's return value.
                lngRes = clsSql.lngExecuteParameterSQL(sql, ref lngRowsAffected, objParams);
                #endregion
                objParams = null;
                sql = String.Empty;
            }
            catch (Exception exp)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(exp);
                // The error is logged and then rethrown with a bare throw, which keeps the
                // original stack trace. The exception leaving an AutoComplete method aborts the
                // transaction, including the earlier delete.
                throw;
            }
            finally
            {
                // Runs on success and on failure, so the table service is disposed even when an
                // execute throws.
                if (clsSql != null)
                {
                    clsSql.Dispose();
                    clsSql = null;
                }
            }
            // Reached only when both statements completed without an exception. The value is
            // whatever lngExecuteParameterSQL reported for the insert.
            return lngRes;
        }
    }
}
