/*
 * Chooses and runs the SQL behind the charge amount reports. The static factory reads system
 * parameter "1006" for the current hjalriria and returns clsContrlRptTotal_hy when the trimmed
 * value equals "00002", otherwise the base clsContrlRptTotal_gy. Callers hold only the base type
 * and reach the override through the virtual m_mthDepttotalQuery. The override escapes its text
 * inputs and builds one Oracle query for the report kind picked by str_index. It then loads the
 * matching DataWindow layout, binds the caller's transaction, retrieves, and logs the label
 * together with the SQL. Group ids arrive as one string already joined by "','" and are escaped
 * item by item.
 */
using System;
using System.Linq;
using jalmeDor.Base.Global.Info;
using Sybase.DataWindow;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// Picks the report controller for the current hjalriria from system parameter "1006".
    /// </summary>
    public class clsGetContrlRptTotal_gy
    {
        /// <summary>
        /// Returns the base type, so whichever class is chosen, callers use it the same way; the
        /// parameter is read again on every call rather than cached.
        /// </summary>
        public static clsContrlRptTotal_gy m_mthGetContrlRptTotal_gy()
        {
            clsContrlRptTotal_gy m_ctlRptTotal_gy = null;

            // CompareTo returning 0 means equality after Trim, so spaces stored around the value
            // do not change the choice.
            if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("1006", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Trim().CompareTo("00002") == 0)
            {
                m_ctlRptTotal_gy = new clsContrlRptTotal_hy();
            }
            else
            {
                m_ctlRptTotal_gy = new clsContrlRptTotal_gy();
            }
            return m_ctlRptTotal_gy;
        }
    }

    /// <summary>
    /// Override chosen by the factory. It builds its own SQL inline and appends the m_strRptID1_sql
    /// to m_strRptID4_sql fragments inherited from the base class to the charge-total views.
    /// </summary>
    public class clsContrlRptTotal_hy : clsContrlRptTotal_gy
    {
        /// <summary>
        /// str_index "1" gives department-to-executing-department totals, "2" per department by
        /// report group, "3" per doctor within department, and "4" per doctor with the default
        /// department. Dates are expected as yyyy-mm-dd text. Any other str_index leaves strSQL
        /// empty and no layout loaded, yet the label, retrieve and log steps below still run.
        /// </summary>
        public override void m_mthDepttotalQuery(string p_strHjalririaId, DataWindowControl dw, string str_index, string str_strRptID, string str_group, string m_strDateBegin, string m_strDateEnd, Transaction m_objTransation)
        {
            // Unloads the previous layout so each branch starts from a cleared control.
            dw.DataWindowObject = null;
            string strSQL = "";
            string str_log = "";
            // Each value spliced into a quoted SQL literal has its single quotes doubled. The
            // parameters are reassigned, so the t_date label later shows the escaped text as well.
            m_strDateBegin = m_mthEscapeSql(m_strDateBegin);
            m_strDateEnd = m_mthEscapeSql(m_strDateEnd);
            p_strHjalririaId = m_mthEscapeSql(p_strHjalririaId);
            str_strRptID = m_mthEscapeSql(str_strRptID);
            // str_group sits inside in ('...') and already carries its own ',' separators, so it
            // is escaped per item rather than as a whole.
            str_group = m_mthEscapeSqlList(str_group);
            // Branch "1" sums item fees per pair of billing department (a) and executing
            // department (b) for charges with status_int = 1 in this hjalriria. Names come from
            // t_bse_deptdesc and fall back to 充公 when missing. Rows are ordered by the executing
            // department id, carried out as aa.deptid_chr. Each day range runs from 00:00:00 on
            // the begin day to 23:59:59 on the end day, so both days are fully included, here and
            // in every branch.
            if (str_index == "1")
            {
                // 按病人明细
                //-1门诊
                strSQL = "select nvl(aa.dept_id, '充公') dept_name,"
                              + "\r\n       nvl(aa.exec_dept_id, '充公') execdept_name,"
                              + "\r\n       round(aa.tolfee_mny, 2) tolfee_mny"
                              + "\r\n  from (select (select c.deptname_vchr"
                              + "\r\n                  from t_bse_deptdesc c"
                              + "\r\n                 where c.deptid_chr = a.deptid_chr) dept_id,"
                              + "\r\n               (select d.deptname_vchr"
                              + "\r\n                  from t_bse_deptdesc d"
                              + "\r\n                 where d.deptid_chr = b.deptid_chr) exec_dept_id,"
                              + "\r\n               b.deptid_chr,"
                              + "\r\n               sum(b.tolfee_mny) tolfee_mny"
                              + "\r\n          from t_opr_charge a, t_opr_outpatientrecipesumde b"
                              + "\r\n         where a.chargeno_chr = b.chargeno_chr"
                              + "\r\n           and a.status_int = 1"
                              + "\r\n           and a.recdate_dat between"
                              + "\r\n               to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and"
                              + "\r\n               to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')"
                              + "\r\n           and a.hjalririaid_chr = '" + p_strHjalririaId + "' " + m_strRptID1_sql + ""
                              + "\r\n         group by a.deptid_chr, b.deptid_chr) aa"
                              + "\r\n order by aa.deptid_chr";


                // The layout must be loaded before Retrieve; SetSqlSelect later swaps its select
                // for strSQL, so the query's columns dept_name, execdept_name and tolfee_mny must
                // match it.
                dw.DataWindowObject = "d_chargedepttodept";
                str_log = "门诊金额统计报表(按病人明细)";
            }
            else if (str_index == "2")
            {//% 按科室
                //-1门诊
                strSQL = "select aa.deptid_chr deptid_chr,"
                                + "\r\n       aa.zfs,"
                                + "\r\n       cc.alltotalsum_mny,"
                                + "\r\n       cc.allacctsum_mny,"
                                + "\r\n       dd.yptolfee_mny,"
                                + "\r\n       decode(cc.alltotalsum_mny,"
                                + "\r\n              0,"
                                + "\r\n              0,"
                                + "\r\n              round(dd.yptolfee_mny * 100 / cc.alltotalsum_mny, 2)) percent_yp,"
                                + "\r\n       bb.groupname_chr,"
                                + "\r\n       bb.groupid_chr,"
                                + "\r\n       round(bb.tolfee_mny, 2) tolfee_mny"
                                + "\r\n  from (select a.deptid_chr, sum(a.zfs) zfs"
                                + "\r\n          from (select nvl((select g.deptname_vchr"
                                + "\r\n                             from t_bse_deptdesc g"
                                + "\r\n                            where g.deptid_chr = a.deptid_chr),"
                                + "\r\n                           ' 充公') deptid_chr,"
                                + "\r\n                       decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs"
                                + "\r\n                  from t_opr_charge           a,"
                                + "\r\n                       t_opr_reciperelation   f,"
                                + "\r\n                       t_opr_outpatientrecipe c"
                                + "\r\n                 where a.chargeno_chr = f.chargeno_chr"
                                + "\r\n                   and a.status_int = 1"
                                + "\r\n                   and c.outpatrecipeid_chr = f.outpatrecipeid_chr"
                                + "\r\n                   and a.recdate_dat between"
                                + "\r\n                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and"
                                + "\r\n                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')"
                                + "\r\n                   and a.hjalririaid_chr = '" + p_strHjalririaId + "' ) a"
                                + "\r\n         group by a.deptid_chr) aa,"
                                + "\r\n       (select dept_id deptid_chr,"
                                + "\r\n               groupname_chr,"
                                + "\r\n               groupid_chr,"
                                + "\r\n               sum(tolfee_mny) tolfee_mny"
                                + "\r\n          from (select nvl((select rtrim(g.deptname_vchr)"
                                + "\r\n                             from t_bse_deptdesc g"
                                + "\r\n                            where g.deptid_chr = a.deptid_chr),"
                                + "\r\n                           ' 充公') dept_id,"
                                + "\r\n                       c.groupid_chr,"
                                + "\r\n                       "
                                + "\r\n                       rtrim(c.groupname_chr) groupname_chr,"
                                + "\r\n                       b.tolfee_mny tolfee_mny"
                                + "\r\n                  from t_opr_charge                a,"
                                + "\r\n                       t_opr_outpatientrecipesumde b,"
                                + "\r\n                       t_aid_rpt_gop_def           c,"
                                + "\r\n                       t_aid_rpt_gop_rla           d"
                                + "\r\n                 where a.chargeno_chr = b.chargeno_chr"
                                + "\r\n                   and a.status_int = 1"
                                + "\r\n                   and c.rptid_chr = d.rptid_chr"
                                + "\r\n                   and c.groupid_chr = d.groupid_chr"
                                + "\r\n                   and c.rptid_chr = '" + str_strRptID + "'"
                                + "\r\n                   and d.typeid_chr = b.itemcatid_chr"
                                + "\r\n                   and a.recdate_dat between"
                                + "\r\n                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and"
                                + "\r\n                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')"
                                + "\r\n                   and a.hjalririaid_chr = '" + p_strHjalririaId + "')"
                                + "\r\n        "
                                + "\r\n         group by groupid_chr, dept_id, groupname_chr"
                                + "\r\n         order by groupid_chr) bb,"
                                + "\r\n       (select deptid_chr, sum(totalsum_mny) alltotalsum_mny,sum(acctsum_mny) allacctsum_mny"
                                + "\r\n          from (select nvl((select g.deptname_vchr"
                                + "\r\n                             from t_bse_deptdesc g"
                                + "\r\n                            where g.deptid_chr = a.deptid_chr),"
                                + "\r\n                           ' 充公') deptid_chr,"
                                + "\r\n                       a.totalsum_mny,"
                                + "\r\n                       a.acctsum_mny"
                                + "\r\n                  from t_opr_charge a"
                                + "\r\n                 where a.status_int = 1"
                                + "\r\n                   and a.recdate_dat between"
                                + "\r\n                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and"
                                + "\r\n                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')"
                                + "\r\n                   and a.hjalririaid_chr = '" + p_strHjalririaId + "' " + m_strRptID2_sql + ")"
                                + "\r\n         group by deptid_chr) cc,"
                                + "\r\n       (select deptid_chr deptid_chr, sum(tolfee_mny) yptolfee_mny"
                                + "\r\n          from (select nvl((select g.deptname_vchr"
                                + "\r\n                             from t_bse_deptdesc g"
                                + "\r\n                            where g.deptid_chr = a.deptid_chr),"
                                + "\r\n                           ' 充公') deptid_chr,"
                                + "\r\n                       b.tolfee_mny tolfee_mny"
                                + "\r\n                  from t_opr_charge                a,"
                                + "\r\n                       t_opr_outpatientrecipesumde b,"
                                + "\r\n                       t_aid_rpt_gop_def           c,"
                                + "\r\n                       t_aid_rpt_gop_rla           d"
                                + "\r\n                 where a.chargeno_chr = b.chargeno_chr"
                                + "\r\n                   and a.status_int = 1"
                                + "\r\n                   and c.rptid_chr = d.rptid_chr"
                                + "\r\n                   and c.groupid_chr = d.groupid_chr"
                                + "\r\n                   and c.rptid_chr = '" + str_strRptID + "'"
                                + "\r\n                   and c.groupid_chr in ('" + str_group + "')"
                                + "\r\n                   and d.typeid_chr = b.itemcatid_chr"
                                + "\r\n                   and a.recdate_dat between"
                                + "\r\n                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and"
                                + "\r\n                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')"
                                + "\r\n                   and a.hjalririaid_chr = '" + p_strHjalririaId + "' )"
                                + "\r\n         group by deptid_chr) dd"
                                + "\r\n where cc.deptid_chr = aa.deptid_chr(+)"
                                + "\r\n   and cc.deptid_chr = bb.deptid_chr(+)"
                                + "\r\n   and cc.deptid_chr = dd.deptid_chr(+)";

                // The query above builds four views keyed by department name. aa nets a signed
                // count zfs: type_int 1 or 3 adds 1, 2 or 4 subtracts 1, anything else 0. bb sums
                // fees per report group of str_strRptID by mapping item categories through
                // t_aid_rpt_gop_rla. cc totals totalsum_mny and acctsum_mny, with m_strRptID2_sql
                // appended. dd sums fees only for groups listed in str_group. The (+) outer joins
                // keep every cc department, and since bb has one row per group, a department's aa,
                // cc and dd values repeat on each of its group rows.
                dw.DataWindowObject = "d_chargedeptincome_hy";
                // percent_yp is dd as a percentage of cc, rounded to 2 places; decode returns 0
                // when the total is 0, so no division happens then. For example, 250 of 1000 gives
                // 25.00. Missing names fall back to ' 充公' with a leading space in all four views,
                // so those rows still pair up in the joins.
                str_log = "门诊金额统计报表(按科室)";

                // Only this branch overrides t_3, and it must follow the layout assignment because
                // Modify changes objects of the loaded layout.
                dw.Modify("t_3.text = '" + "示例医院经济收入统计报表（专业组）" + "'");

            }

            else if (str_index == "3")
            {//% 按身份
                //-1门诊
                strSQL
                    = "select aa.deptid_chr deptid_chr,"
                        + "\r\n       (select rtrim(ff.lastname_vchr)"
                        + "\r\n          from t_bse_employee ff"
                        + "\r\n         where ff.empid_chr = aa.doctorid_chr) lastname_vchr,"
                        + "\r\n       (case"
                        + "\r\n         when (aa.doctorid_chr like '%t' or aa.doctorid_chr like '%t') then"
                        + "\r\n          '退休'"
                        + "\r\n         else"
                        + "\r\n          '在职'"
                        + "\r\n       end) doctor_type,"
                        + "\r\n       aa.zfs,"
                        + "\r\n       cc.alltotalsum_mny,"
                        + "\r\n       bb.groupname_chr,"
                        + "\r\n       bb.groupid_chr,"
                        + "\r\n       round(bb.tolfee_mny, 2) tolfee_mny"
                        + "\r\n  from (select a.deptid_chr, a.doctorid_chr, sum(a.zfs) zfs"
                        + "\r\n          from (select nvl((select  g.deptname_vchr"
                        + "\r\n                               from t_bse_doctorvsdept g"
                        + "\r\n                              where g.docotorid_chr = a.doctorid_chr and g.hjalririaid_chr = '" + p_strHjalririaId + "'),"

                        + "\r\n                           ' 充公') deptid_chr,"
                        + "\r\n                       a.doctorid_chr,"
                        + "\r\n                       decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs"
                        + "\r\n                  from t_opr_charge           a,"
                        + "\r\n                       t_opr_reciperelation   f,"
                        + "\r\n                       t_opr_outpatientrecipe c"
                        + "\r\n                 where a.chargeno_chr = f.chargeno_chr"
                        + "\r\n                   and a.status_int = 1"
                        + "\r\n                   and c.outpatrecipeid_chr = f.outpatrecipeid_chr"
                        + "\r\n                   and a.recdate_dat between"
                        + "\r\n                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and"
                        + "\r\n                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')"
                        + "\r\n                   and a.hjalririaid_chr = '" + p_strHjalririaId + "'  ) a"
                        + "\r\n         group by a.deptid_chr, doctorid_chr) aa,"
                        + "\r\n       (select dept_id deptid_chr,"
                        + "\r\n               doctorid_chr,"
                        + "\r\n               groupname_chr,"
                        + "\r\n               groupid_chr,"
                        + "\r\n               sum(tolfee_mny) tolfee_mny"
                        + "\r\n          from (select nvl((select  g.deptname_vchr"
                        + "\r\n                               from t_bse_doctorvsdept g"
                        + "\r\n                              where g.docotorid_chr = a.doctorid_chr and g.hjalririaid_chr = '" + p_strHjalririaId + "'),"

                        + "\r\n                           ' 充公') dept_id,"
                        + "\r\n                       a.doctorid_chr,"
                        + "\r\n                       rtrim(c.groupname_chr) groupname_chr,"
                        + "\r\n                       c.groupid_chr,"
                        + "\r\n                       b.tolfee_mny tolfee_mny"
                        + "\r\n                  from t_opr_charge                a,"
                        + "\r\n                       t_opr_outpatientrecipesumde b,"
                        + "\r\n                       t_aid_rpt_gop_def           c,"
                        + "\r\n                       t_aid_rpt_gop_rla           d"
                        + "\r\n                 where a.chargeno_chr = b.chargeno_chr"
                        + "\r\n                   and a.status_int = 1"
                        + "\r\n                   and c.rptid_chr = d.rptid_chr"
                        + "\r\n                   and c.groupid_chr = d.groupid_chr"
                        + "\r\n                   and c.rptid_chr = '" + str_strRptID + "'"
                        + "\r\n                   and d.typeid_chr = b.itemcatid_chr"
                        + "\r\n                   and a.recdate_dat between"
                        + "\r\n                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and"
                        + "\r\n                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')"
                        + "\r\n                   and a.hjalririaid_chr = '" + p_strHjalririaId + "'    )"
                        + "\r\n         group by groupid_chr, dept_id, groupname_chr, doctorid_chr"
                        + "\r\n         order by groupid_chr) bb,"
                        + "\r\n       (select deptid_chr, doctorid_chr, sum(totalsum_mny) alltotalsum_mny"
                        + "\r\n          from (select nvl((select  g.deptname_vchr"
                        + "\r\n                               from t_bse_doctorvsdept g"
                        + "\r\n                              where g.docotorid_chr = a.doctorid_chr and g.hjalririaid_chr = '" + p_strHjalririaId + "'),"

                        + "\r\n                           ' 充公') deptid_chr,"
                        + "\r\n                       a.doctorid_chr,"
                        + "\r\n                       a.totalsum_mny"
                        + "\r\n                  from t_opr_charge a"
                        + "\r\n                 where a.status_int = 1"
                        + "\r\n                   and a.recdate_dat between"
                        + "\r\n                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and"
                        + "\r\n                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')"
                        + "\r\n                   and a.hjalririaid_chr = '" + p_strHjalririaId + "' " + m_strRptID3_sql + ")"
                        + "\r\n         group by deptid_chr, doctorid_chr) cc,"
                        + "\r\n       (select deptid_chr deptid_chr,"
                        + "\r\n               doctorid_chr,"
                        + "\r\n               sum(tolfee_mny) yptolfee_mny"
                        + "\r\n          from (select nvl((select  g.deptname_vchr"
                        + "\r\n                               from t_bse_doctorvsdept g"
                        + "\r\n                              where g.docotorid_chr = a.doctorid_chr and g.hjalririaid_chr = '" + p_strHjalririaId + "'),"
                        + "\r\n                           ' 充公') deptid_chr,"
                        + "\r\n                       a.doctorid_chr,"
                        + "\r\n                       b.tolfee_mny tolfee_mny"
                        + "\r\n                  from t_opr_charge                a,"
                        + "\r\n                       t_opr_outpatientrecipesumde b,"
                        + "\r\n                       t_aid_rpt_gop_def           c,"
                        + "\r\n                       t_aid_rpt_gop_rla           d"
                        + "\r\n                 where a.chargeno_chr = b.chargeno_chr"
                        + "\r\n                   and a.status_int = 1"
                        + "\r\n                   and c.rptid_chr = d.rptid_chr"
                        + "\r\n                   and c.groupid_chr = d.groupid_chr"
                        + "\r\n                   and c.rptid_chr = '" + str_strRptID + "'"
                        + "\r\n                   and c.groupid_chr in ('" + str_group + "')"
                        + "\r\n                   and d.typeid_chr = b.itemcatid_chr"
                        + "\r\n                   and a.recdate_dat between"
                        + "\r\n                       to_date('" + m_strDateBegin + " 00:00:00', 'yyyy-mm-dd hh24:mi:ss') and"
                        + "\r\n                       to_date('" + m_strDateEnd + " 23:59:59', 'yyyy-mm-dd hh24:mi:ss')"
                        + "\r\n                   and a.hjalririaid_chr = '" + p_strHjalririaId + "')"
                        + "\r\n         group by deptid_chr, doctorid_chr) dd"
                        + "\r\n where cc.deptid_chr = aa.deptid_chr(+)"
                        + "\r\n   and cc.deptid_chr = bb.deptid_chr(+)"
                        + "\r\n   and cc.deptid_chr = dd.deptid_chr(+)"
                        + "\r\n   and cc.doctorid_chr = aa.doctorid_chr(+)"
                        + "\r\n   and cc.doctorid_chr = bb.doctorid_chr(+)"
                        + "\r\n   and cc.doctorid_chr = dd.doctorid_chr(+)";


                // The query above repeats the department views per doctor. Department names come
                // from t_bse_doctorvsdept for this hjalriria. A doctor id ending in t is labelled
                // 退休 and any other id 在职. The views are outer-joined on both department name and
                // doctor id, and m_strRptID3_sql is appended to the totals view cc, which here
                // sums totalsum_mny only.
                dw.DataWindowObject = "d_chargedeptdocotr";
                str_log = "门诊金额统计报表(按身份)";
            }
            else if (str_index == "4")
            {
                // Branch "4" groups by doctor only. The department shown is looked up per doctor
                // from t_bse_deptemp rows with default_dept_int = 1, taking the first match
                // through rownum = 1 and falling back to 充公. aa nets zfs, bb sums report-group
                // fees for str_strRptID, and cc totals charges with m_strRptID4_sql appended. Both
                // outer joins keep every doctor found in cc.
                strSQL = "select nvl((select h.deptname_vchr"
                          + "\r\n            from t_bse_deptemp k, t_bse_deptdesc h"
                          + "\r\n           where k.deptid_chr = h.deptid_chr(+)"
                          + "\r\n             and k.default_dept_int = 1"
                          + "\r\n             and aa.doctorid_chr = k.empid_chr(+)"
                          + "\r\n             and rownum = 1),"
                          + "\r\n          '充公') deptid_chr,"
                          + "\r\n      (select rtrim(ff.lastname_vchr)"
                          + "\r\n         from t_bse_employee ff"
                          + "\r\n        where ff.empid_chr = aa.doctorid_chr) lastname_vchr,"
                          + "\r\n      (case"
                          + "\r\n        when (aa.doctorid_chr like '%t' or aa.doctorid_chr like '%t') then"
                          + "\r\n         '退休'"
                          + "\r\n        else"
                          + "\r\n         '在职'"
                          + "\r\n      end) doctor_type,"
                          + "\r\n      aa.zfs,"
                          + "\r\n      cc.alltotalsum_mny,"
                          + "\r\n      bb.groupname_chr,"
                          + "\r\n      bb.groupid_chr,"
                          + "\r\n      round(bb.tolfee_mny, 2) tolfee_mny"
                          + "\r\n from (select z.doctorid_chr, sum(z.zfs) zfs"
                          + "\r\n         from (select a.doctorid_chr, decode(a.type_int, 1, 1, 3, 1, 2, -1, 4, -1, 0) as zfs"
                          + "\r\n                 from t_opr_charge           a,"
                          + "\r\n                      t_opr_reciperelation   f,"
                          + "\r\n                      t_opr_outpatientrecipe c"
                          + "\r\n                where a.chargeno_chr = f.chargeno_chr"
                          + "\r\n                  and a.status_int = 1"
                          + "\r\n                  and c.outpatrecipeid_chr = f.outpatrecipeid_chr"
                          + "\r\n                  and a.recdate_dat between"
                          + "\r\n                      to_date('" + m_strDateBegin + " 00:00:00',"
                          + "\r\n                              'yyyy-mm-dd hh24:mi:ss') and"
                          + "\r\n                      to_date('" + m_strDateEnd + " 23:59:59',"
                          + "\r\n                              'yyyy-mm-dd hh24:mi:ss')"
                          + "\r\n                  and a.hjalririaid_chr = '" + p_strHjalririaId + "' ) z"
                          + "\r\n        group by z.doctorid_chr) aa,"
                          + "\r\n      (select doctorid_chr,"
                          + "\r\n              groupname_chr,"
                          + "\r\n              groupid_chr,"
                          + "\r\n              sum(tolfee_mny) tolfee_mny"
                          + "\r\n         from (select a.doctorid_chr,"
                          + "\r\n                      rtrim(c.groupname_chr) groupname_chr,"
                          + "\r\n                      c.groupid_chr,"
                          + "\r\n                      b.tolfee_mny tolfee_mny"
                          + "\r\n                 from t_opr_charge                a,"
                          + "\r\n                      t_opr_outpatientrecipesumde b,"
                          + "\r\n                      t_aid_rpt_gop_def           c,"
                          + "\r\n                      t_aid_rpt_gop_rla           d"
                          + "\r\n                where a.chargeno_chr = b.chargeno_chr"
                          + "\r\n                  and a.status_int = 1"
                          + "\r\n                  and c.rptid_chr = d.rptid_chr"
                          + "\r\n                  and c.groupid_chr = d.groupid_chr"
                          + "\r\n                  and c.rptid_chr = '" + str_strRptID + "'"
                          + "\r\n                  and d.typeid_chr = b.itemcatid_chr"
                          + "\r\n                  and a.recdate_dat between"
                          + "\r\n                      to_date('" + m_strDateBegin + " 00:00:00',"
                          + "\r\n                              'yyyy-mm-dd hh24:mi:ss') and"
                          + "\r\n                      to_date('" + m_strDateEnd + " 23:59:59',"
                          + "\r\n                              'yyyy-mm-dd hh24:mi:ss')"
                          + "\r\n                  and a.hjalririaid_chr = '" + p_strHjalririaId + "' )"
                          + "\r\n        group by groupid_chr, groupname_chr, doctorid_chr"
                          + "\r\n        order by groupid_chr) bb,"
                          + "\r\n      (select doctorid_chr, sum(totalsum_mny) alltotalsum_mny"
                          + "\r\n         from (select a.doctorid_chr, a.totalsum_mny"
                          + "\r\n                 from t_opr_charge a"
                          + "\r\n                where a.status_int = 1"
                          + "\r\n                  and a.recdate_dat between"
                          + "\r\n                      to_date('" + m_strDateBegin + " 00:00:00',"
                          + "\r\n                              'yyyy-mm-dd hh24:mi:ss') and"
                          + "\r\n                      to_date('" + m_strDateEnd + " 23:59:59',"
                          + "\r\n                              'yyyy-mm-dd hh24:mi:ss')"
                          + "\r\n                  and a.hjalririaid_chr = '" + p_strHjalririaId + "' " + m_strRptID4_sql + ")"
                          + "\r\n        group by doctorid_chr) cc"
                          + "\r\nwhere cc.doctorid_chr = aa.doctorid_chr(+)"
                          + "\r\n  and cc.doctorid_chr = bb.doctorid_chr(+)";
                // Same layout as branch "3", so both queries return the same columns: deptid_chr,
                // lastname_vchr, doctor_type, zfs, alltotalsum_mny, groupname_chr, groupid_chr and
                // tolfee_mny.
                dw.DataWindowObject = "d_chargedeptdocotr";
                str_log = "门诊金额统计报表(按收费科室)";
            }



            // The range label is set after the branch has loaded its layout and shows the escaped
            // date strings joined by 至.
            dw.Modify("t_date.text = '" + m_strDateBegin + " 至 " + m_strDateEnd + "'");

            // Print preview is switched off for the fresh result before any rows are retrieved.
            dw.PrintProperties.Preview = false;
            // Redraw stays off through retrieval and group recalculation, and the control repaints
            // after SetRedrawOn.
            dw.SetRedrawOff();
            // The caller's transaction is bound before the select is replaced and retrieved, since
            // Retrieve runs the query through it.
            dw.SetTransaction(m_objTransation);
            // Replaces the layout's own select with strSQL, so the column names and types of the
            // built query must line up with the layout's columns.
            dw.SetSqlSelect(strSQL);
            dw.Retrieve();
            // Group breaks and their totals are recalculated once the rows are in.
            dw.CalculateGroups();
            dw.Refresh();
            dw.SetRedrawOn();
            dw.Refresh();

            // Logs the report label with the exact SQL that ran, after retrieval and redraw.
            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_mthWriteSQLLog(str_log, strSQL);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its '...' literal; for example a'b
        /// becomes a''b. A null input is returned as null, and string concatenation adds it as
        /// empty text.
        /// </summary>
        private static string m_mthEscapeSql(string p_strValue)
        {
            return p_strValue == null ? null : p_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Escapes a "','"-joined list item by item so the separators are not doubled. For example,
        /// a'b','c splits into a'b and c, which become a''b and c and rejoin as a''b','c; the query
        /// wraps this as in ('a''b','c'). Escaping the whole string at once would double the
        /// separator quotes and merge the items into one value.
        /// </summary>
        private static string m_mthEscapeSqlList(string p_strValue)
        {
            if (p_strValue == null)
            {
                return null;
            }
            // StringSplitOptions.None keeps empty items, so the rejoined string has the same
            // number of separators as the input.
            string[] arrItems = p_strValue.Split(new string[] { "','" }, StringSplitOptions.None);
            for (int i = 0; i < arrItems.Length; i++)
            {
                arrItems[i] = m_mthEscapeSql(arrItems[i]);
            }
            // Rejoins with the same "','" separator that was split on, so the only change is the
            // doubling of quotes inside items.
            return string.Join("','", arrItems);
        }

    }


}
