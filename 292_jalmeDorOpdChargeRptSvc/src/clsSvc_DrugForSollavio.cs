/*
 * Runs pharmacy report queries on outpatient charge data in an Oracle database and returns each
 * result as a DataTable together with a long status code. Every public method builds a fixed SQL
 * string with positional ? markers, gets a parameter array from clsHRPTableService, fills it in
 * the exact marker order, runs it through lngGetDataTableWithParameters and disposes the service.
 * Most reports net charges against their counterparts: one UNION ALL branch adds and the other
 * subtracts, and the rows are then regrouped. Exceptions inside the query work are logged with
 * clsLogText and not rethrown, so callers must read both the returned code and the table. The
 * class is a pooled COM+ component, and its AutoComplete methods vote to commit whenever they
 * return normally. Only m_lngDoctorUseDrugScale_YQ checks the caller's privilege, and it is the
 * only method that runs two queries and merges their results.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    ///药剂科专用
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_DrugForSollavio : clsMiddleTierBase
    {

        /// <summary>
        /// 各科室药品费用比例
        /// </summary>
        /// <param name="strHjalririaID">医院ID</param>
        /// <param name="strStart">开始时间</param>
        /// <param name="strEnd">结束时间</param>
        /// <param name="dtbResult">返回的DataTable引用指针</param>
        /// <returns>操作结果</returns>
        [AutoComplete]
        public long m_lngGetDrugProportionForDept(string strHjalririaID, string strStart, string strEnd, out DataTable dtbResult)
        {
            // lngRes stays 0 unless the query call returns, so a caller that gets 0 cannot tell an
            // exception from a service result of 0 without looking at the log.
            long lngRes = 0;
            // An out parameter must be assigned before any return, so dtbResult gets an empty
            // table first; the ref call below may replace it with the filled one.
            dtbResult = new DataTable();
            string strSql = "";
            // The inner query keeps charges with status_int = 1 whose recdate_dat falls in the
            // range, for one hjalriria, and maps each item category to a report group through
            // report '1012'. Departments appear by name, with a fixed fallback label when the id
            // has no t_bse_deptdesc row, and grouping is by that name, so departments that share a
            // name merge. Groups '0003' and '0004' feed yptolfee_mny and every group feeds
            // tolfee_mny. For example, 250 of 1000 gives percent_yp 25. A zero yptolfee_mny yields
            // 0 without dividing. The S-prefixed columns repeat the same three values.
            strSql = "select aa.deptid_chr,\r\n       aa.yptolfee_mny,\r\n       aa.tolfee_mny,\r\n       decode(aa.yptolfee_mny,\r\n              0,\r\n              0,\r\n              round( aa.yptolfee_mny * 100 / aa.tolfee_mny, 2)) percent_yp,\r\n       aa.yptolfee_mny Syptolfee_mny,\r\n       aa.tolfee_mny Stolfee_mny,\r\n       decode(aa.yptolfee_mny,\r\n              0,\r\n              0,\r\n              round( aa.yptolfee_mny * 100 / aa.tolfee_mny, 2)) Spercent_yp\r\n  from (select deptid_chr,\r\n               sum(decode(groupid_chr,\r\n                          '0003',\r\n                          tolfee_mny,\r\n                          '0004',\r\n                          tolfee_mny,\r\n                          0)) yptolfee_mny,\r\n               sum(tolfee_mny) tolfee_mny\r\n          from (select nvl((select g.deptname_vchr\r\n                             from t_bse_deptdesc g\r\n                            where g.deptid_chr = a.deptid_chr),\r\n                           ' 充公') deptid_chr,\r\n                       c.groupid_chr,\r\n                       b.tolfee_mny tolfee_mny\r\n                  from t_opr_charge                a,\r\n                       t_opr_outpatientrecipesumde b,\r\n                       t_aid_rpt_gop_def           c,\r\n                       t_aid_rpt_gop_rla           d\r\n                 where a.chargeno_chr = b.chargeno_chr\r\n                   and a.status_int = 1\r\n                   and c.rptid_chr = d.rptid_chr\r\n                   and c.groupid_chr = d.groupid_chr\r\n                   and c.rptid_chr = '1012'\r\n                   and d.typeid_chr = b.itemcatid_chr\r\n                   and a.recdate_dat between\r\n                       to_date(?,'yyyy-mm-dd hh24:mi:ss') and\r\n                       to_date(?,'yyyy-mm-dd hh24:mi:ss')\r\n                   and a.hjalririaid_chr = ?)\r\n         group by deptid_chr) aa";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Three parameters, bound by position to the markers: start, end, hjalriria.
                objHRPSvc.CreateDatabaseParameter(3, out objParams);
                // Callers pass bare yyyy-mm-dd dates. The added times stretch the range from the
                // first second of the start day to the last second of the end day, so equal start
                // and end select one whole day. A string that already carries a time would not
                // match the to_date format.
                objParams[0].Value = strStart + " 00:00:00";
                objParams[1].Value = strEnd + " 23:59:59";
                objParams[2].Value = strHjalririaID;
                
                // dtbResult ends with one row per department name. The service's code is passed
                // back unchanged.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objHRPSvc.Dispose();

            }
            catch (Exception objEx)
            {
                // The error is only logged. The method still returns normally with lngRes as it
                // stood, which is 0 when the query itself threw.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 用药数量排名前N位的药品
        /// </summary>
        /// <param name="strHjalririaID">医院ID</param>
        /// <param name="Max">最大数量</param>
        /// <param name="strStart">开始时间</param>
        /// <param name="strEnd">结束时间</param>
        /// <param name="dtbResult">返回的DataTable引用指针</param>
        /// <returns>操作结果</returns>
        [AutoComplete]
        public long m_lngGetUseMedBeforeN(string strHjalririaID, int Max, string strStart, string strEnd, out DataTable dtbResult)
        {
            long lngRes = 0;
            dtbResult = new DataTable();
            string strSql = "";
            // The first branch sums SL (qty_dec) and JE (tolprice_mny) per item for charges with
            // type_int = 1 whose recipe invoice has status_int = 1. The second branch takes rows
            // where both flags differ from 1 and negates its sums, so these rows offset the first
            // branch. A row where only one flag equals 1 falls in neither branch. Only items with
            // itemsrctype_int = 1 count. The outer query regroups by name, spec and unit, so
            // different item ids with the same three values merge. It orders by net SL descending
            // and applies the rownum test to the sorted rows.
            strSql = "select t.itemname_vchr, t.itemspec_vchr, t.JE, t.SL, t.unitid_chr\r\n  from (select aa.itemname_vchr,\r\n               aa.itemspec_vchr,\r\n               sum(aa.JE) JE,\r\n               sum(aa.SL) SL,\r\n               aa.unitid_chr\r\n          from (select b.itemid_chr,\r\n                       f.itemname_vchr,\r\n                       f.itemspec_vchr,\r\n                       b.unitid_chr,\r\n                       sum(b.qty_dec) SL,\r\n                       sum(b.tolprice_mny) JE\r\n                  from t_opr_charge              a,\r\n                       t_opr_oprecipeitemde      b,\r\n                       t_opr_chargedefinv        c,\r\n                       t_opr_outpatientrecipeinv d,\r\n                       t_opr_outpatientrecipe    e,\r\n                       t_bse_chargeitem          f\r\n                 where a.chargeno_chr = c.chargeno_chr\r\n                   and c.invoiceno_vchr = d.invoiceno_vchr\r\n                   and d.outpatrecipeid_chr = b.outpatrecipeid_chr\r\n                   and b.outpatrecipeid_chr = e.outpatrecipeid_chr\r\n                   and b.itemid_chr = f.itemid_chr\r\n                   and f.itemsrctype_int = 1\r\n                   and d.status_int = 1\r\n                   and a.type_int = 1\r\n                      /* and e.deptmed_int in()*/\r\n                   and a.operdate_dat between\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss') and\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss')\r\n                   and a.hjalririaid_chr = ?\r\n                 group by b.itemid_chr,\r\n                          f.itemname_vchr,\r\n                          f.itemspec_vchr,\r\n                          b.unitid_chr\r\n                union all\r\n                select b.itemid_chr,\r\n                       f.itemname_vchr,\r\n                       f.itemspec_vchr,\r\n                       b.unitid_chr,\r\n                       -sum(b.qty_dec) SL,\r\n                       -sum(b.tolprice_mny) JE\r\n                  from t_opr_charge              a,\r\n                       t_opr_oprecipeitemde      b,\r\n                       t_opr_chargedefinv        c,\r\n                       t_opr_outpatientrecipeinv d,\r\n                       t_opr_outpatientrecipe    e,\r\n                       t_bse_chargeitem          f\r\n                 where a.chargeno_chr = c.chargeno_chr\r\n                   and c.invoiceno_vchr = d.invoiceno_vchr\r\n                   and d.outpatrecipeid_chr = b.outpatrecipeid_chr\r\n                   and b.outpatrecipeid_chr = e.outpatrecipeid_chr\r\n                   and b.itemid_chr = f.itemid_chr\r\n                   and f.itemsrctype_int = 1\r\n                   and d.status_int <> 1\r\n                   and a.type_int <> 1\r\n                      /* and e.deptmed_int in()*/\r\n                   and a.operdate_dat between\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss') and\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss')\r\n                   and a.hjalririaid_chr = ?\r\n                 group by b.itemid_chr,\r\n                          f.itemname_vchr,\r\n                          f.itemspec_vchr,\r\n                          b.unitid_chr) aa\r\n         group by aa.itemname_vchr, aa.itemspec_vchr, aa.unitid_chr\r\n         order by sum(aa.SL) desc) t\r\n where rownum < ?\r\n";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Seven parameters: start, end and hjalriria for the adding branch, the same three
                // for the subtracting branch, then Max for the rownum test.
                objHRPSvc.CreateDatabaseParameter(7, out objParams);
                objParams[0].Value = strStart + " 00:00:00";
                objParams[1].Value = strEnd + " 23:59:59";
                objParams[2].Value = strHjalririaID;
                objParams[3].Value = strStart + " 00:00:00";
                objParams[4].Value = strEnd + " 23:59:59";
                objParams[5].Value = strHjalririaID;
                // rownum < Max keeps at most Max - 1 rows. Max = 11 returns the ten drugs with the
                // highest net quantity, and a Max of 1 or less returns none.
                objParams[6].Value = Max;
                // Result columns are itemname_vchr, itemspec_vchr, JE, SL and unitid_chr. A
                // negative SL or JE means the subtracting branch outweighed the adding one.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult,objParams);
                objHRPSvc.Dispose();

            }
            catch (Exception objEx)
            {
                // Logged and swallowed, as in the other reports.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;

        }

        /// <summary>
        /// 查询指定药品的统计情况
        /// </summary>
        /// <param name="strHjalririaID">医院ID</param>
        /// <param name="Typ">统计分类，医生=1/科室=2</param>
        /// <param name="itemID">药品ID</param>
        /// <param name="strStart">开始时间</param>
        /// <param name="strEnd">结束时间</param>
        /// <param name="dtbResult">返回的DataTable引用指针</param>
        /// <returns>操作结果</returns>
        [AutoComplete]
        public long m_GetMedCollect(string strHjalririaID, int Typ, string itemID, string strStart, string strEnd, out DataTable dtbResult)
        {
            long lngRes = 0;
            dtbResult = new DataTable();
            string strSql = string.Empty;
            // Typ = 1 selects the per-doctor query. Every other value, not only 2, falls through
            // to the per-department query.
            if (Typ == 1)
            {
                // For one item, sums are netted per doctor, item and unit in the same way as the
                // top-N report: rows with type_int = 1 and status_int = 1 add, and rows where both
                // differ from 1 subtract. The totals are then joined to t_bse_employee for the
                // doctor's last name and to t_bse_chargeitem for item name and spec, and sorted by
                // last name. A doctor id with no employee row is dropped by that join.
                strSql = "select cc.lastname_vchr name,\r\n       bb.itemname_vchr item,\r\n       bb.itemspec_vchr spec,\r\n       aa.unitid_chr    unit,\r\n       aa.SL,\r\n       aa.JE\r\n  from (select doctorid_chr, itemid_chr, unitid_chr, sum(SL) SL, sum(JE) JE\r\n          from (select a.doctorid_chr,\r\n                       b.itemid_chr,\r\n                       b.unitid_chr,\r\n                       sum(b.qty_dec) SL,\r\n                       sum(b.tolprice_mny) JE\r\n                  from t_opr_charge              a,\r\n                       t_opr_oprecipeitemde      b,\r\n                       t_opr_chargedefinv        c,\r\n                       t_opr_outpatientrecipeinv d\r\n                 where a.chargeno_chr = c.chargeno_chr(+)\r\n                   and c.invoiceno_vchr = d.invoiceno_vchr(+)\r\n                   and d.outpatrecipeid_chr = b.outpatrecipeid_chr(+)\r\n                   and a.type_int = 1\r\n                   and d.status_int = 1\r\n                   and b.itemid_chr = ?\r\n                   and a.operdate_dat between\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss') and\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss')\r\n                   and a.hjalririaid_chr = ? \r\n                 group by a.doctorid_chr, b.itemid_chr, b.unitid_chr\r\n                union all\r\n                select a.doctorid_chr,\r\n                       b.itemid_chr,\r\n                       b.unitid_chr,\r\n                       -sum(b.qty_dec) SL,\r\n                       -sum(b.tolprice_mny) JE\r\n                  from t_opr_charge              a,\r\n                       t_opr_oprecipeitemde      b,\r\n                       t_opr_chargedefinv        c,\r\n                       t_opr_outpatientrecipeinv d\r\n                 where a.chargeno_chr = c.chargeno_chr(+)\r\n                   and c.invoiceno_vchr = d.invoiceno_vchr(+)\r\n                   and d.outpatrecipeid_chr = b.outpatrecipeid_chr(+)\r\n                   and a.type_int <> 1\r\n                   and d.status_int <> 1\r\n                   and b.itemid_chr = ?\r\n                   and a.operdate_dat between\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss') and\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss')\r\n                   and a.hjalririaid_chr = ?\r\n                 group by a.doctorid_chr, b.itemid_chr, b.unitid_chr)\r\n         group by doctorid_chr, itemid_chr, unitid_chr) aa,\r\n       t_bse_chargeitem bb,\r\n       t_bse_employee cc\r\n where aa.doctorid_chr = cc.empid_chr\r\n   and aa.itemid_chr = bb.itemid_chr\r\n order by cc.lastname_vchr\r\n";

            }
            else
            {
                // Same shape keyed by the charge's deptid_chr, named through t_bse_deptdesc and
                // sorted by department name. Both variants return name, item, spec, unit, SL and
                // JE, so either result fits one layout.
                strSql = "select cc.deptname_vchr name,\r\n       bb.itemname_vchr item,\r\n       bb.itemspec_vchr spec,\r\n       aa.unitid_chr    unit,\r\n       aa.SL,\r\n       aa.JE\r\n  from (select deptid_chr, itemid_chr, unitid_chr, sum(SL) SL, sum(JE) JE\r\n          from (select a.deptid_chr,\r\n                       b.itemid_chr,\r\n                       b.unitid_chr,\r\n                       sum(b.qty_dec) SL,\r\n                       sum(b.tolprice_mny) JE\r\n                  from t_opr_charge              a,\r\n                       t_opr_oprecipeitemde      b,\r\n                       t_opr_chargedefinv        c,\r\n                       t_opr_outpatientrecipeinv d\r\n                 where a.chargeno_chr = c.chargeno_chr(+)\r\n                   and c.invoiceno_vchr = d.invoiceno_vchr(+)\r\n                   and d.outpatrecipeid_chr = b.outpatrecipeid_chr(+)\r\n                   and a.type_int = 1\r\n                   and d.status_int = 1\r\n                   and b.itemid_chr = ?\r\n                   and a.operdate_dat between\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss') and\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss')\r\n                   and a.hjalririaid_chr = ? \r\n                 group by a.deptid_chr, b.itemid_chr, b.unitid_chr\r\n                union all\r\n                select a.deptid_chr,\r\n                       b.itemid_chr,\r\n                       b.unitid_chr,\r\n                       -sum(b.qty_dec) SL,\r\n                       -sum(b.tolprice_mny) JE\r\n                  from t_opr_charge              a,\r\n                       t_opr_oprecipeitemde      b,\r\n                       t_opr_chargedefinv        c,\r\n                       t_opr_outpatientrecipeinv d\r\n                 where a.chargeno_chr = c.chargeno_chr(+)\r\n                   and c.invoiceno_vchr = d.invoiceno_vchr(+)\r\n                   and d.outpatrecipeid_chr = b.outpatrecipeid_chr(+)\r\n                   and a.type_int <> 1\r\n                   and d.status_int <> 1\r\n                   and b.itemid_chr = ?\r\n                   and a.operdate_dat between\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss') and\r\n                       to_date(?,\r\n                               'yyyy-mm-dd hh24:mi:ss')\r\n                   and a.hjalririaid_chr = ?\r\n                 group by a.deptid_chr, b.itemid_chr, b.unitid_chr)\r\n         group by deptid_chr, itemid_chr, unitid_chr) aa,\r\n       t_bse_chargeitem bb,\r\n       t_bse_deptdesc cc\r\n where aa.deptid_chr = cc.deptid_chr\r\n   and aa.itemid_chr = bb.itemid_chr\r\n order by cc.deptname_vchr\r\n";
     
            }

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Both SQL variants place their eight markers in the same order, so this one
                // binding serves whichever text Typ chose.
                objHRPSvc.CreateDatabaseParameter(8, out objParams);
                // The values bind to the ? marks by position: item, start, end and hjalriria for
                // the adding branch, then the same four for the subtracting branch. Reordering the
                // SQL means reordering these.
                objParams[0].Value = itemID;
                objParams[1].Value = strStart + " 00:00:00";
                objParams[2].Value = strEnd + " 23:59:59";
                objParams[3].Value = strHjalririaID;
                objParams[4].Value = itemID;
                objParams[5].Value = strStart + " 00:00:00";
                objParams[6].Value = strEnd + " 23:59:59";
                objParams[7].Value = strHjalririaID;
                // Each row is one doctor or department and unit. If the item was billed in two
                // units, the same name appears twice.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objHRPSvc.Dispose();

            }
            catch (Exception objEx)
            {
                // Only logged; the caller gets 0 if the query threw.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;

        }

        /// <summary>
        /// 查询带出指定药品
        /// </summary>
        /// <param name="itemName">药品名</param>
        /// <param name="dtbResult">返回的DataTable引用指针</param>
        /// <returns>操作结果</returns>
        [AutoComplete]
        public long GetItem( string itemName, out DataTable dtbResult)
        {

            // Status stays 0 if the lookup throws before returning.
            long lngRes = 0;
           dtbResult = new DataTable();
            // Searches items with itemsrctype_int = 1 by four text columns at once. It returns
            // itemid_chr, the same column that m_GetMedCollect filters on, along with code and
            // name. There is no ORDER BY, so row order is whatever the database returns.
            string strSql = "select a.itemid_chr, a.itemcode_vchr, a.itemname_vchr\r\n  from t_bse_chargeitem a\r\n where a.itemsrctype_int = 1\r\n   and (a.itemcode_vchr like ? or a.itemname_vchr like ? or\r\n       a.itempycode_chr like ? or a.itemwbcode_chr like ?)";
         

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Four parameters, one per LIKE test, all given the same pattern.
                objHRPSvc.CreateDatabaseParameter(4, out objParams);

                // Each term becomes a prefix pattern. An empty or null itemName gives '%', which
                // returns every item with itemsrctype_int = 1. Any '%' or '_' typed by the user
                // acts as a wildcard. There is no hjalriria filter here.
                objParams[0].Value = itemName + '%';
                objParams[1].Value = itemName + '%';
                objParams[2].Value = itemName + '%';
                objParams[3].Value = itemName + '%';
                // A single prefix match on any of the four columns is enough for a row to be
                // returned.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objHRPSvc.Dispose();

            }
            catch (Exception objEx)
            {
                string eee = objEx.Message;
                // Failures are logged and not rethrown.
                clsLogText objLogger = new clsLogText();
                bool ff = objLogger.LogError(objEx);
            }
            return lngRes;

        }

        /// <summary>
        /// 各医生用药数量排名前N位的药品
        /// </summary>
        /// <param name="strHjalririaID">医院ID</param>
        /// <param name="Max">最大数量</param>
        /// <param name="strStart">开始时间</param>
        /// <param name="strEnd">结束时间</param>
        /// <param name="dtbResult">返回的DataTable引用指针</param>
        /// <returns>操作结果</returns>
        [AutoComplete]
        public long m_lngGetDoctorUseMedMost(string strHjalririaID, int Max, string strStart, string strEnd, out DataTable dtbResult)
        {
            long lngRes = 0;
            dtbResult = new DataTable();
            string strSql = "";
            // Each branch links a charge through its invoice and recipe to items with
            // itemsrctype_int = 1 and to the doctor's employee row. The first branch adds rows
            // with type_int = 1 and status_int = 1, and the second subtracts rows where both
            // differ from 1. After netting per doctor id, name and item name, row_number ranks
            // items within each doctor name (YS) by net SL descending, and the outer filter keeps
            // ranks below Max. The partition uses the name, not the id, so two doctors with the
            // same last name share one ranking.
            strSql = "select doctor, id, medname, tolmoney\r\n  from (select aa.YS doctor,\r\n               aa.XM medname,\r\n               aa.SL,\r\n               aa.JE tolmoney,\r\n               row_number() over(partition by aa.YS order by aa.SL desc) id\r\n          from (select doctorid_chr, YS, XM, sum(SL) SL, sum(JE) JE\r\n                  from (select a.doctorid_chr,\r\n                               g.lastname_vchr YS,\r\n                               f.itemname_vchr XM,\r\n                               sum(b.qty_dec) SL,\r\n                               sum(b.tolprice_mny) JE\r\n                          from t_opr_charge              a,\r\n                               t_opr_oprecipeitemde      b,\r\n                               t_opr_chargedefinv        c,\r\n                               t_opr_outpatientrecipeinv d,\r\n                               t_opr_outpatientrecipe    e,\r\n                               t_bse_chargeitem          f,\r\n                               t_bse_employee            g\r\n                         where a.operdate_dat between\r\n                               to_date(?,\r\n                                       'yyyy-mm-dd hh24:mi:ss') and\r\n                               to_date(?,\r\n                                       'yyyy-mm-dd hh24:mi:ss')\r\n                           and a.hjalririaid_chr = ?\r\n                           and a.chargeno_chr = c.chargeno_chr(+)\r\n                           and c.invoiceno_vchr = d.invoiceno_vchr(+)\r\n                           and d.outpatrecipeid_chr = b.outpatrecipeid_chr(+)\r\n                           and b.outpatrecipeid_chr = e.outpatrecipeid_chr(+)\r\n                           and d.status_int = 1\r\n                           and a.type_int = 1\r\n                           and b.itemid_chr = f.itemid_chr\r\n                           and f.itemsrctype_int = 1\r\n                           and a.doctorid_chr = g.empid_chr\r\n                         group by a.doctorid_chr,\r\n                                  g.lastname_vchr,\r\n                                  f.itemname_vchr\r\n                        \r\n                        union all\r\n                        \r\n                        select a.doctorid_chr,\r\n                               g.lastname_vchr YS,\r\n                               f.itemname_vchr XM,\r\n                               -sum(b.qty_dec) SL,\r\n                               -sum(b.tolprice_mny) JE\r\n                          from t_opr_charge              a,\r\n                               t_opr_oprecipeitemde      b,\r\n                               t_opr_chargedefinv        c,\r\n                               t_opr_outpatientrecipeinv d,\r\n                               t_opr_outpatientrecipe    e,\r\n                               t_bse_chargeitem          f,\r\n                               t_bse_employee            g\r\n                         where a.operdate_dat between\r\n                               to_date(?,\r\n                                       'yyyy-mm-dd hh24:mi:ss') and\r\n                               to_date(?,\r\n                                       'yyyy-mm-dd hh24:mi:ss')\r\n                           and a.hjalririaid_chr = ?\r\n                           and a.chargeno_chr = c.chargeno_chr(+)\r\n                           and c.invoiceno_vchr = d.invoiceno_vchr(+)\r\n                           and d.outpatrecipeid_chr = b.outpatrecipeid_chr(+)\r\n                           and b.outpatrecipeid_chr = e.outpatrecipeid_chr(+)\r\n                           and d.status_int <> 1\r\n                           and a.type_int <> 1\r\n                           and b.itemid_chr = f.itemid_chr\r\n                           and f.itemsrctype_int = 1\r\n                           and a.doctorid_chr = g.empid_chr\r\n                         group by a.doctorid_chr,\r\n                                  g.lastname_vchr,\r\n                                  f.itemname_vchr)\r\n                 group by doctorid_chr, YS, XM\r\n                 order by doctorid_chr) aa)\r\n where id < ?\r\n";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Seven parameters: start, end and hjalriria for each branch in turn, then Max for
                // the rank cut.
                objHRPSvc.CreateDatabaseParameter(7, out objParams);
                objParams[0].Value = strStart + " 00:00:00";
                objParams[1].Value = strEnd + " 23:59:59";
                objParams[2].Value = strHjalririaID;
                objParams[3].Value = strStart + " 00:00:00";
                objParams[4].Value = strEnd + " 23:59:59";
                objParams[5].Value = strHjalririaID;
                // id < Max means Max = 4 keeps ranks 1, 2 and 3 for each doctor. Items with equal
                // SL get distinct ranks in no fixed order, so a tie at the cut can keep either
                // one.
                objParams[6].Value = Max;
                // Columns are doctor, id (the rank), medname and tolmoney, which carries the net
                // JE. Net SL decides the rank but is not returned.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objHRPSvc.Dispose();

            }
            catch (Exception objEx)
            {
                // Logged only, so a failure returns 0 to the caller.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }

            return lngRes;

        }

        /// <summary>
        /// 医生用药统计表(药剂科 )	
        /// </summary>
        /// <param name="p_objPrincipal">IPrincipal</param>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_dtbResult">返回结果，可能为空</param>
        /// <returns>操作结果</returns>
        [AutoComplete]
        public long m_lngDoctorUseDrugScale_YQ(IPrincipal p_objPrincipal,string p_strBeginDate,string p_strEndDate, out System.Data.DataTable p_dtbResult)
        {
            // -1 is what a failed privilege check returns. Otherwise lngRes is overwritten by the
            // check and then by each query.
            long lngRes = -1;
            // p_dtbResult stays null after a failed privilege check, after an empty first result,
            // and after an exception thrown before the copy below, so callers must test for null.
            p_dtbResult = null;
            // m_lngCheckCallPrivilege runs outside the try. A negative result ends the call before
            // any database work or service creation.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "Inf_m_lngDoctorUseDrugScale_YQ", "m_lngDoctorUseDrugScale_YQ");
            if (lngRes < 0)
            {
                return -1;
            }
            // Counts recipes, not items, per doctor and department. Each item is flagged western
            // (medicnetype_int 1 or 4) or Chinese (2) and signed by charge type: 1 or 3 gives +1,
            // any other type gives -1. DISTINCT over recipe, doctor, department and signed flags
            // collapses same-kind items, so a recipe with three western items adds 1 to
            // sumwmrecipe. A recipe holding both kinds yields rows (1,0) and (0,1) and counts once
            // in each column. A second charge of another type adds a -1 row and nets the recipe to
            // 0.
            string strSQL = @"select g.empid_chr,g.lastname_vchr,
                                       h.deptname_vchr,
                                       sum(wmrecipe) sumwmrecipe,
                                       sum(cmrecipe) sumcmrecipe,
                                       0 sumanitrecipe
                                  from (select distinct aa.outpatrecipeid_chr,
                                                        aa.diagdr_chr,
                                                        aa.diagdept_chr,
                                                        (aa.type_int * aa.wmrecipe) wmrecipe,
                                                        (aa.type_int * aa.cmrecipe) cmrecipe
                                          from (select c.outpatrecipeid_chr,
                                                       c.diagdr_chr,
                                                       c.diagdept_chr,
                                                       decode(f.medicnetype_int, 1, 1, 4, 1, 0) wmrecipe,
                                                       decode(f.medicnetype_int, 2, 1, 0) cmrecipe,
                                                       decode(a.type_int, 1, 1, 3, 1, -1) type_int
                                                  from t_opr_charge           a,
                                                       t_opr_reciperelation   b,
                                                       t_opr_outpatientrecipe c,
                                                       t_opr_oprecipeitemde   d,
                                                       t_bse_chargeitem       e,
                                                       t_bse_medicine         f
                                                 where a.chargeno_chr = b.chargeno_chr
                                                   and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                                   and c.outpatrecipeid_chr = d.outpatrecipeid_chr
                                                   and d.itemid_chr = e.itemid_chr
                                                   and e.itemsrcid_vchr = f.medicineid_chr
                                                   and a.status_int = 1
                                                   and (a.operdate_dat between to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss')
                                                        and to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss'))
                                                   and a.operdate_dat between
                                                       to_date(?,
                                                               'yyyy-mm-dd hh24:mi:ss') and
                                                       to_date(?,
                                                               'yyyy-mm-dd hh24:mi:ss')) aa) t,
                                       t_bse_employee g,
                                       t_bse_deptdesc h
                                 where t.diagdr_chr = g.empid_chr
                                   and t.diagdept_chr = h.deptid_chr
                                 group by g.empid_chr,g.lastname_vchr, h.deptname_vchr";
            // Counts recipes per doctor and department that contain an item with antibiotics_int =
            // 1 and medicnetype_int 1 or 4, signed the same way. DISTINCT makes each recipe and
            // sign count once no matter how many such items it holds. Its columns match the first
            // query, with the two recipe sums fixed at 0, so the tables can be merged.
            string SqlAnit = @"select g.empid_chr,
                                   g.lastname_vchr,
                                   h.deptname_vchr,
                                   0 sumwmrecipe,
                                   0 sumcmrecipe,
                                   sum(type_int) sumanitrecipe
                              from (select distinct c.outpatrecipeid_chr,
                                                    c.diagdr_chr,
                                                    c.diagdept_chr,
                                                    decode(a.type_int, 1, 1, 3, 1, -1) type_int
                                      from t_opr_charge           a,
                                           t_opr_reciperelation   b,
                                           t_opr_outpatientrecipe c,
                                           t_opr_oprecipeitemde   d,
                                           t_bse_chargeitem       e,
                                           t_bse_medicine         f
                                     where a.chargeno_chr = b.chargeno_chr
                                       and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                       and c.outpatrecipeid_chr = d.outpatrecipeid_chr
                                       and d.itemid_chr = e.itemid_chr
                                       and e.itemsrcid_vchr = f.medicineid_chr
                                       and a.status_int = 1
                                       and f.antibiotics_int = 1
                                       and (f.medicnetype_int = 1 or f.medicnetype_int = 4) -- 西药才有抗菌药
                                       and (a.operdate_dat between to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss')
                                            and to_timestamp(?, 'yyyy-mm-dd hh24:mi:ss'))
                                       and a.operdate_dat between
                                           to_date(?,
                                                   'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?,
                                                   'yyyy-mm-dd hh24:mi:ss')) t,
                                   t_bse_employee g,
                                   t_bse_deptdesc h
                             where t.diagdr_chr = g.empid_chr
                               and t.diagdept_chr = h.deptid_chr
                             group by g.empid_chr, g.lastname_vchr, h.deptname_vchr";

            // Declared outside the try so that the finally block can dispose the service on every
            // exit.
            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;

            try
            {
                objHRPSvc = new clsHRPTableService();
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                // These dates bind without padding, so callers must pass full yyyy-mm-dd
                // hh24:mi:ss strings. The same begin and end pair fills both the to_timestamp test
                // and the to_date test, in marker order. No hjalriria filter applies in this
                // report.
                objParams[0].Value = p_strBeginDate;
                objParams[1].Value = p_strEndDate;
                objParams[2].Value = p_strBeginDate;
                objParams[3].Value = p_strEndDate;
                DataTable dtbwmAndcm = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbwmAndcm, objParams);
                // With no western or Chinese rows the method stops here. It returns the query's
                // code, skips the antibiotic query and leaves p_dtbResult null.
                if (dtbwmAndcm == null || dtbwmAndcm.Rows.Count == 0)
                    return lngRes;

                //特抗字段
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                // A fresh array is created for the second query and bound in the same begin, end,
                // begin, end order.
                objParams[0].Value = p_strBeginDate;
                objParams[1].Value = p_strEndDate;
                objParams[2].Value = p_strBeginDate;
                objParams[3].Value = p_strEndDate;
                DataTable dtbAnit = null;
                // If this call throws, lngRes keeps the first query's code.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(SqlAnit, ref dtbAnit, objParams);
                if (dtbAnit != null && dtbAnit.Rows.Count > 0)
                {
                    // Unless the tables carry a primary key, Merge appends rows instead of
                    // matching them. A doctor with antibiotic recipes then has two rows: one with
                    // the western and Chinese counts, and one with only sumanitrecipe. A consumer
                    // must add them per doctor.
                    dtbwmAndcm.Merge(dtbAnit);
                    dtbAnit.Dispose();
                    dtbAnit = null;
                }

                // Copy, a DefaultView sort and ToTable produce a new table ordered by
                // deptname_vchr, which is handed back. The merged source is disposed after that.
                p_dtbResult = dtbwmAndcm.Copy();
                p_dtbResult.DefaultView.Sort = "deptname_vchr";
                p_dtbResult = p_dtbResult.DefaultView.ToTable();
                dtbwmAndcm.Dispose();
                dtbwmAndcm = null;
            }
            catch (Exception objEx)
            {
                // The error is logged and swallowed, and the method returns lngRes with whatever
                // value it last received.
                String strMessage = objEx.Message ; 
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                // Runs on every exit from the try, including the early return after an empty first
                // result.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            // Returns the status of the last step reached; the table must still be checked for
            // null.
            return lngRes;
        }
    }
}
