/*
 * Builds and runs two Oracle report queries over inpatient charge data and returns each result as
 * a DataTable. The workload method checks the caller's privilege and picks one of two SQL texts by
 * report type. It then fills [strTemp] with decode pairs built from colon-separated invoice
 * category codes and [strTemp2] with an optional department IN list. Last, it binds department IDs
 * and four date bounds in the order of the ? marks. The invoice summary method follows the same
 * path: privilege check, SQL chosen by intIsRijie, an optional operator filter put in [strTemp],
 * then two or three bound parameters. Both run the SQL through clsHRPTableService, log any
 * exception through clsLogText, and return the last stored result code.
 */
using System;
using System.Collections;
using jalmeDor.Base.MiddleTier;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    public partial class clsReport : clsMiddleTierBase    
    {

        /// <summary>
        /// 医生工作量统计
        /// </summary>
        public Int64 m_lngGetDoctorWorkCP(IPrincipal p_objPrincipal, int p_strRptType, string p_strStartDate, string p_strEndDate,string RptID,ArrayList DeptIDArr,
            out DataTable p_dtbResult,String p_strHjalririaID)
        {
            // The out table starts null, so callers see null when the privilege check fails or
            // when the query throws before filling it.
            p_dtbResult = null;
            Int64 l_lngRes = 0;            
            // The privilege check runs before any SQL is built; a negative result returns -1 at
            // once and no query is made.
            l_lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                    "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetDoctorWorkCP");
            if (l_lngRes < 0)
            {
                return -1;
            }
            // The hjalriria ID is pasted into the SQL as a quoted literal in many places, so each
            // single quote is doubled. A null ID stays null.
            p_strHjalririaID = p_strHjalririaID == null ? null : p_strHjalririaID.Replace("'", "''");
            // Both SQL texts compute beddaycount for each registration. It is the day of the
            // latest type 8 transfer, or sysdate when there is none, minus the day of the earliest
            // type 2 transfer. to_char then to_date strips the time, so a gap of 5 calendar days
            // gives 5. sysdate keeps its time of day and can leave a fraction, so each value is
            // rounded before summing. A rounded total of 0 becomes 1, which keeps the per-day
            // xiyaofei division from dividing by zero.
            String l_strSql = string.Empty;
            // RptID is split on ':' into invoice category codes that decide which charge rows
            // count toward xiyaofei. Split runs before the try block, so a null RptID throws
            // straight to the caller instead of being logged.
            string[] p_strArr = RptID.Split(':');
            
            // Type 1 reads t_opr_bih_patientcharge, keeps pstatus_int 1 or 2 with status_int 1,
            // and groups by the doctor text on the charge row. Type 2 reads
            // t_opr_bih_chargeitementry and takes the name from t_bse_employee through the charge
            // doctor's ID. Both group first by department, doctor and registration and drop
            // registrations whose summed money is 0. They then group by department and doctor, so
            // totalnumber counts registrations and averageday is beddays over that count.
            if (p_strRptType == 1)
            {
                //主治医生按就诊的医生统计
                l_strSql = @"select tf.deptname_vchr,
                                   tf.doctor_vchr,
                                   tf.totalnumber,
                                   tf.beddays,
                                   round((tf.beddays / tf.totalnumber), 2) as averageday,
                                   tf.totalmoney,
                                   tf.xiyaofei,
                                   round((tf.totalmoney / tf.totalnumber), 2) as averagecost,
                                   round((tf.xiyaofei / beddays), 2) as dayxiyaofei,
                                   round((tf.xiyaofei / tf.totalmoney), 4) as proportion
                              from (select t.deptname_vchr,
                                           t.doctor_vchr,
                                           count(t.registerid_chr) as totalnumber,
                                           decode(sum(round(beddaycount)), 0, 1, sum(round(beddaycount))) as beddays,
                                           sum(t.totalmoney_dec) as totalmoney,
                                           sum(t.xiyaofei) as xiyaofei
                                      from (select c.deptname_vchr,
                                                   a.chargedoctor_vchr doctor_vchr,
                                                   a.registerid_chr,
                                                   to_number(nvl((select to_date(to_char(max(b.operatedate_dat),
                                                                                'yyyy-mm-dd'),
                                                                        'yyyy-mm-dd')
                                                                   from t_opr_bih_transferdetail b
                                                                  where b.registerid_vchr =
                                                                        a.registerid_chr
                                                                    and b.type_int = 8 and b.hjalririaid_chr='" + p_strHjalririaID + @"'),
                                                                 sysdate) -
                                                             (select to_date(to_char(min(b.operatedate_dat),
                                                                                 'yyyy-mm-dd'),
                                                                         'yyyy-mm-dd')
                                                                from t_opr_bih_transferdetail b
                                                               where b.registerid_vchr = a.registerid_chr
                                                                 and b.type_int = 2 and b.hjalririaid_chr='" + p_strHjalririaID + @"')) as beddaycount,
                                                   sum(a.totalmoney_dec) as totalmoney_dec,
                                                   sum(decode(a.invcateid_chr, [strTemp] 0)) as xiyaofei
                                              from t_opr_bih_patientcharge a,
                                                   t_bse_deptemp           b,
                                                   t_bse_deptdesc          c,
                                                   t_opr_bih_register      e
                                             where a.chargedoctorid_chr = b.empid_chr
                                               and b.deptid_chr = c.deptid_chr
                                               and c.inpatientoroutpatient_int = 1
                                               [strTemp2]
                                               and b.default_inpatient_dept_int = 1
                                               and a.pstatus_int in (1, 2)
                                               and a.status_int = 1
                                               and a.registerid_chr = e.registerid_chr
                                               and e.relateregisterid_chr is null
                                               and a.chargeactive_dat between ? and ?
                                               and a.chargeactive_dat between
                                               to_date(?,'yyyy-mm-dd hh24:mi:ss') and
                                               to_date(?,'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
 and e.hjalririaid_chr='" + p_strHjalririaID + @"'
                                             group by c.deptname_vchr, a.chargedoctor_vchr, a.registerid_chr) t
                                             where t.totalmoney_dec<>0
                                     group by t.deptname_vchr, t.doctor_vchr) tf
                             order by tf.deptname_vchr
                            ";



            }
            else if (p_strRptType == 2)
            {
                //按住院医生统计
                l_strSql = @"select tf.deptname_vchr,
                                   tf.lastname_vchr as doctor_vchr,
                                   tf.totalnumber,
                                   tf.beddays,
                                   round((tf.beddays / tf.totalnumber), 2) as averageday,
                                   tf.totalmoney,
                                   tf.xiyaofei,
                                   round((tf.totalmoney / tf.totalnumber), 2) as averagecost,
                                   round((tf.xiyaofei / beddays), 2) as dayxiyaofei,
                                   round((tf.xiyaofei / tf.totalmoney), 4) as proportion
                              from (select t.deptname_vchr,
                                           t.lastname_vchr,
                                           count(t.registerid_chr) as totalnumber,
                                           decode(sum(round(beddaycount)), 0, 1, sum(round(beddaycount))) as beddays,
                                           sum(t.totalmoney_dec) as totalmoney,
                                           sum(t.xiyaofei) as xiyaofei
                                      from (select c.deptname_vchr,
                                                   d.lastname_vchr,
                                                   a.registerid_chr,
                                                   to_number(nvl((select to_date(to_char(max(b.operatedate_dat),
                                                                                'yyyy-mm-dd'),
                                                                        'yyyy-mm-dd')
                                                                   from t_opr_bih_transferdetail b
                                                                  where b.registerid_vchr =
                                                                        a.registerid_chr
                                                                    and b.type_int = 8 and b.hjalririaid_chr='" + p_strHjalririaID + @"'),
                                                                 sysdate) -
                                                             (select to_date(to_char(min(b.operatedate_dat),
                                                                                 'yyyy-mm-dd'),
                                                                         'yyyy-mm-dd')
                                                                from t_opr_bih_transferdetail b
                                                               where b.registerid_vchr = a.registerid_chr
                                                                 and b.type_int = 2 and b.hjalririaid_chr='" + p_strHjalririaID + @"')) as beddaycount,
                                                   sum(a.totalmoney_dec) as totalmoney_dec,
                                                   sum(decode(a.invcateid_chr, [strTemp] 0)) as xiyaofei
                                              from t_opr_bih_chargeitementry a,
                                                   t_bse_deptemp           b,
                                                   t_bse_deptdesc          c,
                                                   t_bse_employee          d,
                                                   t_opr_bih_register      e
                                             where a.chargedoctorid_chr = b.empid_chr
                                               and b.deptid_chr = c.deptid_chr
                                               and a.chargedoctorid_chr=d.empid_chr
                                               and c.inpatientoroutpatient_int = 1
                                               [strTemp2]
                                               and b.default_inpatient_dept_int = 1
                                               and a.registerid_chr = e.registerid_chr
                                               and e.relateregisterid_chr is null
                                               and a.operdate_dat between ? and ?
                                               and a.operdate_dat between
                                               to_date(?,'yyyy-mm-dd hh24:mi:ss') and
                                               to_date(?,'yyyy-mm-dd hh24:mi:ss')
 and a.hjalririaid_chr='" + p_strHjalririaID + @"' and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr='" + p_strHjalririaID + @"'
 and d.hjalririaid_chr='" + p_strHjalririaID + @"' and e.hjalririaid_chr='" + p_strHjalririaID + @"'
                                             group by c.deptname_vchr, d.lastname_vchr, a.registerid_chr) t
                                             where t.totalmoney_dec<>0
                                     group by t.deptname_vchr, t.lastname_vchr) tf
                             order by tf.deptname_vchr
                            ";
            }
            // Date parsing and the query both sit inside the try, so a FormatException from
            // DateTime.Parse or a database error is logged rather than thrown to the caller.
            try
            {
                String p_strWhere = string.Empty;
                
                // One table service object creates the parameters and runs the query, and is
                // disposed once the query call returns.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                
                if (p_strArr.Length != 0)
                {
                    // With departments selected, the department IDs come first and the four date
                    // bounds after them, because the IN list put in [strTemp2] comes before the
                    // date ranges in the SQL.
                    if (DeptIDArr.Count > 0)
                    {
                        // Example: three department IDs give seven parameters; slots 0 to 2 hold
                        // the IDs and slots 3 to 6 the dates.
                        objHRPSvc.CreateDatabaseParameter(DeptIDArr.Count + 4, out objParam);

                        // For RptID "A:B" the loop builds
                        // 'A',a.totalmoney_dec,'B',a.totalmoney_dec,' and the trailing quote is
                        // then cut. The SQL then reads decode(a.invcateid_chr,
                        // 'A',a.totalmoney_dec,'B',a.totalmoney_dec, 0): rows in those categories
                        // add their money to xiyaofei and every other row adds 0. Quotes inside a
                        // code are doubled because the codes go into the SQL as literals.
                        String p_strTemp = "'";
                        for (int i= 0; i < p_strArr.Length; i++)
                        {
                            p_strTemp += p_strArr[i].ToString().Replace("'", "''") + "',a.totalmoney_dec,'";
                        }
                        // Only the final quote is cut; the last comma stays and separates the
                        // pairs from the 0 default in the decode.
                        p_strTemp = p_strTemp.Substring(0,p_strTemp.Length - 1);
                        l_strSql = l_strSql.Replace("[strTemp]", p_strTemp);

                        // Department IDs are bound, not pasted: there is one ? per ID, so three
                        // IDs yield " and c.deptid_chr in (?,?,?)".
                        string p_strWhere1 = " and c.deptid_chr in (";
                        for (int i = 0; i < DeptIDArr.Count; i++)
                        {
                            objParam[i].Value = DeptIDArr[i].ToString();

                            p_strWhere1 += "?,";
                        }
                        // TrimEnd removes the comma after the last ?, then the list is closed.
                        p_strWhere1 = p_strWhere1.TrimEnd(',') + ")";
                        l_strSql = l_strSql.Replace("[strTemp2]", p_strWhere1);


                        // The SQL tests the charge date twice: once against the two DateTime
                        // values and once against the two strings passed through to_date. Both
                        // pairs run from 00:00:00 on the start date to 23:59:59 on the end date.
                        // So p_strStartDate and p_strEndDate must be date-only text that both
                        // DateTime.Parse and the yyyy-mm-dd hh24:mi:ss mask accept.
                        objParam[DeptIDArr.Count].Value = DateTime.Parse(p_strStartDate + " 00:00:00");
                        objParam[DeptIDArr.Count + 1].Value = DateTime.Parse(p_strEndDate + " 23:59:59");
                        objParam[DeptIDArr.Count + 2].Value = p_strStartDate + " 00:00:00";
                        objParam[DeptIDArr.Count + 3].Value = p_strEndDate + " 23:59:59";
                    }
                    else
                    {
                        // Without departments only the four date parameters exist, at slots 0 to
                        // 3, in the same start, end, start text, end text order.
                        objHRPSvc.CreateDatabaseParameter(4, out objParam);
                        String p_strTemp = "'";
                        for (int i = 0; i < p_strArr.Length; i++)
                        {
                            p_strTemp += p_strArr[i].ToString().Replace("'", "''") + "',a.totalmoney_dec,'";
                        }
                        p_strTemp = p_strTemp.Substring(0, p_strTemp.Length - 1);
                        l_strSql = l_strSql.Replace("[strTemp]", p_strTemp);
                        // A blank [strTemp2] drops the department filter, so every default
                        // inpatient department row that meets the other conditions is counted.
                        l_strSql = l_strSql.Replace("[strTemp2]", " ");
                        objParam[0].Value = DateTime.Parse(p_strStartDate + " 00:00:00");
                        objParam[1].Value = DateTime.Parse(p_strEndDate + " 23:59:59");
                        objParam[2].Value = p_strStartDate + " 00:00:00";
                        objParam[3].Value = p_strEndDate + " 23:59:59";
                    }
                }
                else
                {
                    // Here neither placeholder gets any text and only the four date parameters are
                    // bound.
                    l_strSql = l_strSql.Replace("[strTemp]", " ");
                    l_strSql = l_strSql.Replace("[strTemp2]", " ");
                    objHRPSvc.CreateDatabaseParameter(4, out objParam);
                    objParam[0].Value = DateTime.Parse(p_strStartDate + " 00:00:00");
                    objParam[1].Value = DateTime.Parse(p_strEndDate + " 23:59:59");
                    objParam[2].Value = p_strStartDate + " 00:00:00";
                    objParam[3].Value = p_strEndDate + " 23:59:59";
                }
                              
                // The code returned by the query call becomes the method's return value.
                l_lngRes = objHRPSvc.lngGetDataTableWithParameters(l_strSql, out p_dtbResult, objParam);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                String strTemp = ex.Message;                
                // The exception is written to the log and not rethrown; l_lngRes keeps whatever
                // was last stored in it, and that value is returned.
                clsLogText myLog = new clsLogText();
                myLog.LogError(ex);
            }
            // Callers get -1 only from a failed privilege check; otherwise they get the stored
            // result code.
            return l_lngRes;
        }

        /// <summary>
        /// 发票汇总统计
        /// </summary>
        public Int64 m_lngRptInvoiceSumCP(IPrincipal p_objPrincipal, Int32 intIsRijie, string p_strStartDate, string p_strEndDate,
                    string p_strOperemp, out DataTable p_dtbResult,String p_strHjalririaID)
        {
            // p_dtbResult stays null if the privilege check fails or the query throws first.
            p_dtbResult = null;
            Int64 l_lngRes = 0;
            String l_strSql = string.Empty;
            // As in the workload method, the check runs first and a negative result returns -1
            // before any SQL is built.
            l_lngRes = m_lngCheckCallPrivilege(p_objPrincipal,
                    "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngRptInvoiceSumCP");
            if (l_lngRes < 0)
            {
                return -1;
            }
            // The escaped ID is pasted into every subquery and join condition below, including the
            // outer-joined checks on c and d.
            p_strHjalririaID = p_strHjalririaID == null ? null : p_strHjalririaID.Replace("'", "''");
            
            // A value of 1 filters charges by b.recdate_dat; any other value filters by
            // b.operdate_dat. The (+) marks keep charges that have no invoice link. The hjalriria
            // checks on c and d carry (+) too, so those rows are not dropped. Rows are grouped per
            // charge and invoice. xianjin uses nvl and reads 0 when no payment exists, while
            // zhipiao, yinhangka and yujiaojin read null. The yujiaojin and zhaorui subqueries
            // take paysum_mny without sum, so a charge may have at most one type 0 payment row, or
            // Oracle raises an error for the scalar subquery. zhaorui is hj minus that payment and
            // is null when there is none.
            if (intIsRijie == 1)
            {
                //以日节点统计
                l_strSql = @"select t.invoiceno_vchr,
       t.invdate_dat,
       t.inpatientid_chr,
       t.inpatientcount_int,
       t.lastname_vchr,
       sum(t.totalsum_mny) as hj,
       (select nvl(sum(xj.paysum_mny - xj.refusum_mny), 0) as xianjin
          from t_opr_bih_payment xj
         where xj.chargeno_vchr = t.chargeno_chr
           and xj.paytype_int = 1 and xj.hjalririaid_chr='"+ p_strHjalririaID +"') as xianjin,"+
@"       (select sum(zp.paysum_mny - zp.refusum_mny) as zhipiao
          from t_opr_bih_payment zp
         where zp.chargeno_vchr = t.chargeno_chr
           and zp.paytype_int = 2 and zp.hjalririaid_chr='" + p_strHjalririaID +"') as zhipiao, "+
@"       sum(t.acctsum_mny) jz,
       (case
         when t.paytypeid_chr in ('0002', '0003', '0004', '0010') then
          sum(t.acctsum)
         else
          0
       end) as sbjz,
       (case
         when t.paytypeid_chr in ('0005') then
          sum(t.acctsum)
         else
          0
       end) as dwjz,
       (select sum(yhk.paysum_mny - yhk.refusum_mny) as yinhangka
          from t_opr_bih_payment yhk
         where yhk.chargeno_vchr = t.chargeno_chr
           and yhk.paytype_int = 3 and yhk.hjalririaid_chr='"+ p_strHjalririaID +"') as yinhangka, "+
        @"  (select yjk.paysum_mny as yujiaojin
          from t_opr_bih_payment yjk
         where yjk.chargeno_vchr = t.chargeno_chr
           and yjk.paytype_int = 0 and yjk.hjalririaid_chr='" + p_strHjalririaID + @"') as yujiaojin, "+
        @"(select e.lastname_vchr
          from t_bse_employee e
         where e.empid_chr = t.operemp_chr and e.hjalririaid_chr='" + p_strHjalririaID + @"') as lastname_vchr, "+
        @"sum(t.totalsum_mny) -
       (select yjk.paysum_mny as zhaorui
          from t_opr_bih_payment yjk
         where yjk.chargeno_vchr = t.chargeno_chr
           and yjk.paytype_int = 0 and yjk.hjalririaid_chr='" + p_strHjalririaID + @"') as zhaorui, "+
@"       (select nvl(sum(-xj.refusum_mny), 0) as xianjin
          from t_opr_bih_payment xj
         where xj.chargeno_vchr = t.chargeno_chr
           and xj.paytype_int = 0 and xj.hjalririaid_chr='" + p_strHjalririaID + @"') as xianjin1, "+
@"       t.status_int,
       decode(t.paytypeid_chr, '0005', sum(t.acctsum), 0) as dwjz
  from (select b.chargeno_chr,
               d.invoiceno_vchr,
               d.totalsum_mny,
               d.acctsum_mny,
               b.operemp_chr,
               b.type_int           as status_int,
               d.invdate_dat,
               e.inpatientid_chr,
               e.inpatientcount_int,
               f.lastname_vchr,
               b.acctsum_mny        as acctsum,
               b.paytypeid_chr
          from t_opr_bih_charge       b,
               t_opr_bih_chargedefinv c,
               t_opr_bih_invoice2     d,
               t_opr_bih_register     e,
               t_bse_patient          f
         where b.chargeno_chr = c.chargeno_chr(+)
           and c.invoiceno_vchr = d.invoiceno_vchr(+)
           and b.registerid_chr = e.registerid_chr
           and e.patientid_chr = f.patientid_chr and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
 and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and e.hjalririaid_chr='" + p_strHjalririaID + @"' and f.hjalririaid_chr='" + p_strHjalririaID + @"' 
            [strTemp]
           and b.recdate_dat between ? and ?) t
 group by t.invoiceno_vchr,
          t.chargeno_chr,
          t.status_int,
          t.operemp_chr,
          t.invdate_dat,
          t.inpatientid_chr,
          t.inpatientcount_int,
          t.lastname_vchr,
          t.paytypeid_chr
 order by t.invoiceno_vchr";

}
            else
            {
                //以业务发生时间统计
                l_strSql = @"select t.invoiceno_vchr,
       t.invdate_dat,
       t.inpatientid_chr,
       t.inpatientcount_int,
       t.lastname_vchr,
       sum(t.totalsum_mny) as hj,
       (select nvl(sum(xj.paysum_mny - xj.refusum_mny), 0) as xianjin
          from t_opr_bih_payment xj
         where xj.chargeno_vchr = t.chargeno_chr
           and xj.paytype_int = 1 and xj.hjalririaid_chr='" + p_strHjalririaID + @"') as xianjin,
       (select sum(zp.paysum_mny - zp.refusum_mny) as zhipiao
          from t_opr_bih_payment zp
         where zp.chargeno_vchr = t.chargeno_chr
           and zp.paytype_int = 2 and zp.hjalririaid_chr='" + p_strHjalririaID + @"') as zhipiao,
       sum(t.acctsum_mny) jz,
       (case
         when t.paytypeid_chr in ('0002', '0003', '0004', '0010') then
          sum(t.acctsum)
         else
          0
       end) as sbjz,
       (case
         when t.paytypeid_chr in ('0005') then
          sum(t.acctsum)
         else
          0
       end) as dwjz,
       (select sum(yhk.paysum_mny - yhk.refusum_mny) as yinhangka
          from t_opr_bih_payment yhk
         where yhk.chargeno_vchr = t.chargeno_chr
           and yhk.paytype_int = 3 and yhk.hjalririaid_chr='" + p_strHjalririaID + @"') as yinhangka,
       (select yjk.paysum_mny as yujiaojin
          from t_opr_bih_payment yjk
         where yjk.chargeno_vchr = t.chargeno_chr
           and yjk.paytype_int = 0 and yjk.hjalririaid_chr='" + p_strHjalririaID + @"') as yujiaojin,
       (select e.lastname_vchr
          from t_bse_employee e
         where e.empid_chr = t.operemp_chr and e.hjalririaid_chr='" + p_strHjalririaID + @"') as lastname_vchr,
       sum(t.totalsum_mny) -
       (select yjk.paysum_mny as zhaorui
          from t_opr_bih_payment yjk
         where yjk.chargeno_vchr = t.chargeno_chr
           and yjk.paytype_int = 0 and yjk.hjalririaid_chr='" + p_strHjalririaID + @"') as zhaorui,
       (select nvl(sum(-xj.refusum_mny), 0) as xianjin
          from t_opr_bih_payment xj
         where xj.chargeno_vchr = t.chargeno_chr
           and xj.paytype_int = 0 and xj.hjalririaid_chr='" + p_strHjalririaID + @"') as xianjin1,
       t.status_int,
       decode(t.paytypeid_chr, '0005', sum(t.acctsum), 0) as dwjz
  from (select b.chargeno_chr,
               d.invoiceno_vchr,
               d.totalsum_mny,
               d.acctsum_mny,
               b.operemp_chr,
               b.type_int           as status_int,
               d.invdate_dat,
               e.inpatientid_chr,
               e.inpatientcount_int,
               f.lastname_vchr,
               b.acctsum_mny        as acctsum,
               b.paytypeid_chr
          from t_opr_bih_charge       b,
               t_opr_bih_chargedefinv c,
               t_opr_bih_invoice2     d,
               t_opr_bih_register     e,
               t_bse_patient          f
         where b.chargeno_chr = c.chargeno_chr(+)
           and c.invoiceno_vchr = d.invoiceno_vchr(+)
           and b.registerid_chr = e.registerid_chr
           and e.patientid_chr = f.patientid_chr
 and b.hjalririaid_chr='" + p_strHjalririaID + @"' and c.hjalririaid_chr(+)='" + p_strHjalririaID + @"' and d.hjalririaid_chr(+)='" + p_strHjalririaID + @"'
 and e.hjalririaid_chr='" + p_strHjalririaID + @"' and f.hjalririaid_chr='" + p_strHjalririaID + @"'
            [strTemp]
           and b.operdate_dat between ? and ?) t
 group by t.invoiceno_vchr,
          t.chargeno_chr,
          t.status_int,
          t.operemp_chr,
          t.invdate_dat,
          t.inpatientid_chr,
          t.inpatientcount_int,
          t.lastname_vchr,
          t.paytypeid_chr
 order by t.invoiceno_vchr";
            }
            try
            {
                // Parameter order follows the ? marks: the operator subquery put in [strTemp] sits
                // before the date range, so the employee number comes first when it is present.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // A null or empty operator number leaves the report unfiltered by operator.
                // Otherwise the number is mapped to an employee ID through t_bse_employee, and the
                // '=' comparison needs that subquery to return at most one row, or Oracle raises
                // an error.
                if (p_strOperemp != "" && p_strOperemp != null)
                {
                    // Three parameters: the employee number, then the start and end of the range.
                    objHRPSvc.CreateDatabaseParameter(3, out objParam);
                    l_strSql = l_strSql.Replace("[strTemp]", "and b.operemp_chr =(select e.empid_chr from t_bse_employee e where e.empno_chr=?)");
                    // Surrounding spaces are trimmed before the number is compared with empno_chr.
                    objParam[0].Value = p_strOperemp.ToString().Trim();
                    // The date strings are parsed as given, with no time added. A date-only end
                    // value parses to midnight, and that instant becomes the upper bound of
                    // between.
                    objParam[1].Value = DateTime.Parse(p_strStartDate);
                    objParam[2].Value = DateTime.Parse(p_strEndDate);
                }
                else
                {
                    l_strSql = l_strSql.Replace("[strTemp]", " ");
                    // Only the two range bounds are bound here, at slots 0 and 1.
                    objHRPSvc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = DateTime.Parse(p_strStartDate);
                    objParam[1].Value = DateTime.Parse(p_strEndDate);
                }
                // The query's result code is what the method returns.
                l_lngRes = objHRPSvc.lngGetDataTableWithParameters(l_strSql, out p_dtbResult, objParam);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, including a FormatException from
                // DateTime.Parse; the method then returns whatever l_lngRes last held.
                String strTemp = ex.Message;
                clsLogText myLog = new clsLogText();
                myLog.LogError(ex);

            }
            return l_lngRes;
        }
    }
}
