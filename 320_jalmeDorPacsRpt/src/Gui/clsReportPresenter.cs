/*
 * Builds radiology workload reports in a Sybase DataWindow control supplied through
 * m_mthSetDataWindow, which must be called first; codes "15" and "16" also read values stored by
 * m_mthSetCheckType. m_mthGenerateReport maps a report code, a date range and an optional
 * hjalriria ID to one builder. Most builders fetch a DataTable from the radiology report service
 * proxy and either bind it to the control or copy its columns into new rows. The classified doctor
 * and technician summaries instead fill placeholders in inline Oracle SQL and run it over a
 * transaction that is opened just before the query and closed in finally. The patient type report
 * writes a 9 by 19 grid into numbered text objects.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Sybase.DataWindow;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.Rpt.Svc;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pacs.Rpt.Gui
{
    /// <summary>
    /// Implements IReportPresenter. All output goes to m_ctlShow, so one instance fills one control
    /// at a time, and the last m_mthSetDataWindow call decides which control that is.
    /// </summary>
    public class clsReportPresenter : IReportPresenter
    {
        /// <summary>
        /// Every report method writes to this control, so m_mthSetDataWindow must run before any of
        /// them.
        /// </summary>
        private DataWindowControl m_ctlShow;
        /// <summary>
        /// Only the inline-SQL reports use this connection. m_mthInitTransaction replaces it before
        /// each query and m_mthCloseTransaction disconnects it in the finally block. It is not set
        /// back to null afterwards; the next Init call simply replaces the reference.
        /// </summary>
        private Transaction m_objTransaction = null;

        /// <summary>
        /// Filter handed to the service for report code "15". It stays null until m_mthSetCheckType
        /// is called.
        /// </summary>
        private string m_strCheckType;
        /// <summary>
        /// Part filter handed to the service for report code "16". It is set together with the
        /// check type.
        /// </summary>
        private string m_strPartID;

        // 医生工作量分类统计
        private void m_lngGetClassifiedDoctorWorkLoadReport(DateTime p_dtmStart, DateTime p_dtmEnd, String p_strHjalririaID, int p_intType)
        {
            // Report codes "5" and "14" pass 0 and 1 respectively. For any other type the text
            // stays empty but still goes through the same replace-and-retrieve steps below.
            string sql = "";
            // Type 0 counts parts through the apply and attach relation tables joined to charge
            // rows. Type 1 counts technician-sign rows by booking category and reports no money.
            if (p_intType == 0)
            {
              // Four grouped subqueries are full-joined on 工号 and applytitle. The two halves cover
              // outpatient rows (sysfrom_int = 1, money from the outpatient order table) and
              // inpatient rows (sysfrom_int = 2, money from the inpatient charge table). Within
              // each half, audited counts and money are matched through aduitdoctorid and need
              // status 2, while reported counts are matched through reportdoctorid and accept
              // status 1 or 2. The CASE expressions take the key from whichever side exists, so a
              // doctor with only reports or only audits still gets a row, and nvl turns the
              // missing side into 0. For example, 4 outpatient reported parts and no inpatient
              // rows give 报告部位数1 = 4 and 报告部位数2 = 0, and 门诊金额 120 with no inpatient money gives
              // 汇总金额 120. The [start], [end] and [hjalririaid] markers are filled in below.
              sql="select case\r\n         when t1.工号 is not null then\r\n          t1.工号\r\n         when t2.工号 is not null then\r\n          t2.工号\r\n       end as 工号,\r\n       case\r\n         when t1.姓名 is not null then\r\n          t1.姓名\r\n         when t2.姓名 is not null then\r\n          t2.姓名\r\n       end as 姓名,\r\n       case\r\n         when t1.applytitle is not null then\r\n          t1.applytitle\r\n         when t2.applytitle is not null then\r\n          t2.applytitle\r\n       end as applytitle,\r\n       nvl(报告部位数1, 0) as 报告部位数1,\r\n       nvl(报告部位数2, 0) as 报告部位数2,\r\n       nvl(审核部位数1, 0) as 审核部位数1,\r\n       nvl(审核部位数2, 0) as 审核部位数2,\r\n       nvl(金额1, 0) as 门诊金额,\r\n       nvl(金额2, 0) as 住院金额,\r\n       nvl(金额1, 0) + nvl(金额2, 0) as 汇总金额\r\n  from (select case\r\n                 when a.工号 is not null then\r\n                  a.工号\r\n                 when b.工号 is not null then\r\n                  b.工号\r\n               end as 工号,\r\n               case\r\n                 when a.姓名 is not null then\r\n                  a.姓名\r\n                 when b.姓名 is not null then\r\n                  b.姓名\r\n               end as 姓名,\r\n               case\r\n                 when a.applytitle is not null then\r\n                  a.applytitle\r\n                 when b.applytitle is not null then\r\n                  b.applytitle\r\n               end as applytitle,\r\n               审核部位数1,\r\n               金额1,\r\n               报告部位数1\r\n          from (select t.lastname_vchr as 姓名,\r\n                       t.empno_chr as 工号,\r\n                       t1.applytitle,\r\n                       nvl(count(  t2.attachid_vchr), 0) as 审核部位数1,\r\n                       nvl(sum(t5.totalmny_dec), 0) as 金额1\r\n                  from t_bse_employee            t,\r\n                       ar_common_apply           t1,\r\n                       t_opr_attachrelation      t2,\r\n                       t_opr_pacs_booking_order  t3,\r\n                       imagereport               t4,\r\n                       t_opr_outpatient_orderdic t5\r\n                 where t.empid_chr = t4.aduitdoctorid\r\n                   --and t1.applyid = t2.attachid_vchr\r\n                   and t2.attachid_vchr = to_char(t1.applyid)\r\n                   and t1.applyid = t3.app_order_id_chr\r\n                   and t3.reportid = t4.reportid\r\n                   and t2.sourceitemid_vchr = t5.outpatrecipeid_chr\r\n                   and t2.chargeitemid_chr = t5.orderdicid_chr\r\n                   and t2.diagnosepartid_int = t5.checkpartid_vchr\r\n                   and t1.submitted = 1\r\n                   and t2.sysfrom_int = 1\r\n                   and t4.status = 2\r\n                   and t4.reportdate between\r\n                       to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                       to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                   [hjalririaid]\r\n                   and typeid in (5, 6)\r\n                 group by t.empno_chr,\r\n                          t.lastname_vchr,\r\n                          t.empid_chr,\r\n                          t1.applytitle) a\r\n          full join (select t.lastname_vchr as 姓名,\r\n                           t.empno_chr as 工号,\r\n                           t1.applytitle,\r\n                           nvl(count(  t2.attachid_vchr), 0) as 报告部位数1\r\n                      from t_bse_employee            t,\r\n                           ar_common_apply           t1,\r\n                           t_opr_attachrelation      t2,\r\n                           t_opr_pacs_booking_order  t3,\r\n                           imagereport               t4,\r\n                           t_opr_outpatient_orderdic t5\r\n                     where t.empid_chr = t4.reportdoctorid\r\n                       --and t1.applyid = t2.attachid_vchr\r\n                       and t2.attachid_vchr = to_char(t1.applyid)\r\n                       and t2.sourceitemid_vchr = t5.outpatrecipeid_chr\r\n                       and t2.chargeitemid_chr = t5.orderdicid_chr\r\n                       and t2.diagnosepartid_int = t5.checkpartid_vchr\r\n                       and t1.applyid = t3.app_order_id_chr\r\n                       and t3.reportid = t4.reportid\r\n                       and t1.submitted = 1\r\n                       and t2.sysfrom_int = 1\r\n                       and t4.status in (1, 2)\r\n                       and t4.reportdate between\r\n                           to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                           to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                       [hjalririaid]\r\n                       and typeid in (5, 6)\r\n                     group by t.empno_chr,\r\n                              t.lastname_vchr,\r\n                              t.empid_chr,\r\n                              t1.applytitle) b on a.工号 = b.工号\r\n                                              and a.applytitle =\r\n                                                  b.applytitle) t1\r\n  full join (select case\r\n                      when a.工号 is not null then\r\n                       a.工号\r\n                      when b.工号 is not null then\r\n                       b.工号\r\n                    end as 工号,\r\n                    case\r\n                      when a.姓名 is not null then\r\n                       a.姓名\r\n                      when b.姓名 is not null then\r\n                       b.姓名\r\n                    end as 姓名,\r\n                    case\r\n                      when a.applytitle is not null then\r\n                       a.applytitle\r\n                      when b.applytitle is not null then\r\n                       b.applytitle\r\n                    end as applytitle,\r\n                    审核部位数2,\r\n                    金额2,\r\n                    报告部位数2\r\n               from (select t.empno_chr as 工号,\r\n                            t.lastname_vchr as 姓名,\r\n                            t.empid_chr,\r\n                            t1.applytitle,\r\n                            nvl(count(  t2.attachid_vchr), 0) as 审核部位数2,\r\n                            nvl(sum(t5.totalmoney_dec), 0) as 金额2\r\n                       from t_bse_employee           t,\r\n                            ar_common_apply          t1,\r\n                            t_opr_attachrelation     t2,\r\n                            t_opr_pacs_booking_order t3,\r\n                            imagereport              t4,\r\n                            t_opr_bih_patientcharge  t5\r\n                      where t.empid_chr = t4.aduitdoctorid\r\n                        --and t1.applyid = t2.attachid_vchr\r\n                        and t2.attachid_vchr = to_char(t1.applyid)\r\n                        and t1.applyid = t3.app_order_id_chr\r\n                        and t3.reportid = t4.reportid\r\n                        and t2.sourceitemid_vchr = t5.attachorderid_vchr\r\n                        and t2.chargeitemid_chr = t5.orderid_chr\r\n                        and t1.submitted = 1\r\n                        and t2.sysfrom_int = 2\r\n                        and t4.status = 2\r\n                        and t4.reportdate between\r\n                            to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                            to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                        [hjalririaid]\r\n                        and typeid in (5, 6)\r\n                      group by t.empno_chr,\r\n                               t.lastname_vchr,\r\n                               t.empid_chr,\r\n                               t1.applytitle) a\r\n               full join (select t.empno_chr as 工号,\r\n                                t.lastname_vchr as 姓名,\r\n                                t.empid_chr,\r\n                                t1.applytitle,\r\n                                nvl(count(  t2.attachid_vchr), 0) as 报告部位数2\r\n                           from t_bse_employee           t,\r\n                                ar_common_apply          t1,\r\n                                t_opr_attachrelation     t2,\r\n                                t_opr_pacs_booking_order t3,\r\n                                imagereport              t4,\r\n                                t_opr_bih_patientcharge  t5\r\n                          where t.empid_chr = t4.reportdoctorid\r\n                            --and t1.applyid = t2.attachid_vchr\r\n                            and t2.attachid_vchr = to_char(t1.applyid)\r\n                            and t1.applyid = t3.app_order_id_chr\r\n                            and t3.reportid = t4.reportid\r\n                            and t2.sourceitemid_vchr = t5.attachorderid_vchr\r\n                            and t2.chargeitemid_chr = t5.orderid_chr\r\n                            and t1.submitted = 1\r\n                            and t2.sysfrom_int = 2\r\n                            and t4.status in (1, 2)\r\n                            and t4.reportdate between\r\n                                to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                                to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                            [hjalririaid]\r\n                            and typeid in (5, 6)\r\n                          group by t.empno_chr,\r\n                                   t.lastname_vchr,\r\n                                   t.empid_chr,\r\n                                   t1.applytitle) b on a.工号 = b.工号\r\n                                                   and a.applytitle =\r\n                                                       b.applytitle) t2 on t1.工号 =\r\n                                                                           t2.工号\r\n                                                                       and t1.applytitle =\r\n                                                                           t2.applytitle\r\n";
            }
            else if (p_intType == 1)
            {
                // Produces the same output columns as type 0, but the rows come from
                // t_ris_techniciansign joined to booking orders with check_flag_int = -1 and
                // category '0000' or '0001', labelled 螺旋CT检查 and 核磁共振MRI. A null inpatient_no_chr
                // marks outpatient rows and a non-null one marks inpatient rows. Audited counts
                // need status 2; reported counts accept status 1 or 2. Counts are of non-null
                // checkpart_chr values. Both money columns are the constant 0, so 汇总金额 is 0 on
                // every row.
                sql = "select case\r\n         when t1.工号 is not null then\r\n          t1.工号\r\n         when t2.工号 is not null then\r\n          t2.工号\r\n       end as 工号,\r\n       case\r\n         when t1.姓名 is not null then\r\n          t1.姓名\r\n         when t2.姓名 is not null then\r\n          t2.姓名\r\n       end as 姓名,\r\n       case\r\n         when t1.applytitle is not null then\r\n          t1.applytitle\r\n         when t2.applytitle is not null then\r\n          t2.applytitle\r\n       end as applytitle,\r\n       nvl(报告部位数1, 0) as 报告部位数1,\r\n       nvl(报告部位数2, 0) as 报告部位数2,\r\n       nvl(审核部位数1, 0) as 审核部位数1,\r\n       nvl(审核部位数2, 0) as 审核部位数2,\r\n       nvl(金额1, 0) as 门诊金额,\r\n       nvl(金额2, 0) as 住院金额,\r\n       nvl(金额1, 0) + nvl(金额2, 0) as 汇总金额\r\n  from (select case\r\n                 when a.工号 is not null then\r\n                  a.工号\r\n                 when b.工号 is not null then\r\n                  b.工号\r\n               end as 工号,\r\n               case\r\n                 when a.姓名 is not null then\r\n                  a.姓名\r\n                 when b.姓名 is not null then\r\n                  b.姓名\r\n               end as 姓名,\r\n               case\r\n                 when a.applytitle is not null then\r\n                  a.applytitle\r\n                 when b.applytitle is not null then\r\n                  b.applytitle\r\n               end as applytitle,\r\n               审核部位数1,\r\n               金额1,\r\n               报告部位数1\r\n          from (\r\n                select t.lastname_vchr as 姓名,\r\n                       t.empno_chr as 工号,\r\n                       case\r\n                         when t3.category_id_chr = '0000' then\r\n                          '螺旋CT检查'\r\n                         when t3.category_id_chr = '0001' then\r\n                          '核磁共振MRI'\r\n                       end as  applytitle,\r\n                       nvl(count(t1.checkpart_chr), 0) as 审核部位数1,\r\n                       0 as 金额1 \r\n                  from t_bse_employee            t,\r\n                       t_ris_techniciansign          t1,\r\n                       t_opr_pacs_booking_order  t3,\r\n                       imagereport               t4\r\n                 where t.empid_chr = t4.aduitdoctorid                  \r\n                   and t3.reportid = t4.reportid\r\n                   and t1.order_id_chr = t3.order_id_chr \r\n                   and t3.inpatient_no_chr is null \r\n                   and t3.check_flag_int = -1\r\n                   and t3.category_id_chr in( '0000' ,'0001') \r\n                   and t4.status = 2\r\n                   and t4.reportdate between\r\n                        to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                        to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                   [hjalririaid]\r\n                 group by t.empno_chr,\r\n                          t.lastname_vchr,\r\n                          t.empid_chr,\r\n                          t3.category_id_chr\r\n                 )   a\r\n          full join (\r\n               select t.lastname_vchr as 姓名,\r\n                           t.empno_chr as 工号,\r\n                          case\r\n                              when t3.category_id_chr = '0000' then\r\n                              '螺旋CT检查'\r\n                              when t3.category_id_chr = '0001' then\r\n                              '核磁共振MRI'\r\n                              end as  applytitle,\r\n                           nvl(count(t1.checkpart_chr), 0) as 报告部位数1\r\n                      from t_bse_employee            t,\r\n                           t_ris_techniciansign          t1,\r\n                           t_opr_pacs_booking_order  t3,\r\n                           imagereport               t4\r\n                     where t.empid_chr = t4.reportdoctorid\r\n                       and t3.reportid = t4.reportid\r\n                       and t1.order_id_chr = t3.order_id_chr \r\n                       and t3.inpatient_no_chr is null \r\n                       and t3.check_flag_int = -1\r\n                       and t3.category_id_chr in( '0000' ,'0001') \r\n                       and t4.status in (1, 2)\r\n                       and t4.reportdate between\r\n                            to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                            to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                       [hjalririaid]\r\n                     group by t.empno_chr,\r\n                              t.lastname_vchr,\r\n                              t.empid_chr,\r\n                              t3.category_id_chr\r\n                     )  b on a.工号 = b.工号\r\n                           and a.applytitle = b.applytitle\r\n                )    t1\r\n  full join (\r\n       select case\r\n                      when a.工号 is not null then\r\n                       a.工号\r\n                      when b.工号 is not null then\r\n                       b.工号\r\n                    end as 工号,\r\n                    case\r\n                      when a.姓名 is not null then\r\n                       a.姓名\r\n                      when b.姓名 is not null then\r\n                       b.姓名\r\n                    end as 姓名,\r\n                    case\r\n                      when a.applytitle is not null then\r\n                       a.applytitle\r\n                      when b.applytitle is not null then\r\n                       b.applytitle\r\n                    end as applytitle,\r\n                    审核部位数2,\r\n                    金额2,\r\n                    报告部位数2\r\n               from (\r\n                        select t.empno_chr as 工号,\r\n                            t.lastname_vchr as 姓名,\r\n                            t.empid_chr,\r\n                           case\r\n                              when t3.category_id_chr = '0000' then\r\n                              '螺旋CT检查'\r\n                              when t3.category_id_chr = '0001' then\r\n                              '核磁共振MRI'\r\n                              end as  applytitle,\r\n                            nvl(count(t1.checkpart_chr), 0) as 审核部位数2,\r\n                             0 as 金额2\r\n                       from t_bse_employee           t,\r\n                            t_ris_techniciansign          t1,\r\n                            t_opr_pacs_booking_order t3,\r\n                            imagereport              t4\r\n                      where t.empid_chr = t4.aduitdoctorid\r\n                        and t3.reportid = t4.reportid\r\n                        and t1.order_id_chr = t3.order_id_chr \r\n                        and t3.inpatient_no_chr is not null \r\n                        and t3.check_flag_int = -1\r\n                        and t3.category_id_chr in( '0000' ,'0001') \r\n                        and t4.status = 2\r\n                        and t4.reportdate between\r\n                            to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                            to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                        [hjalririaid]\r\n                      group by t.empno_chr,\r\n                               t.lastname_vchr,\r\n                               t.empid_chr,\r\n                               t3.category_id_chr\r\n                       ) a\r\n               full join (\r\n                           select t.empno_chr as 工号,\r\n                                t.lastname_vchr as 姓名,\r\n                                t.empid_chr,\r\n                                case\r\n                                   when t3.category_id_chr = '0000' then\r\n                                   '螺旋CT检查'\r\n                                    when t3.category_id_chr = '0001' then\r\n                                    '核磁共振MRI'\r\n                                    end as  applytitle,\r\n                                nvl(count(t1.checkpart_chr), 0) as 报告部位数2\r\n                           from t_bse_employee           t,\r\n                                t_ris_techniciansign          t1,\r\n                                t_opr_pacs_booking_order t3,\r\n                                imagereport              t4\r\n                          where t.empid_chr = t4.reportdoctorid\r\n                            and t3.reportid = t4.reportid\r\n                            and t1.order_id_chr = t3.order_id_chr \r\n                            and t3.inpatient_no_chr is not null \r\n                            and t3.check_flag_int = -1\r\n                            and t3.category_id_chr in( '0000' ,'0001') \r\n                            and t4.status in (1, 2)\r\n                            and t4.reportdate between\r\n                                to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                                to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                            [hjalririaid]\r\n                          group by t.empno_chr,\r\n                                   t.lastname_vchr,\r\n                                   t.empid_chr,\r\n                                   t3.category_id_chr\r\n                          ) b on a.工号 = b.工号\r\n                               and a.applytitle = b.applytitle\r\n                   )  t2  on t1.工号 = t2.工号\r\n                           and t1.applytitle = t2.applytitle\r\n";
            }

            try
            {
                // Both ends are formatted to match the 'yyyy-mm-dd hh24:mi:ss' mask used by
                // to_date in the SQL. The 24-hour HH matters: a time of 14:05 written with a
                // 12-hour hour would be read back as 02:05. The between test includes both ends,
                // so an end time of 23:59:59 covers the last second of that day.
                string strStart = p_dtmStart.ToString("yyyy-MM-dd HH:mm:ss");
                string strEnd = p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");

                // Replace changes every occurrence, so all subqueries in the text get the same
                // range.
                sql = sql.Replace("[start]", strStart).Replace("[end]", strEnd);

                // A null or empty hjalriria ID removes the filter from every subquery, so all
                // hjalririas are counted.
                if (string.IsNullOrEmpty(p_strHjalririaID))
                {
                    sql = sql.Replace("[hjalririaid]", "");
                }
                else
                {
                    // The filter begins with "and" because it is appended after the earlier
                    // conditions. Single quotes are doubled to keep the ID inside the literal, so
                    // an ID of a'b becomes t3.hjalririaid_chr='a''b'. The column is qualified with
                    // t3 because that alias names t_opr_pacs_booking_order in every subquery of
                    // both texts.
                    sql = sql.Replace("[hjalririaid]", "and t3.hjalririaid_chr='" + p_strHjalririaID.Replace("'", "''") + "'");
                }

                // The finished SQL is written through the error log before it runs, so the exact
                // text sent to the database can be read back when checking a report's numbers.
                clsLogText cls = new clsLogText();
                cls.LogError(sql);

                // Opens the connection that the control retrieves over. m_mthInitTransaction
                // catches its own exceptions, so execution continues to Retrieve even when
                // connecting failed.
                m_mthInitTransaction();
                // Preview is switched off so the fresh result shows in normal display mode.
                m_ctlShow.PrintProperties.Preview = false;

                // Redraw stays off while the old rows are cleared and the new ones loaded, so the
                // grid is painted only once. The catch block turns redraw back on if any step in
                // between throws.
                m_ctlShow.SetRedrawOff();
                m_ctlShow.Reset();
                // The select is replaced after Reset. Retrieve then runs it over the transaction
                // that was just attached to the control.
                m_ctlShow.SetSqlSelect(sql);
                m_ctlShow.Retrieve();
                m_ctlShow.SetRedrawOn();

                m_ctlShow.Refresh();
            }
            catch (Exception ex)
            {
                // Painting is restored first so the control stays usable after a failed query.
                m_ctlShow.SetRedrawOn();
                new clsLogText().LogError(ex.ToString());
                // The user sees only the message. The full exception, with its stack trace, is in
                // the log line above.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                /// 关闭数据容器连接
                m_mthCloseTransaction();
            }
        }

        /// <summary>
        /// Spreads the rows of one service result into the 9 by 19 grid shared with
        /// m_mthGetPatientTypeReport. Column 3 of a row picks a group of three grid rows, column 4
        /// picks the modality column, and columns 0 to 2 fill the three rows of that group.
        /// p_intSource is 1 for the first query and 2 for the second; it shifts the column by 0 or
        /// 1 so the two sources sit side by side.
        /// </summary>
        private void m_mthCalculate(DataTable dtValue, string[,] strValue, int p_intSource)
        {
            string strTypeID = string.Empty;
            string strTypeName = string.Empty;
            int intRow = -1;
            int intColumn = -1;

            // Offset added to every modality column: 0 for source 1 and 1 for source 2. Source 1
            // therefore lands on the even columns 0 to 10 plus 13 and 16; source 2 lands on the
            // odd columns 1 to 11 plus 14 and 17.
            int intSpace = p_intSource - 1;

            // Column 3 holds the patient class name and column 4 the modality text. Both go
            // through ToString, so a DBNull becomes an empty string and ends in one of the skip
            // branches.
            foreach (DataRow drValue in dtValue.Rows)
            {
                strTypeName = drValue[3].ToString();
                strTypeID = drValue[4].ToString();

                // Each class owns three consecutive grid rows: 绿通 rows 0 to 2, 自费 rows 3 to 5, and
                // 社保 rows 6 to 8. Any other name skips the row through the continue in default.
                switch (strTypeName)
                {
                    case "绿通":
                        intRow = 0;
                        break;
                    case "自费":
                        intRow = 3;
                        break;
                    case "社保":
                        intRow = 6;
                        break;
                    default:
                        continue;
                }
                // The tests run in this order and the first match wins, so a text holding both
                // "CR" and "CT" counts as CR. Columns 12, 15 and 18 are never chosen here because
                // the subtotals go there later. A text matching none of the eight keys is skipped.
                if (strTypeID.Contains("透视"))
                {
                    intColumn = 0;
                }
                else if (strTypeID.Contains("CR"))
                {
                    intColumn = 2;
                }
                else if (strTypeID.Contains("DR"))
                {
                    intColumn = 4;
                }
                else if (strTypeID.Contains("特检"))
                {
                    intColumn = 6;
                }
                else if (strTypeID.Contains("钼靶"))
                {
                    intColumn = 8;
                }
                else if (strTypeID.Contains("DSA"))
                {
                    intColumn = 10;
                }
                else if (strTypeID.Contains("CT"))
                {
                    intColumn = 13;
                }
                else if (strTypeID.Contains("MR"))
                {
                    intColumn = 16;
                }
                else
                {
                    continue;
                }

                // Writes the row's three values into the class group at the chosen column. For
                // example, class 社保 with a modality text containing "DR" from source 2 gives row 6
                // and column 4 + 1 = 5, so drValue[0], [1] and [2] go to cells [6,5], [7,5] and
                // [8,5]. A later row with the same class and modality overwrites these cells
                // instead of adding to them.
                strValue[intRow, intColumn + intSpace] = drValue[0].ToString();
                strValue[intRow + 1, intColumn + intSpace] = drValue[1].ToString();
                strValue[intRow + 2, intColumn + intSpace] = drValue[2].ToString();
            }
        }

        /// <summary>
        /// Sends a report code to one builder; a code with no case, such as "17", does nothing.
        /// Several codes reach the same call with identical arguments, for example "6" and "9", or
        /// "21" and "22". Codes "15" and "16" take their filter from fields set earlier by
        /// m_mthSetCheckType rather than from the parameters.
        /// </summary>
        public void m_mthGenerateReport(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID)
        {
            switch (p_strType)
            {
                case "1":     //按病人类别统计
                    m_mthGetPatientTypeReport(p_dtmStart, p_dtmEnd, p_strHjalririaID);
                    break;
                case "2":     //按机器统计
                    m_mthGetEquipmentWorkLoadReport(p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "3":     //按收费项目统计
                    m_mthGetChargeItemReport(p_dtmStart, p_dtmEnd, p_strHjalririaID);
                    break;
                case "4":     //医生工作量统计
                    // The first argument is the service's type filter: an empty string here, or a
                    // category code such as "0003" for codes "8", "11", "27" and "28". The last
                    // argument, 0 or 1, chooses between the two service methods in
                    // m_mthGetDoctorWorkLoadReport.
                    m_mthGetDoctorWorkLoadReport("", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "5":     //医生工作量分类统计
                    // Codes "5" and "14" use the inline SQL: 0 selects the charge-based text and 1
                    // the technician-sign text.
                    m_lngGetClassifiedDoctorWorkLoadReport(p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "6":     //技师工作量（曝光部位统计）
                    // Type 1 goes to the service's exposure-part report. Code "12" passes 3 to the
                    // same call.
                    m_mthGetTechnicianWorkLoadReportNew(p_dtmStart, p_dtmEnd, 1, p_strHjalririaID);
                    break;
                case "7":     //技师工作量汇总（检查项目统计）
                    // Technician summary codes "7" and "13" run inline SQL in
                    // m_mthGetTechnicianWorkLoadReport with types 2 and 3.
                    m_mthGetTechnicianWorkLoadReport(p_dtmStart, p_dtmEnd, 2, p_strHjalririaID);
                    break;
                case "8":     //CT医生工作量统计
                    m_mthGetDoctorWorkLoadReport("0003", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "9":     //透视、CR技师工作量（曝光部位统计）
                    m_mthGetTechnicianWorkLoadReportNew(p_dtmStart, p_dtmEnd,1, p_strHjalririaID);
                    break;
                case "10":     //医生工作量统计
                    m_mthGetDoctorWorkLoadReport("", p_dtmStart, p_dtmEnd, p_strHjalririaID, 1);
                    break;
                case "11":     //CT医生工作量统计
                    m_mthGetDoctorWorkLoadReport("0003", p_dtmStart, p_dtmEnd, p_strHjalririaID, 1);
                    break;
                case "12":     //CT、MR技师统计
                    m_mthGetTechnicianWorkLoadReportNew(p_dtmStart, p_dtmEnd,3, p_strHjalririaID);
                    break;
                case "13":     //技师CT、MR技师工作量汇总
                    m_mthGetTechnicianWorkLoadReport(p_dtmStart, p_dtmEnd, 3, p_strHjalririaID);
                    break;
                case "14":     //医生工作量分类统计 -1
                    m_lngGetClassifiedDoctorWorkLoadReport(p_dtmStart, p_dtmEnd, p_strHjalririaID, 1);
                    break;
                case "15":     //已审报告 
                    // m_strCheckType is passed to the service as it is, which means null if
                    // m_mthSetCheckType was never called.
                    m_mthGetReportSign(p_dtmStart, p_dtmEnd, p_strHjalririaID, m_strCheckType);
                    break;
                case "16":     //部位统计 
                    m_mthGetPartCount(p_dtmStart, p_dtmEnd, p_strHjalririaID, m_strPartID);
                    break;
                case "21":     //透视医生工作量统计与汇总
                    m_mthGetDoctorWorkLoadReport("0000", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "22":     //透视医生工作量统计与汇总
                    m_mthGetDoctorWorkLoadReport("0000", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "23":     //CR医生工作量统计与汇总
                    m_mthGetDoctorWorkLoadReport("0001", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "24":     //CR医生工作量统计与汇总
                    m_mthGetDoctorWorkLoadReport("0001", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "25":     //CT医生工作量统计与汇总
                    m_mthGetDoctorWorkLoadReport("0002", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "26":     //CT医生工作量统计与汇总
                    m_mthGetDoctorWorkLoadReport("0002", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "27":     //MR医生工作量统计与汇总
                    m_mthGetDoctorWorkLoadReport("0003", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "28":     //MR医生工作量统计与汇总
                    m_mthGetDoctorWorkLoadReport("0003", p_dtmStart, p_dtmEnd, p_strHjalririaID, 1);
                    break;
                case "29":     //核医学医生工作量统计与汇总
                    m_mthGetDoctorWorkLoadReport("0006", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "30":     //核医学医生工作量统计与汇总
                    m_mthGetDoctorWorkLoadReport("0006", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "31"://检查量统计医生统计
                    // Codes "31" to "35" build their rows by hand from service tables instead of
                    // binding a table directly. Codes "31" and "32" pass type 0.
                    m_mthGetDoctorWorkLoadReport_new("", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "32"://DR检查量统计医生统计
                    m_mthGetDoctorWorkLoadReport_drnew("", p_dtmStart, p_dtmEnd, p_strHjalririaID, 0);
                    break;
                case "33":
                    m_mthGetDoctorWorkLoadReport_shadownew(p_dtmStart, p_dtmEnd, p_strHjalririaID);
                    break;
                case "34":
                    m_mthGetDoctorWorkLoadReport_rfnew(p_dtmStart, p_dtmEnd, p_strHjalririaID);
                    break;
                case "35":
                    m_mthGetOriginalData_cp(p_dtmStart, p_dtmEnd, p_strHjalririaID);  //检查工作量统计
                    break;
            }
        }
        /// <summary>
        /// 部位统计
        /// </summary>
        /// <param name="p_dtmStart"></param>
        /// <param name="p_dtmEnd"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strPartID"></param>
        private void m_mthGetPartCount(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID, string p_strPartID)
        {
            // Like the other direct-binding builders, this creates a fresh service proxy, receives
            // the table through an out parameter and passes it to Retrieve, which loads the rows
            // into the control. The service's return code is not read.
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes;
            objService.m_lngGetPartCount(p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID, p_strPartID);

            m_ctlShow.PrintProperties.Preview = false;
            m_ctlShow.Retrieve(dtRes);
            m_ctlShow.Refresh();
        }

        private void m_mthGetReportSign(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID, string p_strCheckType)
        {
            // Follows the same pattern as the part count report, with the check type stored by
            // m_mthSetCheckType as the filter.
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes;
            objService.m_lngGetReportSign(p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID, p_strCheckType);

            m_ctlShow.PrintProperties.Preview = false;
            m_ctlShow.Retrieve(dtRes);
            m_ctlShow.Refresh();
        }
        /// <summary>
        /// 获取技师工作量-曝光部位统计
        /// </summary>
        /// <param name="p_dtmStart"></param>
        /// <param name="p_dtmEnd"></param>
        /// <param name="p_intType"></param>
        private void m_mthGetTechnicianWorkLoadReportNew(DateTime p_dtmStart, DateTime p_dtmEnd, int p_intType, string p_strHjalririaID)
        {
            // p_intType is passed through unchanged; the dispatcher uses 1 for codes "6" and "9"
            // and 3 for code "12". In this service call the out table comes last, unlike in the
            // neighbouring calls.
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes;
            objService.m_mthGetTechnicianWorkLoadReportNew(p_dtmStart, p_dtmEnd, p_intType, p_strHjalririaID,out dtRes);

            m_ctlShow.PrintProperties.Preview = false;
            m_ctlShow.Retrieve(dtRes);
            m_ctlShow.Refresh();
        }
        /// <summary>
        /// 获取收费项目统计
        /// </summary>
        /// <param name="p_dtmStart"></param>
        /// <param name="p_dtmEnd"></param>
        private void m_mthGetChargeItemReport(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID)
        {
            // Fetches the charge item report and binds it directly to the control.
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes;
            objService.m_lngGetChargeItemReport(p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID);

            m_ctlShow.PrintProperties.Preview = false;
            m_ctlShow.Retrieve(dtRes);
            m_ctlShow.Refresh();
        }

        /// <summary>
        /// 获取医生 工作量清单
        /// </summary>
        /// <param name="p_strType"></param>
        /// <param name="p_dtmStart"></param>
        /// <param name="p_dtmEnd"></param>
        private void m_mthGetDoctorWorkLoadReport(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID,int p_intType)
        {
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes = null;
            // p_strType filters by category in the service, and p_intType selects the method: 0
            // calls m_lngGetDoctorWorkLoadReport and 1 calls m_lngGetDoctorWorkLoadReportBu.
            // Whichever branch ran, its dtRes is then bound to the control.
            if (p_intType ==0)
            {
                objService.m_lngGetDoctorWorkLoadReport(p_strType, p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID);
            }
            else
                if (p_intType == 1)
                {
                    objService.m_lngGetDoctorWorkLoadReportBu(p_strType, p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID);

                }
            m_ctlShow.PrintProperties.Preview = false;
            m_ctlShow.Retrieve(dtRes);
            m_ctlShow.Refresh();
        }
        /// <summary>
        /// 检查项目医生工作量统计
        /// </summary>
        /// <param name="p_strType"></param>
        /// <param name="p_dtmStart"></param>
        /// <param name="p_dtmEnd"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_intType"></param>
        private void m_mthGetDoctorWorkLoadReport_new(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID, int p_intType)
        {
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes = null;
            // The grid is built row by row instead of bound, because the service columns
            // all_doctorname and lin1 to lin12 must land in the control's name_1 to name_13. Only
            // type 0 fetches data, and the dispatcher's code "31" passes 0.
            if (p_intType == 0)
            {
                objService.m_lngGetDoctorWorkLoadReport_ctmr(p_strType, p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID);
            }
            
            // Reset clears earlier rows before InsertRow starts appending, so each run begins from
            // an empty grid.
            m_ctlShow.Reset();
            m_ctlShow.PrintProperties.Preview = false;

            m_ctlShow.SetRedrawOff();
            int rowCount = dtRes.Rows.Count;
            int rowIndex = 0;
            DataRow m_drow = null;

            for (int i = 0; i < rowCount; i++)
            {
                m_drow = dtRes.Rows[i];
                // InsertRow with no position appends a row and returns its index, which every
                // setter below targets.
                rowIndex = m_ctlShow.InsertRow();
                m_ctlShow.SetItemString(rowIndex, "name_1", m_drow["all_doctorname"].ToString());
                // Each lin value is trimmed and then parsed by Convert.ToDecimal. A DBNull or
                // blank value becomes an empty string, on which Convert.ToDecimal throws
                // FormatException. This method has no try block, so that exception reaches the
                // caller.
                m_ctlShow.SetItemDecimal(rowIndex, "name_2", Convert.ToDecimal(m_drow["lin1"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_3", Convert.ToDecimal(m_drow["lin2"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_4", Convert.ToDecimal(m_drow["lin3"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_5", Convert.ToDecimal(m_drow["lin4"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_6", Convert.ToDecimal(m_drow["lin5"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_7", Convert.ToDecimal(m_drow["lin6"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_8", Convert.ToDecimal(m_drow["lin7"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_9", Convert.ToDecimal(m_drow["lin8"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_10", Convert.ToDecimal(m_drow["lin9"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_11", Convert.ToDecimal(m_drow["lin10"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_12", Convert.ToDecimal(m_drow["lin11"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_13", Convert.ToDecimal(m_drow["lin12"].ToString().Trim()));
            }
            m_ctlShow.SetRedrawOn();

            m_ctlShow.Refresh();
        }

        private void m_mthGetDoctorWorkLoadReport_drnew(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID, int p_intType)
        {
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes = null;
            if (p_intType == 0)
            {
                // Follows the same pattern as the checked-items doctor report, but with 24 numeric
                // columns. Only type 0 fetches a table, and code "32" passes 0.
                objService.m_lngGetDoctorWorkLoadReport_dr(p_strType, p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID);
            }

            m_ctlShow.Reset();
            m_ctlShow.PrintProperties.Preview = false;

            m_ctlShow.SetRedrawOff();
            int rowCount = dtRes.Rows.Count;
            int rowIndex = 0;
            DataRow m_drow = null;

            for (int i = 0; i < rowCount; i++)
            {
                m_drow = dtRes.Rows[i];
                rowIndex = m_ctlShow.InsertRow();
                // The mapping always puts each value one index higher: all_doctorname goes to
                // name_1, and lin1 to lin24 go to name_2 to name_25.
                m_ctlShow.SetItemString(rowIndex, "name_1", m_drow["all_doctorname"].ToString());
                m_ctlShow.SetItemDecimal(rowIndex, "name_2", Convert.ToDecimal(m_drow["lin1"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_3", Convert.ToDecimal(m_drow["lin2"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_4", Convert.ToDecimal(m_drow["lin3"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_5", Convert.ToDecimal(m_drow["lin4"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_6", Convert.ToDecimal(m_drow["lin5"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_7", Convert.ToDecimal(m_drow["lin6"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_8", Convert.ToDecimal(m_drow["lin7"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_9", Convert.ToDecimal(m_drow["lin8"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_10", Convert.ToDecimal(m_drow["lin9"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_11", Convert.ToDecimal(m_drow["lin10"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_12", Convert.ToDecimal(m_drow["lin11"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_13", Convert.ToDecimal(m_drow["lin12"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_14", Convert.ToDecimal(m_drow["lin13"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_15", Convert.ToDecimal(m_drow["lin14"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_16", Convert.ToDecimal(m_drow["lin15"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_17", Convert.ToDecimal(m_drow["lin16"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_18", Convert.ToDecimal(m_drow["lin17"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_19", Convert.ToDecimal(m_drow["lin18"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_20", Convert.ToDecimal(m_drow["lin19"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_21", Convert.ToDecimal(m_drow["lin20"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_22", Convert.ToDecimal(m_drow["lin21"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_23", Convert.ToDecimal(m_drow["lin22"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_24", Convert.ToDecimal(m_drow["lin23"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_25", Convert.ToDecimal(m_drow["lin24"].ToString().Trim()));
            }
            m_ctlShow.SetRedrawOn();

            m_ctlShow.Refresh();
        }
        private void m_mthGetDoctorWorkLoadReport_shadownew(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID)
        {
            // The service returns two tables. Rows are written only from dtResO; dtResZ
            // contributes just its row count, which decides where the label in name_17 switches
            // from 门诊 to 住院.
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtResO,dtResZ;
            objService.m_lngGetDoctorWorkLoadReport_shadownew(p_dtmStart, p_dtmEnd, out dtResO, p_strHjalririaID, out dtResZ);

            

            m_ctlShow.Reset();
            m_ctlShow.PrintProperties.Preview = false;

            m_ctlShow.SetRedrawOff();
            int rowCountO = dtResO.Rows.Count;
            int rowCountZ = dtResZ.Rows.Count;
            int rowIndex = 0;
            DataRow m_drow = null;
            // Label for the current row. It starts as 门诊 and only ever changes in one direction,
            // to 住院.
            string strTypeName = "门诊";

            for (int i = 0; i < rowCountO; i++)
            {
                m_drow = dtResO.Rows[i];

                // When dtResZ is empty, every row is labelled 住院.
                if (rowCountZ == 0)
                {
                    strTypeName = "住院";
                }

                rowIndex = m_ctlShow.InsertRow();
                m_ctlShow.SetItemString(rowIndex, "name_1", m_drow["all_doctorname"].ToString());
                m_ctlShow.SetItemDecimal(rowIndex, "name_2", Convert.ToDecimal(m_drow["lin1"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_3", Convert.ToDecimal(m_drow["lin2"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_4", Convert.ToDecimal(m_drow["lin3"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_5", Convert.ToDecimal(m_drow["lin4"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_6", Convert.ToDecimal(m_drow["lin5"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_7", Convert.ToDecimal(m_drow["lin6"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_8", Convert.ToDecimal(m_drow["lin7"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_9", Convert.ToDecimal(m_drow["lin8"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_10", Convert.ToDecimal(m_drow["lin9"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_11", Convert.ToDecimal(m_drow["lin10"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_12", Convert.ToDecimal(m_drow["lin11"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_13", Convert.ToDecimal(m_drow["lin12"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_14", Convert.ToDecimal(m_drow["lin13"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_15", Convert.ToDecimal(m_drow["lin14"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_16", Convert.ToDecimal(m_drow["lin15"].ToString().Trim()));
                m_ctlShow.SetItemString(rowIndex, "name_17", strTypeName);
                // After the row at index rowCountZ - 1, an empty row is appended and every later
                // row gets 住院. For example, 5 rows in dtResO and 2 in dtResZ give rows 0 and 1
                // labelled 门诊, then a blank row, then rows 2 to 4 labelled 住院. If rowCountZ is
                // larger than rowCountO, the switch never happens and all rows stay 门诊.
                if (i == rowCountZ - 1)
                {
                    rowIndex = m_ctlShow.InsertRow();

                    strTypeName = "住院";
                }
              
            }
            m_ctlShow.SetRedrawOn();

            m_ctlShow.Refresh();
        }
        private void m_mthGetDoctorWorkLoadReport_rfnew(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID)
        {
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes;
            objService.m_mthGetDoctorWorkLoadReport_rfnew(p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID);

            m_ctlShow.Reset();
            m_ctlShow.PrintProperties.Preview = false;

            m_ctlShow.SetRedrawOff();
            int rowCount = dtRes.Rows.Count;
            int rowIndex = 0;
            DataRow m_drow = null;

            for (int i = 0; i < rowCount; i++)
            {
                m_drow = dtRes.Rows[i];
                rowIndex = m_ctlShow.InsertRow();
                // The row's position chooses its label: index 0 gets 阳性数量, 1 gets 检查数量, 2 gets
                // 百分率%, and any later row gets a single space. The order of the service rows
                // therefore decides which numbers appear beside which label. lin1 to lin7 go to
                // name_2 to name_8.
                if (i == 0)
                {
                    m_ctlShow.SetItemString(rowIndex, "name_1", "阳性数量");
                }
                else if (i == 1)
                {
                    m_ctlShow.SetItemString(rowIndex, "name_1", "检查数量");
                }
                else if (i == 2)
                {
                    m_ctlShow.SetItemString(rowIndex, "name_1", "百分率%");
                }
                else
                {
                    m_ctlShow.SetItemString(rowIndex, "name_1", " ");
                }
                m_ctlShow.SetItemDecimal(rowIndex, "name_2", Convert.ToDecimal(m_drow["lin1"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_3", Convert.ToDecimal(m_drow["lin2"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_4", Convert.ToDecimal(m_drow["lin3"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_5", Convert.ToDecimal(m_drow["lin4"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_6", Convert.ToDecimal(m_drow["lin5"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_7", Convert.ToDecimal(m_drow["lin6"].ToString().Trim()));
                m_ctlShow.SetItemDecimal(rowIndex, "name_8", Convert.ToDecimal(m_drow["lin7"].ToString().Trim()));
            }
            m_ctlShow.SetRedrawOn();

            m_ctlShow.Refresh();
        }

        private void m_mthGetOriginalData_cp(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID)
        {
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes;
            objService.m_mthGetOriginalData_cp(p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID);
            // Setting DefaultView.Sort and copying with ToTable produces a new table already in
            // descending lin11 order; looping over the original Rows would ignore the view's sort.
            // The comparison follows the column's data type, so a string column sorts as text.
            dtRes.DefaultView.Sort = "lin11 desc";
            dtRes = dtRes.DefaultView.ToTable();
            m_ctlShow.Reset();
            m_ctlShow.PrintProperties.Preview = false;

            m_ctlShow.SetRedrawOff();
            int rowCount = dtRes.Rows.Count;
            int rowIndex = 0;
            DataRow m_drow = null;

            for (int i = 0; i < rowCount; i++)
            {
                m_drow = dtRes.Rows[i];
                rowIndex = m_ctlShow.InsertRow();
                // name_1 holds a 1-based running number, so after the sort the row with the
                // highest lin11 is numbered 1.
                m_ctlShow.SetItemDouble(rowIndex, "name_1", (i + 1));

                // The lin12 codes 1, 2 and 3 become 门诊, 住院 and 电子病历 in name_13. Anything else,
                // including an empty value, shows as 未知.
                switch (m_drow["lin12"].ToString())
                {
                    case "1":
                        m_ctlShow.SetItemString(rowIndex, "name_13", "门诊");
                        break;
                    case "2":
                        m_ctlShow.SetItemString(rowIndex, "name_13", "住院");
                        break;
                    case "3":
                        m_ctlShow.SetItemString(rowIndex, "name_13", "电子病历");
                        break;
                    default:
                        m_ctlShow.SetItemString(rowIndex, "name_13", "未知");
                        break;
                }
                // lin1 to lin11 are copied as text into name_2 to name_12. Unlike the other
                // hand-built reports, nothing here is parsed as a number.
                m_ctlShow.SetItemString(rowIndex, "name_2", m_drow["lin1"].ToString());
                m_ctlShow.SetItemString(rowIndex, "name_3", m_drow["lin2"].ToString());
                m_ctlShow.SetItemString(rowIndex, "name_4", m_drow["lin3"].ToString());
                m_ctlShow.SetItemString(rowIndex, "name_5", m_drow["lin4"].ToString());
                m_ctlShow.SetItemString(rowIndex, "name_6", m_drow["lin5"].ToString());
                m_ctlShow.SetItemString(rowIndex, "name_7", m_drow["lin6"].ToString());
                m_ctlShow.SetItemString(rowIndex, "name_8", m_drow["lin7"].ToString());
                m_ctlShow.SetItemString(rowIndex, "name_9", m_drow["lin8"].ToString());
                m_ctlShow.SetItemString(rowIndex, "name_10", m_drow["lin9"].ToString());
                m_ctlShow.SetItemString(rowIndex, "name_11", m_drow["lin10"].ToString());
                m_ctlShow.SetItemString(rowIndex, "name_12", m_drow["lin11"].ToString());
            }
            m_ctlShow.SetRedrawOn();

            m_ctlShow.Refresh();
        }
        /// <summary>
        /// 获取机器工作量清单
        /// </summary>
        /// <param name="p_dtmStart"></param>
        /// <param name="p_dtmEnd"></param>
        private void m_mthGetEquipmentWorkLoadReport(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID, int p_intType)
        {
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes;
            // p_intType is forwarded to the service; the dispatcher's code "2" passes 0.
            objService.m_lngGetEquipmentWorkLoadReport(p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID, p_intType);

            m_ctlShow.PrintProperties.Preview = false;
            m_ctlShow.Retrieve(dtRes);
            m_ctlShow.Refresh();
        }

        /// <summary>
        /// 获取ICare服务器的数据连接参数
        /// </summary>
        /// <param name="ServerName"></param>
        /// <param name="UserID"></param>
        /// <param name="Pwd"></param>
        public static void m_mthGetJalmeDorParm(out string ServerName, out string UserID, out string Pwd)
        {
            // Takes no input and reads no configuration; it only assigns fixed values to the three
            // out parameters.
            ServerName = "JALMEDOR";
            UserID = "";
            Pwd = "";
        }

        /// <summary>
        /// 按病人类别统计
        /// </summary>
        /// <param name="p_dtmStart"></param>
        /// <param name="p_dtmEnd"></param>
        private void m_mthGetPatientTypeReport(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID)
        {
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes;
            // Two service queries feed the same grid: the first result fills the source 1 columns
            // and the second the source 2 columns. A result is used only when its return code is
            // positive and the table is not null. A query that fails that test leaves its columns
            // empty, and they later show as 0.
            long lngRes = objService.m_lngGetPatientTypeReport(p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID);

            // Nine rows, three per patient class, by nineteen columns. Null cells mean no data and
            // count as 0 in the sums and in the output.
            string[,] strValues = new string[9, 19];

            if (lngRes > 0 && dtRes != null)
            {
                m_mthCalculate(dtRes, strValues, 1);
            }
            lngRes = objService.m_lngGetPatientTypeReport2(p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID);
            if (lngRes > 0 && dtRes != null)
            {
                m_mthCalculate(dtRes, strValues, 2);
            }
            // The text objects are named from t_42 onward in row-major order, so cell [m, n] goes
            // to t_(42 + 19m + n). That makes [0,0] t_42, [1,0] t_61 and [8,18] t_212.
            int i = 42;
            string strValue = string.Empty;
            string strParm = string.Empty;

            for (int m = 0; m < 9; m++)
            {
                double dblClinic = 0;
                double dblHjalriria = 0;
                double dblSum = 0;

                // Columns 0 to 11 hold the six modality pairs from 透视 to DSA for both sources, and
                // their sum goes to column 12.
                for (int n = 0; n < 12; n++)
                {
                    dblClinic += Convert2Double(strValues[m, n]);
                }

                // Column 15 adds the CT pair in columns 13 and 14, and column 18 adds the MR pair
                // in columns 16 and 17. For example, CT values 3 and 5 give 8 in column 15. A
                // missing value counts as 0 through Convert2Double.
                dblHjalriria = Convert2Double(strValues[m, 13]) + Convert2Double(strValues[m, 14]);
                dblSum = Convert2Double(strValues[m, 16]) + Convert2Double(strValues[m, 17]);
                // Subtotals are stored as text so the output loop handles them like every other
                // cell; a whole number such as 8 prints as "8".
                strValues[m, 12] = dblClinic.ToString();
                strValues[m, 15] = dblHjalriria.ToString();
                strValues[m, 18] = dblSum.ToString();

                for (int n = 0; n < 19; n++)
                {
                    strParm = strValues[m, n];

                    // Empty cells are written as 0 so that every text object gets a value.
                    if (string.IsNullOrEmpty(strParm))
                    {
                        strParm = "0";
                    }

                    // Modify applies a DataWindow property expression. For m = 0 and a subtotal of
                    // 8 in column 12, it sends t_54.text = '8'.
                    strValue = "t_" + i + ".text = '" + strParm + "'";
                    m_ctlShow.Modify(strValue);
                    i++;
                }
            
            }

            // No Retrieve is needed, because the report content is carried entirely by the
            // modified text objects.
            m_ctlShow.PrintProperties.Preview = false;
            m_ctlShow.Refresh();
        }

        private double Convert2Double(Object p_objParam)
        {
            double dblRes = 0;

            try
            {
                dblRes = Convert.ToDouble(p_objParam);
            }
            catch (Exception)
            {
                dblRes = 0;
            }

            return dblRes;
        }
         /// <summary>
        /// 获取技师工作量
        /// </summary>
        /// <param name="p_dtmStart"></param>
        /// <param name="p_dtmEnd"></param>
        private void m_mthGetTechnicianWorkLoadReport(DateTime p_dtmStart, DateTime p_dtmEnd, int p_intType, string p_strHjalririaID)
        {
            string sql = string.Empty;

            // Type 1 reports exposure counts per technician, summed from
            // ar_apply_partlist.exposal_times, split into outpatient and inpatient. Its money
            // comes from outpatient order rows, limited to machines whose name contains 床边. Every
            // subquery requires apply types 1, 15 or 16 and audited status 2.
            if (p_intType == 1)                      //检查技师工作量
            {
                sql = "select case\r\n         when t1.工号 is not null then\r\n          t1.工号\r\n         when t2.工号 is not null then\r\n          t2.工号\r\n       end as 工号,\r\n       case\r\n         when t1.姓名 is not null then\r\n          t1.姓名\r\n         when t2.姓名 is not null then\r\n          t2.姓名\r\n       end as 姓名,\r\n       门诊曝光次数,\r\n       住院曝光次数,\r\n       门诊曝光次数 + 住院曝光次数 as 曝光次数汇总,\r\n       门诊金额,\r\n       住院金额,\r\n       门诊金额 + 住院金额 as 汇总金额\r\n  from (select case\r\n                 when a.工号 is not null then\r\n                  a.工号\r\n                 when b.工号 is not null then\r\n                  b.工号\r\n               end as 工号,\r\n               case\r\n                 when a.姓名 is not null then\r\n                  a.姓名\r\n                 when b.姓名 is not null then\r\n                  b.姓名\r\n               end as 姓名,\r\n               a.金额 as 门诊金额,\r\n               b.金额 as 住院金额\r\n          from (select t7.empno_chr as 工号,\r\n                       t.technicianname_chr as 姓名,\r\n                       sum(t5.totalmny_dec) as 金额\r\n                  from t_ris_techniciansign      t,\r\n                       t_opr_pacs_booking_order  t1,\r\n                       ar_common_apply           t2,\r\n                       t_opr_attachrelation      t3,\r\n                       imagereport               t4,\r\n                       t_opr_outpatient_orderdic t5,\r\n                       t_bse_pacs_machine        t6,\r\n                       t_bse_employee            t7\r\n                 where t.order_id_chr = t1.order_id_chr\r\n                   and t1.app_order_id_chr = t2.applyid\r\n                   and t2.applyid = t3.attachid_vchr\r\n                   and t2.typeid in (1, 15, 16)\r\n                   and t1.reportid = t4.reportid\r\n                   and t.serialid_chr = t3.serialid_chr\r\n                   and t3.sourceitemid_vchr = t5.outpatrecipeid_chr\r\n                   and t2.submitted = 1\r\n                   and t3.sysfrom_int = 1\r\n                   and t4.status = 2\r\n                   and t1.machine_id = t6.machine_id_chr\r\n                   and t.technicianid_chr = t7.empid_chr\r\n                   and t6.machine_name_vhar like '%床边%'\r\n                   and t4.reportdate between\r\n                       to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                       to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                  [hjalririaid]\r\n                 group by t7.empno_chr, t.technicianname_chr) a\r\n          full join (select t7.empno_chr as 工号,\r\n                           t.technicianname_chr as 姓名,\r\n                           sum(t5.totalmny_dec) as 金额\r\n                      from t_ris_techniciansign      t,\r\n                           t_opr_pacs_booking_order  t1,\r\n                           ar_common_apply           t2,\r\n                           t_opr_attachrelation      t3,\r\n                           imagereport               t4,\r\n                           t_opr_outpatient_orderdic t5,\r\n                           t_bse_pacs_machine        t6,\r\n                           t_bse_employee            t7\r\n                     where t.order_id_chr = t1.order_id_chr\r\n                       and t1.app_order_id_chr = t2.applyid\r\n                       and t2.applyid = t3.attachid_vchr\r\n                       and t1.reportid = t4.reportid\r\n                       and t.serialid_chr = t3.serialid_chr\r\n                       and t3.sourceitemid_vchr = t5.outpatrecipeid_chr\r\n                       and t2.submitted = 1\r\n                       and t3.sysfrom_int = 2\r\n                       and t4.status = 2\r\n                       and t2.typeid in (1, 15, 16)\r\n                       and t1.machine_id = t6.machine_id_chr\r\n                       and t.technicianid_chr = t7.empid_chr\r\n                       and t6.machine_name_vhar like '%床边%'\r\n                       and t4.reportdate between\r\n                           to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                           to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                       [hjalririaid]\r\n                     group by t7.empno_chr, t.technicianname_chr) b on a.工号 = b.工号) t1\r\n  full join (select case\r\n                      when a.工号 is not null then\r\n                       a.工号\r\n                      when b.工号 is not null then\r\n                       b.工号\r\n                    end as 工号,\r\n                    case\r\n                      when a.姓名 is not null then\r\n                       a.姓名\r\n                      when b.姓名 is not null then\r\n                       b.姓名\r\n                    end as 姓名,\r\n                    nvl(a.曝光次数, 0) as 门诊曝光次数,\r\n                    nvl(b.曝光次数, 0) as 住院曝光次数\r\n               from (select t7.empno_chr as 工号,\r\n                            t.technicianname_chr as 姓名,\r\n                            sum(t8.exposal_times) as 曝光次数\r\n                       from t_ris_techniciansign     t,\r\n                            t_opr_pacs_booking_order t1,\r\n                            ar_common_apply          t2,\r\n                            t_opr_attachrelation     t3,\r\n                            imagereport              t4,\r\n                            t_bse_employee           t7,\r\n                            ar_apply_partlist        t8\r\n                      where t.order_id_chr = t1.order_id_chr\r\n                        and t1.app_order_id_chr = t2.applyid\r\n                        and t2.applyid = t3.attachid_vchr\r\n                        and t2.typeid in (1, 15, 16)\r\n                        and t1.reportid = t4.reportid\r\n                        and t.serialid_chr = t3.serialid_chr\r\n                        and t2.submitted = 1\r\n                        and t3.sysfrom_int = 1\r\n                        and t4.status = 2\r\n                        and t.checkpartid_chr = t8.partid\r\n                        and t.technicianid_chr = t7.empid_chr\r\n                        and t4.reportdate between\r\n                            to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                            to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                        [hjalririaid]\r\n                      group by t7.empno_chr, t.technicianname_chr) a\r\n               full join (select t7.empno_chr as 工号,\r\n                                t.technicianname_chr as 姓名,\r\n                                sum(t8.exposal_times) as 曝光次数\r\n                           from t_ris_techniciansign     t,\r\n                                t_opr_pacs_booking_order t1,\r\n                                ar_common_apply          t2,\r\n                                t_opr_attachrelation     t3,\r\n                                imagereport              t4,\r\n                                t_bse_employee           t7,\r\n                                ar_apply_partlist        t8\r\n                          where t.order_id_chr = t1.order_id_chr\r\n                            and t1.app_order_id_chr = t2.applyid\r\n                            and t2.applyid = t3.attachid_vchr\r\n                            and t2.typeid in (1, 15, 16)\r\n                            and t1.reportid = t4.reportid\r\n                            and t.serialid_chr = t3.serialid_chr\r\n                            and t2.submitted = 1\r\n                            and t3.sysfrom_int = 2\r\n                            and t4.status = 2\r\n                            and t.checkpartid_chr = t8.partid\r\n                            and t.technicianid_chr = t7.empid_chr\r\n                            and t4.reportdate between\r\n                                to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                                to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                           [hjalririaid]\r\n                          group by t7.empno_chr, t.technicianname_chr) b on a.工号 = b.工号) t2 on t1.工号 =\r\n                                                                                               t2.工号\r\n";
            }
            else if (p_intType == 2)  //获取技师工作量汇总
            {
                // Type 2 counts CT (applytypeid 5) and MRI (applytypeid 6) technician-sign parts
                // per technician into three columns. 门诊 uses sysfrom_int 1 and 住院 uses sysfrom_int
                // 2; both exclude order names containing 磁共振增强 or 增强螺旋. 增强 counts exactly those
                // names from any source other than 7. The joined employee row supplies the number
                // and name, and the rows are ordered by the CT/MRI label.
                sql = "select t2.empno_chr,\r\n       t2.lastname_vchr,\r\n       technicianid_chr,\r\n       applytypeid_chr,\r\n       门诊,\r\n       住院,\r\n       增强\r\n  from (select case\r\n                 when a.technicianid_chr is not null then\r\n                  a.technicianid_chr\r\n                 when b.technicianid_chr is not null then\r\n                  b.technicianid_chr\r\n                 when c.technicianid_chr is not null then\r\n                  c.technicianid_chr\r\n               end as technicianid_chr,\r\n               case\r\n                 when a.applytypeid_chr is not null then\r\n                  a.applytypeid_chr\r\n                 when b.applytypeid_chr is not null then\r\n                  b.applytypeid_chr\r\n                 when c.applytypeid_chr is not null then\r\n                  c.applytypeid_chr\r\n               end as applytypeid_chr,\r\n               nvl(a.partcount, 0) as 门诊,\r\n               nvl(b.partcount, 0) as 住院,\r\n               nvl(c.partcount, 0) as 增强\r\n          from (select t.technicianid_chr,\r\n                       count(  t.checkpart_chr) as partcount,\r\n                       case\r\n                         when t5.applytypeid_chr = 5 then\r\n                          'CT部位数'\r\n                         when t5.applytypeid_chr = 6 then\r\n                          'MRI部位数'\r\n                       end as applytypeid_chr\r\n                  from t_ris_techniciansign     t,\r\n                       t_opr_pacs_booking_order t1,\r\n                       ar_common_apply          t2,\r\n                       t_opr_attachrelation     t3,\r\n                       imagereport              t4,\r\n                       t_bse_bih_orderdic       t5\r\n                 where t.order_id_chr = t1.order_id_chr\r\n                   and t1.app_order_id_chr = t2.applyid\r\n                   and t.checkpartid_chr = t3.diagnosepartid_int\r\n                   --and t2.applyid = t3.attachid_vchr\r\n                   and t3.attachid_vchr = to_char(t2.applyid)\r\n                   and t1.reportid = t4.reportid\r\n                   and t2.submitted = 1\r\n                   and t3.sysfrom_int = 1\r\n                   and t4.status = 2\r\n                   and t3.chargeitemid_chr = t5.orderdicid_chr\r\n                   and t4.reportdate between\r\n                       to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                       to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                   [hjalririaid]                      \r\n                   and (t5.name_chr not like '%磁共振增强%' and\r\n                       t5.name_chr not like '%增强螺旋%')\r\n                   and (t5.applytypeid_chr = 5 or t5.applytypeid_chr = 6)\r\n                 group by technicianid_chr, t5.applytypeid_chr) a\r\n          full join (select t.technicianid_chr,\r\n                           count(  t.checkpart_chr) as partcount,\r\n                           case\r\n                             when t5.applytypeid_chr = 5 then\r\n                              'CT部位数'\r\n                             when t5.applytypeid_chr = 6 then\r\n                              'MRI部位数'\r\n                           end as applytypeid_chr\r\n                      from t_ris_techniciansign     t,\r\n                           t_opr_pacs_booking_order t1,\r\n                           ar_common_apply          t2,\r\n                           t_opr_attachrelation     t3,\r\n                           imagereport              t4,\r\n                           t_bse_bih_orderdic       t5\r\n                     where t.order_id_chr = t1.order_id_chr\r\n                       and t1.app_order_id_chr = t2.applyid\r\n                       and t.serialid_chr = t3.serialid_chr\r\n                       --and t2.applyid = t3.attachid_vchr\r\n                       and t3.attachid_vchr = to_char(t2.applyid)\r\n                       and t1.reportid = t4.reportid\r\n                       and t2.submitted = 1\r\n                       and t3.sysfrom_int = 2\r\n                       and t4.status = 2\r\n                       and t3.chargeitemid_chr = t5.orderdicid_chr\r\n                       and t4.reportdate between\r\n                           to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                           to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                        [hjalririaid]\r\n                       and (t5.name_chr not like '%磁共振增强%' and\r\n                           t5.name_chr not like '%增强螺旋%')\r\n                       and (t5.applytypeid_chr = 5 or t5.applytypeid_chr = 6)\r\n                     group by technicianid_chr, t5.applytypeid_chr) b on a.technicianid_chr =\r\n                                                                         b.technicianid_chr\r\n                                                                     and a.applytypeid_chr =\r\n                                                                         b.applytypeid_chr\r\n          full join (select t.technicianid_chr,\r\n                           count(  t.checkpart_chr) as partcount,\r\n                           case\r\n                             when t5.applytypeid_chr = 5 then\r\n                              'CT部位数'\r\n                             when t5.applytypeid_chr = 6 then\r\n                              'MRI部位数'\r\n                           end as applytypeid_chr\r\n                      from t_ris_techniciansign     t,\r\n                           t_opr_pacs_booking_order t1,\r\n                           ar_common_apply          t2,\r\n                           t_opr_attachrelation     t3,\r\n                           imagereport              t4,\r\n                           t_bse_bih_orderdic       t5\r\n                     where t.order_id_chr = t1.order_id_chr\r\n                       and t1.app_order_id_chr = t2.applyid\r\n                       and t.serialid_chr = t3.serialid_chr\r\n                       --and t2.applyid = t3.attachid_vchr\r\n                       and t3.attachid_vchr = to_char(t2.applyid)\r\n                       and t1.reportid = t4.reportid\r\n                       and t2.submitted = 1\r\n                       and t3.sysfrom_int <> 7\r\n                       and t4.status = 2\r\n                       and t3.chargeitemid_chr = t5.orderdicid_chr\r\n                       and t4.reportdate between\r\n                           to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                           to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                        [hjalririaid]\r\n                       and (t5.name_chr like '%磁共振增强%' or\r\n                           t5.name_chr like '%增强螺旋%')\r\n                       and (t5.applytypeid_chr = 5 or t5.applytypeid_chr = 6)\r\n                     group by technicianid_chr, t5.applytypeid_chr) c on a.technicianid_chr =\r\n                                                                         c.technicianid_chr\r\n                                                                     and a.applytypeid_chr =\r\n                                                                         c.applytypeid_chr) t1\r\n  join t_bse_employee t2 on t1.technicianid_chr = t2.empid_chr\r\norder by applytypeid_chr\r\n";
            }
            else if (p_intType == 3)//CT,MR技师工作量汇总
            {
                // Type 3 gives the same output shape using booking orders alone. Category '0000'
                // counts as CT部位数 and '0001' as MRI部位数. A null inpatient_no_chr means 门诊 and a
                // non-null one means 住院. Only rows with check_flag_int = -1 count, and 增强 is the
                // constant 0.
                sql = "select t2.empno_chr,\r\n       t2.lastname_vchr,\r\n       technicianid_chr,\r\n       applytypeid_chr,\r\n       门诊,\r\n       住院,\r\n       增强\r\n  from (select case\r\n                 when a.technicianid_chr is not null then\r\n                  a.technicianid_chr\r\n                 when b.technicianid_chr is not null then\r\n                  b.technicianid_chr\r\n               end as technicianid_chr,\r\n               case\r\n                 when a.applytypeid_chr is not null then\r\n                  a.applytypeid_chr\r\n                 when b.applytypeid_chr is not null then\r\n                  b.applytypeid_chr\r\n               end as applytypeid_chr,\r\n               nvl(a.partcount, 0) as 门诊,\r\n               nvl(b.partcount, 0) as 住院,\r\n               0 as 增强\r\n          from (\r\n          select c.technicianid_chr,\r\n                       count(c.checkpart_chr) as partcount,\r\n                       case\r\n                         when c.category_id_chr = '0000' then\r\n                          'CT部位数'\r\n                         when c.category_id_chr = '0001' then\r\n                          'MRI部位数'\r\n                       end as applytypeid_chr         \r\n         from (select \r\n                       t.checkpart_chr,t.\r\n                       technicianid_chr,\r\n                       t1.category_id_chr\r\n                  from t_ris_techniciansign     t,\r\n                       t_opr_pacs_booking_order t1,\r\n                       imagereport              t4\r\n                 where t.order_id_chr = t1.order_id_chr\r\n                   and t1.reportid = t4.reportid\r\n                   and t1.inpatient_no_chr is null \r\n                   and t1.check_flag_int = -1\r\n                   and t1.category_id_chr in( '0000' ,'0001') \r\n                   and t4.status = 2\r\n                   and t4.reportdate between\r\n                       to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                       to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                   [hjalririaid]   \r\n                    ) c  group by c.technicianid_chr,c.category_id_chr\r\n                 ) a\r\n          full join (\r\n                    select d.technicianid_chr,\r\n                           count(d.checkpart_chr) as partcount,\r\n                           case\r\n                              when d.category_id_chr = '0000' then\r\n                               'CT部位数'\r\n                               when d.category_id_chr = '0001' then\r\n                                'MRI部位数'\r\n                           end as applytypeid_chr\r\n          from ( select t.checkpart_chr,\r\n                           t.technicianid_chr,\r\n                            t1.category_id_chr\r\n                      from t_ris_techniciansign     t,\r\n                           t_opr_pacs_booking_order t1,\r\n                           imagereport              t4\r\n                     where t.order_id_chr = t1.order_id_chr\r\n                       and t1.reportid = t4.reportid\r\n                       and t1.inpatient_no_chr is not null \r\n                       and t1.check_flag_int = -1\r\n                       and t1.category_id_chr in( '0000' ,'0001') \r\n                       and t4.status = 2\r\n                       and t4.reportdate between\r\n                           to_date('[start]', 'yyyy-mm-dd hh24:mi:ss') and\r\n                           to_date('[end]', 'yyyy-mm-dd hh24:mi:ss')\r\n                       [hjalririaid]   \r\n                        ) d  group by d.technicianid_chr, d.category_id_chr                     \r\n                     ) b on a.technicianid_chr = b.technicianid_chr\r\n                          and a.applytypeid_chr = b.applytypeid_chr) t1\r\n                    join t_bse_employee t2 on t1.technicianid_chr = t2.empid_chr";
            }
            else
            {
                // Any other type returns without touching the control or opening a connection.
                return;
            }

            try
            {
                string strStart = p_dtmStart.ToString("yyyy-MM-dd HH:mm:ss");
                string strEnd = p_dtmEnd.ToString("yyyy-MM-dd HH:mm:ss");

                sql = sql.Replace("[start]", strStart).Replace("[end]", strEnd);

                if (string.IsNullOrEmpty(p_strHjalririaID))
                {
                    sql = sql.Replace("[hjalririaid]", "");
                }
                else
                {
                    // In this method the booking order table is aliased t1 in every subquery, so
                    // the filter uses t1 rather than the t3 of the classified doctor report.
                    // Quotes are doubled the same way.
                    sql = sql.Replace("[hjalririaid]", "and t1.hjalririaid_chr='" + p_strHjalririaID.Replace("'", "''") + "'");
                }

                clsLogText cls = new clsLogText();
                cls.LogError(sql);

                // From here on, the steps match the classified doctor report: connect, swap the
                // select, retrieve with redraw off, and close the connection in finally.
                m_mthInitTransaction();
                m_ctlShow.PrintProperties.Preview = false;

                m_ctlShow.SetRedrawOff();
                m_ctlShow.Reset();
                m_ctlShow.SetSqlSelect(sql);
                m_ctlShow.Retrieve();
                m_ctlShow.SetRedrawOn();

                m_ctlShow.Refresh();
            }
            catch (Exception ex)
            {
                m_ctlShow.SetRedrawOn();
                new clsLogText().LogError(ex.ToString());
                MessageBox.Show(ex.Message);
            }
            finally
            {
                /// 关闭数据容器连接
                m_mthCloseTransaction();
            }
        }

        private void m_mthCloseTransaction()
        {
            // Disconnects and disposes only a transaction that is still connected. If connecting
            // failed, nothing happens and the field keeps its reference.
            if (m_objTransaction != null && m_objTransaction.IsConnected)
            {
                m_objTransaction.Disconnect();
                m_objTransaction.Dispose();
            }
        }

        private void m_mthInitTransaction()
        {
            string ServerName = "jalmeDor";
            string UserID = string.Empty;
            string Pwd = string.Empty;

            try
            {
                m_objTransaction = new Transaction();

                // The connection details are decided inside
                // clsRptTransaction.m_objGetDwcTransaction. The locals ServerName, UserID and Pwd
                // are used only to build the log message in the catch.
                m_objTransaction = clsRptTransaction.m_objGetDwcTransaction();

                if (m_objTransaction != null)
                {
                    // Connect runs only when a transaction came back, but SetTransaction below is
                    // called either way.
                    m_objTransaction.Connect();
                }

                m_ctlShow.SetTransaction(m_objTransaction);
            }
            catch
            {
                // Exceptions from creating, fetching, connecting or attaching the transaction are
                // logged and swallowed, so the caller carries on to Retrieve.
                clsLogText cls = new clsLogText();
                string strLogtxt = "Datawindow连接数据库发生异常，Servername=" + ServerName +
                    ", UserID=" + UserID + ",pwd=" + Pwd;
                cls.LogError(strLogtxt);
            }
        }

        public void m_mthSetDataWindow(Sybase.DataWindow.DataWindowControl p_ctlShow)
        {
            // Stores the control that every report method draws into. Call this before
            // m_mthGenerateReport.
            m_ctlShow = p_ctlShow;
        }

        public void m_mthSetCheckType(string p_strCheckType, string p_strPartID)
        {
            // Both values are read later, when m_mthGenerateReport handles code "15" (check type)
            // or "16" (part ID). Setting them after a report has run does not change that report.
            m_strCheckType = p_strCheckType;
            m_strPartID = p_strPartID;
        }

        public void m_mthGetReportNew(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID)
        {
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            DataTable dtRes = null;

            // This is the generic path: the report code goes straight to the service's
            // m_lngGetReport, and the resulting table is bound to the control just as in the
            // direct-binding builders.
            long lngRes = objService.m_lngGetReport(p_strType, p_dtmStart, p_dtmEnd, out dtRes, p_strHjalririaID);
            objService = null;

            m_ctlShow.PrintProperties.Preview = false;
            m_ctlShow.Retrieve(dtRes);
            m_ctlShow.Refresh();
        }

        /// <summary>
        /// 获取检查类别报表
        /// </summary>
        /// <param name="dtRes"></param>
        /// <returns></returns>
        public long m_lngGetCategory(out DataTable dtRes)
        {
            Inf_clsRadiologyReport_Service objService = clsServiceProxyFactory.Create<Inf_clsRadiologyReport_Service>();
            // Unlike the report builders, this takes the hjalriria ID from
            // clsGlobalValueTool.m_OblGlobalHjalriria instead of a parameter. It returns the
            // service's code and hands the table back through the out parameter, without touching
            // the control.
            long lngRes = objService.m_lngGetCategory(out dtRes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            objService = null;
            return lngRes;
        }
    }
}
