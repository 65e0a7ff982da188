/*
 * Query methods of the outpatient charging middle-tier service, each reading from the database or
 * forwarding to the pharmacy storage service. The database methods each create their own
 * clsHRPTableService, build positional parameters whose order must match the ? markers, and filter
 * every joined table by the hjalriria ID. They return the service's long result code or a default
 * value. Most methods log exceptions through clsLogText and fall back to preset out values instead
 * of rethrowing. No state is shared between the methods, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Runtime.Remoting;
using System.Data;

using jalmeDor;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using HRPSvc = jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Svc
{
    public partial class clsSvc_OPCharge_Query : clsMiddleTierBase
    {
        /// <summary>
        /// Collects the item lines of the recipe invoices whose seqid_chr equals recipeNO. It runs
        /// one query per detail table, six in all, appends each result into dt, drops lines without
        /// an item code, and then loads the recipe package fees into m_objAccountTable. The
        /// returned long comes only from that last package query; the six detail reads never change
        /// it.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeDate(String recipeNO,String p_strHjalririaID, out DataTable dt, out DataTable m_objAccountTable)
        {
            // Out parameters must be assigned on every path. These empty tables are what the
            // caller gets for any output that a failing query leaves untouched.
            dt = new DataTable();
            m_objAccountTable = new DataTable();
            // Scratch result reused by each detail query; it is replaced by a new DataTable before
            // every query after the first.
            DataTable table = new DataTable();
            IDataParameter[] p_objParamArray = null;
            long l_lngRes = 0;
            // Reads the t_opr_outpatientpwmrecipede lines, with quantity taken from tolqty_dec.
            // The invoice table c drives the left joins, so an invoice with no lines in this table
            // still yields one row whose d columns are null; the empty item-code check removes
            // such rows later. Only this query uses distinct, so identical lines are collapsed
            // here and nowhere else.
            string l_strSql = @"select distinct d.itemcode_vchr,
                                            d.itemopcode_chr,
                                            d.name,
                                            d.dec,
                                            d.count,
                                            d.price,
                                            d.pdcarea_vchr,
                                            d.uint,
                                            c.doctorname_chr,
                                            c.sbsum_mny,
                                            c.acctsum_mny,
                                            c.loveheartacctsum_mny,
                                            e.lastname_vchr
                              from t_opr_outpatientrecipeinv c left join
                                   (select a.outpatrecipeid_chr id,
                                           a.itemname_vchr      name,
                                           a.unitid_chr         uint,
                                           a.itemspec_vchr      dec,
                                           a.tolqty_dec         count,
                                           b.pdcarea_vchr,
                                           a.unitprice_mny      price,
                                           b.itemcode_vchr,
                                           b.itemopcode_chr
                                      from t_opr_outpatientpwmrecipede a left join t_bse_chargeitem b on a.itemid_chr = b.itemid_chr
                                      and b.hjalririaid_chr = ?
                                     where a.hjalririaid_chr = ?) d on c.outpatrecipeid_chr = d.id
                                   left join t_bse_employee e on c.opremp_chr = e.empid_chr
                                   and e.hjalririaid_chr = ?
                             where c.hjalririaid_chr = ?
                               and c.seqid_chr = ?";

            try
            {
                // Each query block creates and disposes its own service instance.
                HRPSvc.clsHRPTableService objHRPSvc = new HRPSvc.clsHRPTableService();
                // The ? markers are positional. The first three hjalriria IDs fill the charge-item
                // join, the detail filter and the employee join. The fourth filters the invoice,
                // and the last binds recipeNO to seqid_chr.
                objHRPSvc.CreateDatabaseParameter(5, out p_objParamArray);
                p_objParamArray[0].Value = p_strHjalririaID;
                p_objParamArray[1].Value = p_strHjalririaID;
                p_objParamArray[2].Value = p_strHjalririaID;
                p_objParamArray[3].Value = p_strHjalririaID;
                p_objParamArray[4].Value = recipeNO;
                // The return code of this call is discarded; only the package query at the end
                // sets l_lngRes.
                objHRPSvc.lngGetDataTableWithParameters(l_strSql, out table, p_objParamArray);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed, so execution goes on to the copy step with
                // whatever table holds at that point.
                string strEx = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }

            // Clone copies only the schema of the first result, and that schema becomes the column
            // layout of dt for all six categories. The loop below copies the rows in.
            dt = table.Clone();
            // BeginLoadData suspends notifications, index maintenance and constraint checks while
            // rows are loaded, and EndLoadData turns them back on.
            dt.BeginLoadData();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // With acceptChanges true each loaded row is left Unchanged. ItemArray values are
                // matched to columns by position, so all six queries select the same thirteen
                // columns in the same order.
                dt.LoadDataRow(table.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();

            // Reads the t_opr_outpatientcmrecipede lines. Unlike the other queries, the item name
            // comes from the charge item b. Count is qty_dec times times_int, so a line with qty 2
            // and times 3 yields count 6.
            l_strSql = @"select d.itemcode_vchr,
                                   d.itemopcode_chr,
                                   d.name,
                                   d.dec,
                                   d.count,
                                   d.price,
                                   d.pdcarea_vchr,
                                   d.uint,
                                   c.doctorname_chr,
                                   c.sbsum_mny,
                                   c.acctsum_mny,
                                   c.loveheartacctsum_mny,
                                   e.lastname_vchr
                              from t_opr_outpatientrecipeinv c left join 
                                   (select a.outpatrecipeid_chr id,
                                           b.itemname_vchr name,
                                           a.unitid_chr uint,
                                           a.itemspec_vchr dec,
                                           a.qty_dec * a.times_int count,
                                           b.pdcarea_vchr,
                                           a.unitprice_mny price,
                                           b.itemcode_vchr,
                                           b.itemopcode_chr
                                      from t_opr_outpatientcmrecipede a left join t_bse_chargeitem b on a.itemid_chr = b.itemid_chr
                                      and b.hjalririaid_chr = ?
                                     where a.hjalririaid_chr = ?) d on c.outpatrecipeid_chr = d.id
                                   left join t_bse_employee e on c.opremp_chr = e.empid_chr
                                   and e.hjalririaid_chr = ?
                             where c.hjalririaid_chr = ?
                               and c.seqid_chr = ?";
            // A fresh table for each query keeps the previous category's rows from being appended
            // a second time.
            table = new DataTable();

            try
            {
                HRPSvc.clsHRPTableService objHRPSvc = new HRPSvc.clsHRPTableService();
                // A new five-element array is built for this query. Its binding order is the same
                // as for the first query: four hjalriria IDs, then recipeNO.
                p_objParamArray = null;
                objHRPSvc.CreateDatabaseParameter(5, out p_objParamArray);
                p_objParamArray[0].Value = p_strHjalririaID;
                p_objParamArray[1].Value = p_strHjalririaID;
                p_objParamArray[2].Value = p_strHjalririaID;
                p_objParamArray[3].Value = p_strHjalririaID;
                p_objParamArray[4].Value = recipeNO;
                objHRPSvc.lngGetDataTableWithParameters(l_strSql, out table, p_objParamArray);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            // Rows are appended to dt without another Clone. This gives dt the category order pwm,
            // cm, chk, test, ops, oth.
            dt.BeginLoadData();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                dt.LoadDataRow(table.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();

            // Reads the t_opr_outpatientchkrecipede lines. Unit comes from the charge item's
            // itemunit_chr and price from the line's price_mny, instead of the unitid_chr and
            // unitprice_mny used by the pwm and oth queries.
            l_strSql = @"select d.itemcode_vchr,
                               d.itemopcode_chr,
                               d.name,
                               d.dec,
                               d.count,
                               d.price,
                               d.pdcarea_vchr,
                               d.uint,
                               c.doctorname_chr,
                               c.sbsum_mny,
                               c.acctsum_mny,
                               c.loveheartacctsum_mny,
                               e.lastname_vchr
                          from t_opr_outpatientrecipeinv c left join 
                               (select a.outpatrecipeid_chr id,
                                       a.itemname_vchr      name,
                                       b.itemunit_chr       uint,
                                       a.itemspec_vchr      dec,
                                       a.qty_dec            count,
                                       b.pdcarea_vchr,
                                       a.price_mny          price,
                                       b.itemcode_vchr,
                                       b.itemopcode_chr
                                  from t_opr_outpatientchkrecipede a left join t_bse_chargeitem b on a.itemid_chr = b.itemid_chr
                                  and b.hjalririaid_chr = ?
                                 where a.hjalririaid_chr = ?) d on c.outpatrecipeid_chr = d.id
                               left join t_bse_employee e on c.opremp_chr = e.empid_chr 
                               and e.hjalririaid_chr = ?
                         where c.hjalririaid_chr = ?
                           and c.seqid_chr = ?";
            // Reset so that the test category's rows start from an empty table.
            table = new DataTable();

            try
            {
                HRPSvc.clsHRPTableService objHRPSvc = new HRPSvc.clsHRPTableService();
                p_objParamArray = null;
                objHRPSvc.CreateDatabaseParameter(5, out p_objParamArray);
                p_objParamArray[0].Value = p_strHjalririaID;
                p_objParamArray[1].Value = p_strHjalririaID;
                p_objParamArray[2].Value = p_strHjalririaID;
                p_objParamArray[3].Value = p_strHjalririaID;
                p_objParamArray[4].Value = recipeNO;
                objHRPSvc.lngGetDataTableWithParameters(l_strSql, out table, p_objParamArray);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            dt.BeginLoadData();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                dt.LoadDataRow(table.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();

            // Reads the t_opr_outpatienttestrecipede lines with the same column sources as the chk
            // query: unit from b.itemunit_chr, quantity from qty_dec and price from price_mny.
            l_strSql = @"select d.itemcode_vchr,
                               d.itemopcode_chr,
                               d.name,
                               d.dec,
                               d.count,
                               d.price,
                               d.pdcarea_vchr,
                               d.uint,
                               c.doctorname_chr,
                               c.sbsum_mny,
                               c.acctsum_mny,
                               c.loveheartacctsum_mny,
                               e.lastname_vchr
                          from t_opr_outpatientrecipeinv c left join 
                               (select a.outpatrecipeid_chr id,
                                       a.itemname_vchr      name,
                                       b.itemunit_chr       uint,
                                       a.itemspec_vchr      dec,
                                       a.qty_dec            count,
                                       b.pdcarea_vchr,
                                       a.price_mny          price,
                                       b.itemcode_vchr,
                                       b.itemopcode_chr
                                  from t_opr_outpatienttestrecipede a left join t_bse_chargeitem b on a.itemid_chr = b.itemid_chr
                                  and b.hjalririaid_chr = ?
                                 where a.hjalririaid_chr = ?) d on c.outpatrecipeid_chr = d.id
                              left join  t_bse_employee e on c.opremp_chr = e.empid_chr
                              and e.hjalririaid_chr = ?
                         where c.hjalririaid_chr = ?
                           and c.seqid_chr = ?";
            // Reset so that the ops category's rows start from an empty table.
            table = new DataTable();

            try
            {
                HRPSvc.clsHRPTableService objHRPSvc = new HRPSvc.clsHRPTableService();
                p_objParamArray = null;
                objHRPSvc.CreateDatabaseParameter(5, out p_objParamArray);
                p_objParamArray[0].Value = p_strHjalririaID;
                p_objParamArray[1].Value = p_strHjalririaID;
                p_objParamArray[2].Value = p_strHjalririaID;
                p_objParamArray[3].Value = p_strHjalririaID;
                p_objParamArray[4].Value = recipeNO;
                objHRPSvc.lngGetDataTableWithParameters(l_strSql, out table, p_objParamArray);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            dt.BeginLoadData();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                dt.LoadDataRow(table.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();

            // Reads the t_opr_outpatientopsrecipede lines, again with the chk-style column sources
            // for unit, quantity and price.
            l_strSql = @"select d.itemcode_vchr,
                                   d.itemopcode_chr,
                                   d.name,
                                   d.dec,
                                   d.count,
                                   d.price,
                                   d.pdcarea_vchr,
                                   d.uint,
                                   c.doctorname_chr,
                                   c.sbsum_mny,
                                   c.acctsum_mny,
                                   c.loveheartacctsum_mny,
                                   e.lastname_vchr
                              from t_opr_outpatientrecipeinv c
                              left join (select a.outpatrecipeid_chr id,
                                                a.itemname_vchr      name,
                                                b.itemunit_chr       uint,
                                                a.itemspec_vchr      dec,
                                                a.qty_dec            count,
                                                b.pdcarea_vchr,
                                                a.price_mny          price,
                                                b.itemcode_vchr,
                                                b.itemopcode_chr
                                           from t_opr_outpatientopsrecipede a
                                           left join t_bse_chargeitem b
                                             on a.itemid_chr = b.itemid_chr
                                            and b.hjalririaid_chr = ?
                                          where a.hjalririaid_chr = ?) d
                                on c.outpatrecipeid_chr = d.id
                              left join t_bse_employee e
                                on c.opremp_chr = e.empid_chr
                               and e.hjalririaid_chr = ?
                             where c.hjalririaid_chr = ?
                               and c.seqid_chr = ?";
            // Reset so that the oth category's rows start from an empty table.
            table = new DataTable();

            try
            {
                HRPSvc.clsHRPTableService objHRPSvc = new HRPSvc.clsHRPTableService();
                p_objParamArray = null;
                objHRPSvc.CreateDatabaseParameter(5, out p_objParamArray);
                p_objParamArray[0].Value = p_strHjalririaID;
                p_objParamArray[1].Value = p_strHjalririaID;
                p_objParamArray[2].Value = p_strHjalririaID;
                p_objParamArray[3].Value = p_strHjalririaID;
                p_objParamArray[4].Value = recipeNO;
                objHRPSvc.lngGetDataTableWithParameters(l_strSql, out table, p_objParamArray);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            dt.BeginLoadData();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                dt.LoadDataRow(table.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();

            // Reads the t_opr_outpatientothrecipede lines. Like the pwm query, it takes unit and
            // price from the line's unitid_chr and unitprice_mny, with quantity from qty_dec.
            l_strSql = @"select d.itemcode_vchr,
                                   d.itemopcode_chr,
                                   d.name,
                                   d.dec,
                                   d.count,
                                   d.price,
                                   d.pdcarea_vchr,
                                   d.uint,
                                   c.doctorname_chr,
                                   c.sbsum_mny,
                                   c.acctsum_mny,
                                   c.loveheartacctsum_mny,
                                   e.lastname_vchr
                              from t_opr_outpatientrecipeinv c
                              left join (select a.outpatrecipeid_chr id,
                                                a.itemname_vchr      name,
                                                a.unitid_chr         uint,
                                                a.itemspec_vchr      dec,
                                                a.qty_dec            count,
                                                b.pdcarea_vchr,
                                                a.unitprice_mny      price,
                                                b.itemcode_vchr,
                                                b.itemopcode_chr
                                           from t_opr_outpatientothrecipede a
                                           left join t_bse_chargeitem b
                                             on a.itemid_chr = b.itemid_chr
                                            and b.hjalririaid_chr = ?
                                          where a.hjalririaid_chr = ?) d
                                on c.outpatrecipeid_chr = d.id
                              left join t_bse_employee e
                                on c.opremp_chr = e.empid_chr
                               and e.hjalririaid_chr = ?
                             where c.hjalririaid_chr = ?
                               and c.seqid_chr = ?";
            // Last reset of the scratch table before the final detail query.
            table = new DataTable();

            try
            {
                HRPSvc.clsHRPTableService objHRPSvc = new HRPSvc.clsHRPTableService();
                p_objParamArray = null;
                objHRPSvc.CreateDatabaseParameter(5, out p_objParamArray);
                p_objParamArray[0].Value = p_strHjalririaID;
                p_objParamArray[1].Value = p_strHjalririaID;
                p_objParamArray[2].Value = p_strHjalririaID;
                p_objParamArray[3].Value = p_strHjalririaID;
                p_objParamArray[4].Value = recipeNO;
                objHRPSvc.lngGetDataTableWithParameters(l_strSql, out table, p_objParamArray);
                objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            dt.BeginLoadData();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                dt.LoadDataRow(table.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();
            // Commits all loaded rows. In the loop below, Delete then only marks a row Deleted,
            // and the AcceptChanges that follows removes it from Rows at once.
            dt.AcceptChanges();

            // Removes rows whose itemcode_vchr is null or empty. These are the placeholder rows
            // the left join gives for categories with no lines, and lines whose item has no charge
            // item for this hjalriria. A DBNull value gives an empty string from ToString, so both
            // cases match.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (string.IsNullOrEmpty(dt.Rows[i]["itemcode_vchr"].ToString()))
                {
                    dt.Rows[i].Delete();                    
                    // Removing the row shifts the next row into index i, so i is stepped back to
                    // check that row too. Example with rows A, empty, B: at i = 1 the empty row
                    // goes and the rows become A, B. i drops to 0, the loop increment brings it
                    // back to 1, and B is checked.
                    i--;
                    dt.AcceptChanges();
                }
            }
            // Leaves every remaining row Unchanged before dt is returned.
            dt.AcceptChanges();

            //判断该处方是否使用处方包,如果处方包中有费用,返回到费用汇总中.
            l_strSql = @"select a.itemid_chr as itemcatid_chr,
                                   a.tolprice_mny as tolfee_mny,
                                   a.discount_dec * a.tolprice_mny as sbsum_mny,
                                   b.itemname_vchr as typename_vchr
                              from t_opr_oprecipeitemde      a,
                                   t_bse_chargeitem          b,
                                   t_opr_outpatientrecipeinv c
                             where c.seqid_chr = ?
                               and a.itemid_chr = b.itemid_chr
                               and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?";
            // sbsum_mny is discount_dec times tolprice_mny, for example 0.8 × 50.00 = 40.00. The
            // parameters bind seqid_chr first and then three hjalriria IDs, following the order of
            // the ? markers.
            try
            {
                // The package query uses inner comma joins, so only invoices that have rows in
                // t_opr_oprecipeitemde with a matching charge item produce rows. The result goes
                // straight into the out table without the item-code filtering applied to dt. Its
                // return code becomes the method's result.
                HRPSvc.clsHRPTableService objHRPSvc = new HRPSvc.clsHRPTableService();
                IDataParameter[] p_objParams = null;
                objHRPSvc.CreateDatabaseParameter(4, out p_objParams);
                p_objParams[0].Value = recipeNO;
                p_objParams[1].Value = p_strHjalririaID;
                p_objParams[2].Value = p_strHjalririaID;
                p_objParams[3].Value = p_strHjalririaID;
                l_lngRes = objHRPSvc.lngGetDataTableWithParameters(l_strSql, out m_objAccountTable, p_objParams);
            }
            catch (Exception ex)
            {
                string strEx = ex.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            return l_lngRes;
        }

        #region 获取指定收费发票的中一次行费用操作日
        /// <summary>
        /// 获取指定收费发票的中一次行费用操作日
        /// </summary>
        /// <param name="p_strOperEmpId">操作员ID</param>
        /// <param name="p_strPayTypeId">付费方式ID</param>
        /// <param name="p_dtOperDate">操作日期</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_lngFreeMedicalNo">编号</param>
        [AutoComplete]
        public long m_lngGetChargeFreeMedicalNo(string p_strOperEmpId, string p_strPayTypeId, DateTime p_dtOperDate, string p_strHjalririaID, out long p_lngFreeMedicalNo)
        {
            // Looks up the stored number for one operator, pay type and day, and returns it plus
            // one through p_lngFreeMedicalNo, so a stored 17 gives 18. The value is 0 before the
            // finally block when no row matches, when the text is not a valid long, or when the
            // query throws, so in those cases the caller gets 1. The method's own return value is
            // the service's result code, or 0 after an exception.
            p_lngFreeMedicalNo = 0;
            long l_lngRes = 0;
            string l_strSql = @"select t.freemedicalno_int
                                  from t_opr_charge_freemedicalno t
                                 where t.operemp_vchr = ?
                                   and t.paytypeid_vchr = ?
                                   and t.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                   and t.hjalririaid_chr = ?";
            HRPSvc.clsHRPTableService p_objHRPSvc = null;
            try
            {
                p_objHRPSvc = new HRPSvc.clsHRPTableService();
                IDataParameter[] p_objParams = null;
                p_objHRPSvc.CreateDatabaseParameter(5, out p_objParams);
                p_objParams[0].Value = p_strOperEmpId;
                p_objParams[1].Value = p_strPayTypeId;
                // These two values bracket the calendar day of p_dtOperDate, from 00:00:00 to
                // 23:59:59, in the text layout the to_date mask expects. The time part of
                // p_dtOperDate plays no role.
                p_objParams[2].Value = p_dtOperDate.ToString("yyyy-MM-dd 00:00:00");
                p_objParams[3].Value = p_dtOperDate.ToString("yyyy-MM-dd 23:59:59");
                p_objParams[4].Value = p_strHjalririaID;
                DataTable l_dtbResult = null;
                l_lngRes = p_objHRPSvc.lngGetDataTableWithParameters(l_strSql, out l_dtbResult, p_objParams);
                // A null table and an empty result are treated alike and both leave the number at
                // 0.
                if (l_dtbResult != null && l_dtbResult.Rows.Count > 0)
                {
                    // Only the first returned row is read. TryParse writes 0 into the out value
                    // when the text is not a valid long, so a bad stored value ends up as 1 after
                    // the increment.
                    long.TryParse(l_dtbResult.Rows[0]["freemedicalno_int"].ToString().Trim(), out p_lngFreeMedicalNo);
                }
                else
                {
                    p_lngFreeMedicalNo = 0;
                }
            }
            catch (Exception ex)
            {
                p_lngFreeMedicalNo = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_objHRPSvc.Dispose();
                p_objHRPSvc = null;
                // The increment sits in finally so that it runs on every path, including after a
                // logged exception.
                p_lngFreeMedicalNo = p_lngFreeMedicalNo + 1;
            }
            return l_lngRes;
        }
        #endregion

        #region 获取一个处方医保总额 --广西
        /// <summary>
        /// 获取一个处方医保总额 --广西
        /// </summary>
        /// <param name="RecipeID">处方单号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strYBLsh">医保流水数</param>
        [AutoComplete]
        public decimal m_decGetRecipeYBSum_Gxjs(string RecipeID, string p_strHjalririaID, ref string p_strYBLsh)
        {
            // Returns the ybsum_dec of one recipe, or 0 when the query fails, returns no rows or
            // throws.
            decimal l_decRes = 0;
            HRPSvc.clsHRPTableService p_objHRPSvc = null;
            try
            {
                p_objHRPSvc = new HRPSvc.clsHRPTableService();
                // nvl turns a null sum into 0, so decimal.Parse below always receives a number
                // when a row exists.
                string p_strSql = @"select nvl(t.ybsum_dec, 0) as ybsum, yblsh_vchr
                              from t_opr_outpatientrecipe t
                             where t.outpatrecipeid_chr = ?
                               and t.hjalririaid_chr = ?";
                IDataParameter[] p_objParams = null;
                p_objHRPSvc.CreateDatabaseParameter(2, out p_objParams);
                p_objParams[0].Value = RecipeID;
                p_objParams[1].Value = p_strHjalririaID;
                DataTable p_dtbYBSum = new DataTable();
                long p_lngRes = p_objHRPSvc.lngGetDataTableWithParameters(p_strSql, out p_dtbYBSum, p_objParams);
                // Both a non-positive result code and an empty table leave the sum at 0 and
                // p_strYBLsh as the caller passed it, since that parameter is passed by ref.
                if (p_lngRes > 0 && p_dtbYBSum.Rows.Count > 0)
                {
                    // The sum is parsed before the serial number is assigned. If the parse throws,
                    // p_strYBLsh keeps its incoming value and the logged exception leaves the
                    // result at 0.
                    l_decRes = decimal.Parse(p_dtbYBSum.Rows[0]["ybsum"].ToString());
                    p_strYBLsh = p_dtbYBSum.Rows[0]["yblsh_vchr"].ToString();
                }
            }
            catch (Exception ex)
            {
                string p_strEx = ex.Message;
                clsLogText p_objLogText = new clsLogText();
                p_objLogText.LogError(ex);
            }
            finally
            {
                p_objHRPSvc.Dispose();
                p_objHRPSvc = null;
            }
            return l_decRes;
        }
        #endregion

        #region 获取处方类型和诊断 --广西
        /// <summary>
        /// 获取处方类型和诊断 --广西
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strRecipeType">处方类型</param>
        /// <param name="p_lstMbIcdCode">门诊特慢病诊断代码集合</param>
        [AutoComplete]
        public long m_lngGetRecipeTypeAndDiagnoss(string p_strRecipeID, string p_strHjalririaID, out string p_strRecipeType, out List<string> p_lstMbIcdCode)
        {
            // Returns the recipe's type_int as text (default "0") and the distinct trimmed ICD
            // codes of the diagnoses linked through casehisid_chr. The result code starts at -1
            // and keeps that value if the query throws before returning.
            p_strRecipeType = "0";
            p_lstMbIcdCode = new List<string>();
            long l_lngRes = -1;
            HRPSvc.clsHRPTableService p_objHRPSvc = null;
            try
            {
                p_objHRPSvc = new HRPSvc.clsHRPTableService();
                // The left join gives one row per diagnosis of the case history, each repeating
                // the recipe's type_int. A recipe with no diagnosis still yields one row, with a
                // null icdcode_vchr.
                string p_strSql = @"select t.type_int, a.icdcode_vchr
                                      from t_opr_outpatientrecipe t
                                      left join t_opr_opch_icd10 a
                                        on t.casehisid_chr = a.casehisid_chr
                                       and a.hjalririaid_chr = ?
                                     where t.outpatrecipeid_chr = ?
                                       and t.hjalririaid_chr = ?";
                DataTable p_dtbYBtype = null;
                IDataParameter[] p_objParams = null;
                p_objHRPSvc.CreateDatabaseParameter(3, out p_objParams);
                // Bind order follows the ? markers: hjalriria for the diagnosis join, recipe ID,
                // then hjalriria for the recipe filter.
                p_objParams[0].Value = p_strHjalririaID;
                p_objParams[1].Value = p_strRecipeID;
                p_objParams[2].Value = p_strHjalririaID;

                l_lngRes = p_objHRPSvc.lngGetDataTableWithParameters(p_strSql, out p_dtbYBtype, p_objParams);
                // When the call reports success but finds no recipe row, the type stays "0" and
                // the list stays empty.
                if (l_lngRes > 0 && p_dtbYBtype != null && p_dtbYBtype.Rows.Count > 0)
                {
                    // The type is read from the first row because every row carries the same
                    // recipe.
                    p_strRecipeType = p_dtbYBtype.Rows[0]["type_int"].ToString().Trim();
                    foreach (DataRow dr in p_dtbYBtype.Rows)
                    {
                        // Codes are compared after Trim, so "E11" and "E11 " count once. A null
                        // code becomes an empty string, so a recipe without diagnoses returns a
                        // list holding one empty entry. Example: rows (2, "E11"), (2, "E11 "), (2,
                        // "I10") give type "2" and the list E11, I10.
                        if (!p_lstMbIcdCode.Contains(dr["icdcode_vchr"].ToString().Trim()))
                        {
                            p_lstMbIcdCode.Add(dr["icdcode_vchr"].ToString().Trim());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string p_strEx = ex.Message;
                clsLogText p_objLogText = new clsLogText();
                p_objLogText.LogError(ex);
            }
            finally
            {
                p_objHRPSvc.Dispose();
                p_objHRPSvc = null;
            }
            return l_lngRes;
        }
        #endregion

        #region 获取药品上传的药库ID --广西
        /// <summary>
        /// 获取药品上传的药库ID --广西
        /// </summary>
        /// <param name="p_strRecipeID">处方ID</param>
        /// <param name="p_strItemId">药品ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strMedStoreId">药库ID</param>
        [AutoComplete]
        public long m_lngGetMedSendMedStore_gxgy(string p_strRecipeID, string p_strItemId, string p_strHjalririaID, out string p_strMedStoreId)
        {
            // Finds the medicine store for one drug on one recipe. The recipe's deduction rows
            // link their drug store department to t_bse_medstore by deptid_chr, and their medicine
            // to the charge item by itemsrcid_vchr. It returns an empty string when nothing
            // matches or the query throws.
            p_strMedStoreId = "";
            long l_lngRes = -1;
            HRPSvc.clsHRPTableService p_objHRPSvc = null;
            try
            {
                p_objHRPSvc = new HRPSvc.clsHRPTableService();
                string p_strSql = @"select b2.medstoreid_chr
                              from t_opr_recipededuct b1, t_bse_medstore b2, t_bse_chargeitem b3
                             where b1.drugstoreid_chr = b2.deptid_chr
                               and b1.medicineid_chr = b3.itemsrcid_vchr
                               and b3.itemid_chr = ?
                               and b1.outpatrecipeid_chr = ?
                               and b1.hjalririaid_chr = ?
                               and b2.hjalririaid_chr = ?
                               and b3.hjalririaid_chr = ?";
                DataTable p_dtbMedStoreId = null;
                IDataParameter[] p_objParams = null;
                // Five positional parameters: item ID, recipe ID, then the hjalriria ID for each of
                // the three tables.
                p_objHRPSvc.CreateDatabaseParameter(5, out p_objParams);
                p_objParams[0].Value = p_strItemId;
                p_objParams[1].Value = p_strRecipeID;
                p_objParams[2].Value = p_strHjalririaID;
                p_objParams[3].Value = p_strHjalririaID;
                p_objParams[4].Value = p_strHjalririaID;
                l_lngRes = p_objHRPSvc.lngGetDataTableWithParameters(p_strSql, out p_dtbMedStoreId, p_objParams);
                if (l_lngRes > 0 && p_dtbMedStoreId != null && p_dtbMedStoreId.Rows.Count > 0)
                {
                    // Only the first matching row's store ID is taken, trimmed, when several
                    // deduction rows match.
                    p_strMedStoreId = p_dtbMedStoreId.Rows[0]["medstoreid_chr"].ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                string p_strEx = ex.Message;
                clsLogText p_objLogText = new clsLogText();
                p_objLogText.LogError(ex);
            }
            finally
            {
                p_objHRPSvc.Dispose();
                p_objHRPSvc = null;
            }
            return l_lngRes;
        }
        #endregion

        #region  获取病人的行政区划 --广西
        /// <summary>
        /// 获取病人的行政区划 --广西
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientDistrict(string p_strPatientId, string p_strHjalririaID, out string p_strDistrict)
        {
            // Reads the district_vchr of one patient, trimmed. The out value stays empty when no
            // patient row matches, and the result stays -1 when the query throws.
            p_strDistrict = "";
            long l_lngRes = -1;
            HRPSvc.clsHRPTableService p_objHRPSvc = null;
            try
            {
                p_objHRPSvc = new HRPSvc.clsHRPTableService();
                string p_strSql = @"select t.district_vchr from t_bse_patient t where t.patientid_chr = ? and t.hjalririaid_chr = ?";
                DataTable p_dtbDistrict = null;
                IDataParameter[] p_objParams = null;
                p_objHRPSvc.CreateDatabaseParameter(2, out p_objParams);
                p_objParams[0].Value = p_strPatientId;
                p_objParams[1].Value = p_strHjalririaID;
                l_lngRes = p_objHRPSvc.lngGetDataTableWithParameters(p_strSql, out p_dtbDistrict, p_objParams);
                if (l_lngRes > 0 && p_dtbDistrict != null && p_dtbDistrict.Rows.Count > 0)
                {
                    p_strDistrict = p_dtbDistrict.Rows[0]["district_vchr"].ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                string p_strEx = ex.Message;
                clsLogText p_objLogText = new clsLogText();
                p_objLogText.LogError(ex);
            }
            finally
            {
                p_objHRPSvc.Dispose();
                p_objHRPSvc = null;
            }
            return l_lngRes;
        }
        #endregion

        #region 检测药品库存 是否满足所需数量 --广西
        /// <summary>
        /// 检测药品库存 是否满足所需数量 --广西
        /// </summary>
        /// <param name="p_strStoreID">药局ID</param>
        /// <param name="p_strItemID">药品ID</param>
        /// <param name="p_decNeedMedAmount">开方药品数量</param>
        /// <param name="p_intUnitType">开方单位类型 1：最小单位 2：中包装单位</param>
        /// <param name="p_decMidPackQty">药品换算系数</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_decCurrentMedInventory">药剂库存</param>
        [AutoComplete]
        public bool m_blnCheckMedInventory(string p_strStoreID, string p_strItemID, decimal p_decNeedMedAmount, int p_intUnitType, decimal p_decMidPackQty,
            string p_strHjalririaID, out decimal p_decCurrentMedInventory)
        {
            // Delegates the stock check to the pharmacy storage service. After a logged exception
            // the method returns false. The inventory value is preset to 0 because an out
            // parameter needs a value on every path.
            bool l_blnRes = false;
            p_decCurrentMedInventory = 0;
            try
            {
                // A new storage service object is created on each call and released by setting it
                // to null.
                Med.Pharmacy.Extra.SvcProvider.clsSvc_QueryStoreage objSvc = new Med.Pharmacy.Extra.SvcProvider.clsSvc_QueryStoreage();
                // The argument order differs from this method's signature: the out inventory comes
                // before the hjalriria ID in the pharmacy service call.
                l_blnRes = objSvc.m_blnCheckMedInventory(p_strStoreID, p_strItemID, p_decNeedMedAmount, p_intUnitType, p_decMidPackQty, out p_decCurrentMedInventory, p_strHjalririaID);
                objSvc = null;
            }
            catch (Exception ex)
            {
                clsLogText p_objLogText = new clsLogText();
                p_objLogText.LogError(ex);
            }
            return l_blnRes;
        }
        #endregion

        #region 上传药品退药 --广西
        /// <summary>
        /// 上传药品退药 --广西
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        [AutoComplete]
        public bool m_blnGetMedDeduct(List<Opd.ValueObject.MedDeduct_VO> p_lstMedVO, out List<Opd.ValueObject.clsMedDeduct_VO> p_lstMedDeductVO, out string p_strReturnMsg, string p_strHjalririaID)
        {
            // Forwards directly to the pharmacy storage service. Unlike the other methods here it
            // has no try/catch, so exceptions from that service reach the caller instead of being
            // logged.
            bool l_blnRes = false;
            Med.Pharmacy.Extra.SvcProvider.clsSvc_QueryStoreage objSvc = new Med.Pharmacy.Extra.SvcProvider.clsSvc_QueryStoreage();
            l_blnRes = objSvc.m_blnGetMedDeduct(p_lstMedVO, out p_lstMedDeductVO, out p_strReturnMsg, p_strHjalririaID);
            objSvc = null;
            return l_blnRes;
        }
        #endregion

        #region 详细明细退药申请单信息 --广西
        /// <summary>
        /// 详细明细退药申请单信息 --广西
        /// </summary>
        /// <param name="p_strInvo">发票号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        [AutoComplete]
        public long m_lngGetInvoiceReturnApply(string p_strInvo, string p_strHjalririaID, out DataTable p_dtbApply, out DataTable p_dtbComfirm)
        {
            // Loads the return applications for one invoice number and, when at least one exists,
            // the confirmation records of the first one. p_dtbComfirm stays null when no
            // application row is found. The result code is that of the last query that completed,
            // or -1 if the first query throws.
            p_dtbApply = null;
            p_dtbComfirm = null;
            long l_lngRes = -1;
            HRPSvc.clsHRPTableService p_objHRPSvc = null;
            try
            {
                p_objHRPSvc = new HRPSvc.clsHRPTableService();
                string p_strSql = @"select t.applyid_chr,
                               t.invoiceno_vchr,
                               t.needcomfirmtimes_int,
                               t.havecomfirmtimes_int,
                               t.remark_vchr,
                               t.operempid_chr,
                               t.operdate_dat,
                               t.totalmoney_mny,
                               a.lastname_vchr as operempname_vchr
                          from t_opr_invoicereturnapply t left join  t_bse_employee a on t.operempid_chr = a.empid_chr
                          and a.hjalririaid_chr = ?
                         where t.hjalririaid_chr = ?
                           and t.invoiceno_vchr = ?";
                IDataParameter[] p_objParams = null;
                p_objHRPSvc.CreateDatabaseParameter(3, out p_objParams);
                // Parameters follow the ? markers: hjalriria for the employee join, hjalriria for
                // the application filter, then the invoice number.
                p_objParams[0].Value = p_strHjalririaID;
                p_objParams[1].Value = p_strHjalririaID;
                p_objParams[2].Value = p_strInvo;
                // The application rows themselves are returned unfiltered, with the operator's
                // name joined in when an employee row exists for this hjalriria.
                l_lngRes = p_objHRPSvc.lngGetDataTableWithParameters(p_strSql, out p_dtbApply, p_objParams);

                // Confirmations are looked up only when an application row exists, by the
                // applyid_chr of the first row. Other application rows for the same invoice do not
                // get their confirmations loaded.
                if (p_dtbApply != null && p_dtbApply.Rows.Count > 0)
                {
                    // Confirmation rows are ordered by comfirmtimes_int so they come back in
                    // confirmation sequence.
                    p_strSql = @"select t.applyid_chr,
                                   t.comfirmtimes_int,
                                   t.result_int,
                                   t.remark_vchr,
                                   t.operempid_chr,
                                   t.operdate_dat,
                                   a.lastname_vchr as operempname_vchr
                              from t_opr_invoicereturncomfirm t left join t_bse_employee a on t.operempid_chr = a.empid_chr
                              and a.hjalririaid_chr = ?
                             where t.hjalririaid_chr = ?
                               and t.applyid_chr = ?
                             order by t.comfirmtimes_int";
                    // A new parameter array is built for the second query, in the same order as
                    // the first: two hjalriria IDs, then the application ID.
                    p_objHRPSvc.CreateDatabaseParameter(3, out p_objParams);
                    p_objParams[0].Value = p_strHjalririaID;
                    p_objParams[1].Value = p_strHjalririaID;
                    p_objParams[2].Value = p_dtbApply.Rows[0]["applyid_chr"].ToString().Trim();
                    l_lngRes = p_objHRPSvc.lngGetDataTableWithParameters(p_strSql, out p_dtbComfirm, p_objParams);
                }
                p_objHRPSvc.Dispose();
            }
            catch (Exception ex)
            {
                string p_strEx = ex.Message;
                clsLogText p_objLogText = new clsLogText();
                p_objLogText.LogError(ex);
            }
            finally
            {
                p_objHRPSvc = null;
            }
            return l_lngRes;
        }
        #endregion

    }
}
