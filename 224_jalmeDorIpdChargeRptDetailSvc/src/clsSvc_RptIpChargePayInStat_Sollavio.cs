/*
 * Builds an inpatient income report for one report id, with per-group amounts split into self-pay,
 * jz, tc and qt parts, for charges received in a date range, optionally limited to one receiving
 * operator. After the privilege check the single method reads system parameter "0008" as a
 * ';'-separated list of pay type ids and turns it into two lists of ? marks. It fills the SQL's
 * {0} to {3} slots with string.Format and binds every value by position in one list. The query
 * sums by item category and then maps categories to report groups. Exceptions are logged and the
 * last result code is returned.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Data.OleDb;
using System.Security.Principal;
using System.Collections.Generic;
using System.Linq;
using jalmeDor;
namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    /// <summary>
    /// 医学嵌套一般医疗收入成本统计表
    /// </summary>
    [Transaction(TransactionOption.Supported), ObjectPooling(Enabled = true)]
    public class clsSvc_RptIpChargePayInStat_Sollavio : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        #region 医学嵌套一般医疗收入统计表

        /// <summary>
        /// 取收款员的缴款统计
        /// </summary>
        /// <param name="p_objPrincipal">操作员</param>
        /// <param name="p_strRptId">报表ID</param>
        /// <param name="p_dtDate_begin">结算开始时间</param>
        /// <param name="p_dtDate_end">结算结束时间</param>
        /// <param name="p_dtbPayIn">缴款员的缴款统计</param>
        [AutoComplete]
        public long m_lngGetIpChargePayIn_Sollavio(IPrincipal p_objPrincipal, string p_strRptId, DateTime p_dtDate_begin,
                                  DateTime p_dtDate_end, string BALANCEEMP, out DataTable p_dtbPayIn,string p_strHjalririaID)
        {
            // Stays null when the privilege check fails and is filled through ref by the query.
            p_dtbPayIn = null;
            long lngRes = 0;

            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;
            string strSql = "";

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsSvc_RptIpChargePayInStat_Sollavio", "m_lngGetIpChargePayIn_Sollavio");
            if (lngRes < 0)
            {
                return -1;
            }

            try
            {
                objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                // Subquery x sums per item category the total, plus acctsum_mny split into ybfee
                // (pay type in the list) and gffee (pay type not in it); y sums each category's
                // discount as totalmoney_dec * (100 - newdiscount_dec) / 100, so 200 at discount
                // 90 gives 20. The outer join and nvl turn a category missing from y into 0; zf is
                // the rest, so total 1000, gf 300, yb 200, yh 50 gives 450. Categories without a
                // group fall under a fixed placeholder name, and zero totals are dropped.
                strSql = @"select nvl(s.groupname_chr, '未定义') as fpflname,
                                       sum(nvl(t.tolfee, 0) - nvl(t.gffee, 0) - nvl(t.ybfee, 0) -
                                           nvl(t.yhfee, 0)) as zf,
                                       sum(nvl(t.gffee, 0)) as jz,
                                       sum(nvl(t.ybfee, 0)) as tc,
                                       sum(nvl(t.yhfee, 0)) as qt
                                  from (select x.itemcatid_chr,
                                               x.tolfee,
                                               x.sbfee,
                                               y.yhfee,
                                               x.ybfee,
                                               x.gffee
                                          from (select x1.itemcatid_chr,
                                                       sum(x1.tolfee) as tolfee,
                                                       sum(x1.sbfee) as sbfee,
                                                       sum(x1.ybfee) as ybfee,
                                                       sum(x1.gffee) as gffee
                                                  from (select f.itemcatid_chr as itemcatid_chr,
                                                               sum(f.totalsum_mny) as tolfee,
                                                               sum(f.totalsum_mny - f.acctsum_mny) as sbfee,
                                                               sum(case
                                                                     when d.paytypeid_chr in ({0}) then
                                                                      f.acctsum_mny
                                                                     else
                                                                      0
                                                                   end) as ybfee,
                                                               sum(case
                                                                     when d.paytypeid_chr not in ({1}) then
                                                                      f.acctsum_mny
                                                                     else
                                                                      0
                                                                   end) as gffee
                                                          from t_opr_bih_charge d, t_opr_bih_chargecat f
                                                         where d.chargeno_chr = f.chargeno_chr
                                                           and d.recflag_int = 1 
 and d.hjalririaid_chr=? and f.hjalririaid_chr=?
                                                           and d.recdate_dat between
                                                               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                            {2}
                                                         group by d.paytypeid_chr, f.itemcatid_chr) x1
                                                 group by x1.itemcatid_chr) x,
                                               (select g.calccateid_chr as itemcatid_chr,
                                                       sum(nvl(g.totalmoney_dec * (100 - g.newdiscount_dec) / 100,
                                                               0)) as yhfee
                                                  from t_opr_bih_charge d, t_opr_bih_chargeitementry g
                                                 where d.chargeno_chr = g.chargeno_chr
                                                   and d.recflag_int = 1
                                                   and d.status_int = 1
 and d.hjalririaid_chr=? and g.hjalririaid_chr=?
                                                   and d.recdate_dat between
                                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                     {3}
                                                 group by g.calccateid_chr) y
                                         where x.itemcatid_chr = y.itemcatid_chr(+)) t,
                                       (select a.groupid_chr, a.groupname_chr, b.typeid_chr
                                          from t_aid_rpt_gop_def a, t_aid_rpt_gop_rla b
                                         where a.rptid_chr = b.rptid_chr(+)
                                           and a.groupid_chr = b.groupid_chr(+)
                                           and a.rptid_chr = ? and a.hjalririaid_chr=? and b.hjalririaid_chr=?) s
                                 where t.itemcatid_chr = s.typeid_chr(+)
                                   and tolfee <> 0
                                 group by s.groupid_chr, s.groupname_chr
                                 order by s.groupid_chr";
                // Values are added in the same order as the ? marks in the final SQL: the {0}
                // list, the {1} list, hjalriria ×2, begin, end, the optional operator, hjalriria ×2,
                // begin, end, the optional operator, then report id and hjalriria ×2.
                List<string> paramList = new List<string>();
                // holder1 and holder2 become the ? lists that replace {0} and {1}.
                string holder1 = string.Empty;
                string holder2 = string.Empty;
                //查询付款方式参数表
                List<string> payTypeArray = objHRPSvc.m_strGetSysParaValue("0008", p_strHjalririaID).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (string item in payTypeArray)
                {
                    // For two ids holder1 grows to " ?,  ?, "; Trim and TrimEnd(',') then leave
                    // "?,  ?".
                    holder1 += " ?, ";
                    paramList.Add(item);
                }
                holder1 = holder1.Trim().TrimEnd(',');
                if (holder1 == string.Empty)
                {
                    // An empty list would leave in () with nothing inside, so a literal is put in
                    // its place and no value is added for it.
                    holder1 = "''";
                }
                // The same ids are added a second time because each ? in the {1} list needs its
                // own value.
                foreach (string item in payTypeArray)
                {
                    holder2 += " ?, ";
                    paramList.Add(item);
                }
                holder2 = holder2.Trim().TrimEnd(',');
                if (holder2 == string.Empty)
                {
                    holder2 = "''";
                }

                paramList.Add(p_strHjalririaID);
                paramList.Add(p_strHjalririaID);
                // Only the date part of each DateTime is used; the fixed times make the range
                // cover both end days in full.
                paramList.Add(p_dtDate_begin.ToString("yyyy-MM-dd 00:00:00"));
                paramList.Add(p_dtDate_end.ToString("yyyy-MM-dd 23:59:59"));

                string strEmp = "";
                // The operator clause and its value are added together, so marks and values stay
                // equal in number; the same clause fills both {2} and {3}, which is why the value
                // is added twice.
                if (!(string.IsNullOrEmpty(BALANCEEMP)))
                {
                    strEmp = " and d.recemp_chr = ? ";
                    paramList.Add(BALANCEEMP);
                }

                paramList.Add(p_strHjalririaID);
                paramList.Add(p_strHjalririaID);
                paramList.Add(p_dtDate_begin.ToString("yyyy-MM-dd 00:00:00"));
                paramList.Add(p_dtDate_end.ToString("yyyy-MM-dd 23:59:59"));
                if (!(string.IsNullOrEmpty(BALANCEEMP)))
                {
                    strEmp = " and d.recemp_chr = ? ";
                    paramList.Add(BALANCEEMP);
                }
                paramList.Add(p_strRptId);
                paramList.Add(p_strHjalririaID);
                paramList.Add(p_strHjalririaID);
                // Only ? lists and fixed clauses are formatted in; every input reaches the
                // database as a bound value. Any literal brace added to strSql later must be
                // doubled for string.Format.
                strSql = string.Format(strSql, holder1, holder2, strEmp, strEmp);

                // With two pay type ids and an operator this is 2 + 2 + 4 + 1 + 4 + 1 + 3 = 17
                // values; without an operator it is 15.
                int paramLength = paramList.Count;
                objHRPSvc.CreateDatabaseParameter(paramLength, ref objParams);
                for (int i = 0; i < paramLength; i++)
                {
                    objParams[i].Value = paramList[i];
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref p_dtbPayIn, objParams);
                // Reached only when nothing above threw; the finally block only drops the
                // reference.
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                strSql = ex.Message;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                objHRPSvc = null;
            }

            // Holds the privilege code or the query's code; an exception leaves it at whichever
            // was set last.
            return lngRes;
        }
        #endregion




    }
}
