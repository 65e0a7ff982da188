/*
 * Runs read-only outpatient charge lookups for one hjalriria. Each method binds values in order to
 * the "?" placeholders of its SQL and runs the query through a clsHRPTableService it creates
 * itself. It then reduces the resulting DataTable to a hashtable, a string, a flag or a table. The
 * methods share no state and can be called in any order. The m_lngGetRecipeDate overload that
 * takes a principal checks call privilege, merges six item-detail queries into one table, drops
 * rows with no item code and fetches a separate account table. The other overload goes from
 * invoice to charge number to item detail, and each query uses the previous query's result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.EnterpriseServices;
using jalmeDor;
using System.Security.Principal;
using jalmeDor;
using System.Text;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.Utility;
using System.Collections;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// clsSvc_OPCharge_Query 门诊收费查询
    /// </summary>
    public partial class clsSvc_OPCharge_Query : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {

        /// <summary>
        /// Instances are pooled COM+ objects, so every method keeps its state in locals; a field
        /// would carry values from one caller to the next. AutoComplete votes on return, and each
        /// method catches and logs its own exceptions, so methods return normally. This method maps
        /// each order ID in a comma-separated list to its apply type for one hjalriria.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderDicApplyID(string p_strOrderIDArr, string p_strHjalririaID, ref Hashtable p_hasOrderApplyID)
        {
            // Starts at zero, so if the query throws before returning, the caller gets 0 and an
            // empty hashtable.
            long longReturn = 0;
            // Null or empty input gives no IDs, so the IN list has no placeholders and only the
            // hjalriria parameter is bound.
            string[] strOrderIDs = string.IsNullOrEmpty(p_strOrderIDArr) ? new string[0] : p_strOrderIDArr.Split(',');
            StringBuilder sbOrderParam = new StringBuilder();
            // One placeholder per ID, comma-separated, so "A,B,C" gives "?,?,?". The hjalriria ID
            // takes one more placeholder after the list.
            for (int k = 0; k < strOrderIDs.Length; k++)
            {
                // The comma goes only before the second and later placeholders, so there is no
                // leading or trailing separator.
                if (k > 0)
                {
                    sbOrderParam.Append(",");
                }
                sbOrderParam.Append("?");
            }
            // Only the placeholders are spliced into the text. The IDs themselves are bound as
            // parameters, and rows with deleted_int other than 0 are excluded.
            string sql = @" select t.orderdicid_chr, t.applytypeid_chr 
                              from t_bse_bih_orderdic t
                             where  t.deleted_int=0 and t.orderdicid_chr in (" + sbOrderParam.ToString() + ") and t.hjalririaid_chr = ?";
            // The ref argument is replaced with a new table before the try, so anything the caller
            // passed in is discarded. On an error or no match the caller still gets an empty,
            // non-null Hashtable.
            p_hasOrderApplyID = new Hashtable();
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParamArr = null;
                // Parameters are positional, so the array has one slot per ID plus one. The IDs
                // fill the slots in list order and the hjalriria ID goes last.
                objHRPSvc.CreateDatabaseParameter(strOrderIDs.Length + 1, out objParamArr);
                for (int k = 0; k < strOrderIDs.Length; k++)
                {
                    // Each ID is trimmed of spaces and then of single quotes, so a list written as
                    // quoted literals still matches. For example, "'A01', 'B02'" splits into
                    // "'A01'" and " 'B02'", which bind as "A01" and "B02".
                    objParamArr[k].Value = strOrderIDs[k].Trim().Trim('\'');
                }
                // The hjalriria ID fills the slot just past the last order ID, matching the final
                // "?" in the SQL.
                objParamArr[strOrderIDs.Length].Value = p_strHjalririaID;
                DataTable dt = new DataTable();
                // The service's return code is passed back to the caller unchanged. The hashtable
                // is filled only when that code is positive.
                longReturn = objHRPSvc.lngGetDataTableWithParameters(sql, out dt, objParamArr);
                if (longReturn>0 && dt.Rows.Count>0)
                { 
                    string strOrderID=string.Empty;
                    string strOrderApplyID= string.Empty;
                    for (int i=0;i<dt.Rows.Count; i++)
                    { 
                        strOrderID=dt.Rows[i]["orderdicid_chr"].ToString();
                        strOrderApplyID= dt.Rows[i]["applytypeid_chr"].ToString();
                        // If the result holds more than one row for an order ID, the first row's
                        // apply type is kept and later ones are skipped. Calling Hashtable.Add
                        // with an existing key would throw.
                        if (!p_hasOrderApplyID.ContainsKey(strOrderID))
                        {
                            // The key is the order ID and the value is its apply type as a string.
                            // A null apply type becomes an empty string through ToString.
                            p_hasOrderApplyID.Add(strOrderID,strOrderApplyID);
                        }
                    }
                }
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            finally
            {
                // Runs on both the success path and the logged-error path, so the service is
                // released whichever way the try ends.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return longReturn;
        }
        /// <summary>
        /// Returns the doctor's technical rank for one hjalriria. No match, more than one match, or
        /// an error gives an empty string.
        /// </summary>
        [AutoComplete]
        public string m_strGetTechnicalRank(string DoctID, string p_strHjalririaID)
        {
            // Stays empty unless exactly one row is found, so callers cannot tell "no employee"
            // from "query failed".
            string result = "";
            long returnValue = 0;

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                System.Data.IDataParameter[] objParamArr = null;
                // Two positional values: the employee ID for empid_chr, then the hjalriria ID.
                objHRPSvc.CreateDatabaseParameter(2, out objParamArr);
                objParamArr[0].Value = DoctID;
                objParamArr[1].Value = p_strHjalririaID;
                string strTranID = "select technicalrank_chr from t_bse_employee where empid_chr = ? and hjalririaid_chr = ?";
                System.Data.DataTable dtTran = new System.Data.DataTable();
                returnValue = objHRPSvc.lngGetDataTableWithParameters(strTranID, out dtTran, objParamArr);
                // Exactly one employee row is required. Duplicates for the ID and hjalriria give an
                // empty result rather than picking one.
                if (returnValue > 0 && dtTran.Rows.Count == 1)
                {
                    // Column 0 is technicalrank_chr. A database null turns into an empty string
                    // through ToString, so a null rank looks the same as no match.
                    result = dtTran.Rows[0][0].ToString();
                }
            }
            catch (Exception objE)
            {
                string strMsg2 = objE.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return result;
        }


        /// <summary>
        /// 根据收费单号 获取药品的发药号
        /// </summary>
        /// <param name="chargeno">收费单号</param>
        /// <param name="dt"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetSendMedRecipeNOByChargeNo(string ChargeNo, string p_strHjalririaID, out DataTable dt)
        {
            // Holds the service's return code, or 0 if the query throws before returning.
            long l = 0;
            // An out parameter must be assigned on every path, including the catch path, so dt
            // starts as an empty table.
            dt = new DataTable();

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] objParamArr = null;
                // Five positional values in placeholder order: the charge number for chargeno_chr
                // and for gchargeno_chr, then the hjalriria ID for the subquery, the send table and
                // the entry table.
                objHRPSvc.CreateDatabaseParameter(5, out objParamArr);
                objParamArr[0].Value = ChargeNo;
                objParamArr[1].Value = ChargeNo;
                objParamArr[2].Value = p_strHjalririaID;
                objParamArr[3].Value = p_strHjalririaID;
                objParamArr[4].Value = p_strHjalririaID;
                // Returns each distinct recipe ID sent to the pharmacy for this charge number,
                // with send status, return-medicine type and store. Header table a and entry table
                // b are joined on sid_int.
                string strSQL = @"select distinct b.outpatrecipeid_chr,
                                        a.pstatus_int,
                                        a.returnmedtype_int,
                                        a.medstoreid_chr
                          from t_opr_recipesend a, t_opr_recipesendentry b
                         where a.sid_int = b.sid_int
                           and b.outpatrecipeid_chr in
                               (select t.outpatrecipeid_chr
                                  from t_opr_reciperelation t
                                 where t.chargeno_chr = ?
                                    or t.gchargeno_chr = ?
                                   and t.hjalririaid_chr = ?)
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?";
                // The rows reach the caller only through dt. The long result is just the service's
                // status code.
                l = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParamArr);
            }
            catch (Exception E)
            {
                string str = E.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(E);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            return l;
        }

        /// <summary>
        /// 判断挂号收费是否用的是格宇医保
        /// </summary>
        /// <param name="p_strInvoNo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public bool m_blnGYYBChargeMZ(string p_strInvoNo, string p_strHjalririaID)
        {
            // True only when an invoice row with status_int 0 exists for this hjalriria. No row or
            // any error gives false, and the finally block disposes the service after either
            // return.
            long lngReturn = 0;
            bool blnReturn = false;
            // Selects a constant because only whether a row exists matters, not its content.
            string strSql = @"select 1
                            from t_opr_chargemz_gyyb a
                             where a.status_int = 0
                               and a.invoiceno = ?
                               and a.hjalririaid_chr = ?";


            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                DataTable dtTemp = new DataTable();
                IDataParameter[] parameter = null;
                // Two positional values: the invoice number first, then the hjalriria ID.
                objHRPSvc.CreateDatabaseParameter(2, out parameter);
                parameter[0].Value = p_strInvoNo;
                parameter[1].Value = p_strHjalririaID;
                lngReturn = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtTemp, parameter);
                // Both a positive service code and at least one row are needed. More than one
                // matching row still gives true.
                if (lngReturn > 0 && dtTemp.Rows.Count > 0)
                {
                    blnReturn = true;
                }
                return blnReturn;
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                return blnReturn;
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
        }

        /// <summary>
        /// 处方重打取历史打印信息
        /// </summary>
        /// <param name="recipeNO">串号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>历史打印信息表</returns>
        [AutoComplete]
        public long m_lngGetRecipeDate(System.Security.Principal.IPrincipal objPri, string recipeNO, string p_strHjalririaID, out DataTable dt, out DataTable m_objAccountTable)
        {
            // Both out tables are assigned before the privilege check so that the early return
            // still hands back empty, non-null tables.
            dt = new DataTable();
            m_objAccountTable = new DataTable();
            // A negative result means the caller lacks privilege. It is returned as is and none of
            // the queries below run.
            long lngRes = m_lngCheckCallPrivilege(objPri, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetRecipeDate");
            if (lngRes < 0)
            {
                return lngRes;
            }
            // temDT is refilled by each of the six detail queries through the out argument. After
            // each query its rows are copied into dt.
            DataTable temDT = new DataTable();
            IDataParameter[] myParm = null;
            // The first detail query covers invoice rows whose seqid_chr equals recipeNO, joined
            // to pwm recipe lines, charge items and the operator. The left joins keep invoice rows
            // with no matching line, and those rows carry a null item code. Unlike the later five
            // queries, this one uses distinct.
            string strSql = @"select distinct d.itemcode_vchr,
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
                                  from t_opr_outpatientpwmrecipede a
                                  left join t_bse_chargeitem b
                                    on  b.deleted_int=0 and a.itemid_chr = b.itemid_chr
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?) d on c.outpatrecipeid_chr = d.id
                         left join  t_bse_employee e on  c.opremp_chr = e.empid_chr
                         and e.hjalririaid_chr = ?
                         where c.hjalririaid_chr = ?
                           and c.seqid_chr = ?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Five positional values in placeholder order: the hjalriria ID for tables a, b, e
                // and c, then recipeNO for seqid_chr. The same layout is repeated for the other
                // five detail queries.
                objHRPSvc.CreateDatabaseParameter(5, out myParm);
                myParm[0].Value = p_strHjalririaID;
                myParm[1].Value = p_strHjalririaID;
                myParm[2].Value = p_strHjalririaID;
                myParm[3].Value = p_strHjalririaID;
                myParm[4].Value = recipeNO;
                // The return code is ignored, so an empty or failed query only adds no rows.
                objHRPSvc.lngGetDataTableWithParameters(strSql, out temDT, myParm);
                // Dispose sits inside the try, so it is reached only when the query does not
                // throw.
                objHRPSvc.Dispose();
            }
            catch (Exception E)
            {
                string str = E.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(E);
            }
            // Clone copies only the schema, so the first query's 13 columns define dt. Each later
            // query selects the same columns in the same order so their ItemArray values line up
            // by position.
            dt = temDT.Clone();
            // BeginLoadData suspends notifications, index upkeep and constraints until
            // EndLoadData, which makes the row-by-row load cheaper.
            dt.BeginLoadData();
            for (int i = 0; i < temDT.Rows.Count; i++)
            {
                // Passing true accepts each row as Unchanged. When the table has no primary key,
                // every call appends a new row instead of updating an existing one.
                dt.LoadDataRow(temDT.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();
            //中药
            strSql = @"select d.itemcode_vchr,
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
                                            b.itemname_vchr name,
                                            a.unitid_chr uint,
                                            a.itemspec_vchr dec,
                                            a.qty_dec * a.times_int count,
                                            b.pdcarea_vchr,
                                            a.unitprice_mny price,
                                            b.itemcode_vchr,
                                            b.itemopcode_chr
                                       from t_opr_outpatientcmrecipede a
                                       left join t_bse_chargeitem b
                                         on  b.deleted_int=0 and a.itemid_chr = b.itemid_chr
                                        and a.hjalririaid_chr = ?
                                        and b.hjalririaid_chr = ?) d on c.outpatrecipeid_chr = d.id
                          left join t_bse_employee e
                            on c.opremp_chr = e.empid_chr
                           and e.hjalririaid_chr = ?
                         where c.hjalririaid_chr = ?
                           and c.seqid_chr = ?";
            // The second detail query reads cm recipe lines. It takes the item name from the
            // charge item and computes count as qty_dec times times_int; for example, a quantity
            // of 10 given 3 times gives a count of 30.
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                // Resetting the array and creating a new one gives this query its own five
                // parameters instead of reusing the previous query's objects.
                myParm = null;
                objHRPSvc.CreateDatabaseParameter(5, out myParm);
                myParm[0].Value = p_strHjalririaID;
                myParm[1].Value = p_strHjalririaID;
                myParm[2].Value = p_strHjalririaID;
                myParm[3].Value = p_strHjalririaID;
                myParm[4].Value = recipeNO;
                objHRPSvc.lngGetDataTableWithParameters(strSql, out temDT, myParm);
                objHRPSvc.Dispose();
            }
            catch (Exception E)
            {
                string str = E.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(E);
            }
            // Rows from this query are appended after the rows already in dt. Nothing is cleared
            // between loads, so dt collects all six sources.
            dt.BeginLoadData();
            for (int i = 0; i < temDT.Rows.Count; i++)
            {
                dt.LoadDataRow(temDT.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();
            //检查
            strSql = @"select d.itemcode_vchr,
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
                                           from t_opr_outpatientchkrecipede a
                                           left join t_bse_chargeitem b
                                             on  b.deleted_int=0 and a.itemid_chr = b.itemid_chr
                                            and a.hjalririaid_chr = ?
                                            and b.hjalririaid_chr = ?) d
                                on c.outpatrecipeid_chr = d.id
                              left join t_bse_employee e
                                on c.opremp_chr = e.empid_chr
                               and e.hjalririaid_chr = ?
                             where c.hjalririaid_chr = ?
                               and c.seqid_chr = ?";
            // The third detail query reads chk recipe lines. Unit comes from the charge item,
            // price comes from price_mny and count is the plain qty_dec.
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                myParm = null;
                objHRPSvc.CreateDatabaseParameter(5, out myParm);
                myParm[0].Value = p_strHjalririaID;
                myParm[1].Value = p_strHjalririaID;
                myParm[2].Value = p_strHjalririaID;
                myParm[3].Value = p_strHjalririaID;
                myParm[4].Value = recipeNO;
                objHRPSvc.lngGetDataTableWithParameters(strSql, out temDT, myParm);
                objHRPSvc.Dispose();
            }
            catch (Exception E)
            {
                string str = E.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(E);
            }
            // Appends the third query's rows under the shared 13-column schema.
            dt.BeginLoadData();
            for (int i = 0; i < temDT.Rows.Count; i++)
            {
                dt.LoadDataRow(temDT.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();
            //检验
            strSql = @"select d.itemcode_vchr,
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
                                           from t_opr_outpatienttestrecipede a
                                           left join t_bse_chargeitem b
                                             on  b.deleted_int=0 and a.itemid_chr = b.itemid_chr
                                            and a.hjalririaid_chr = ?
                                            and b.hjalririaid_chr = ?) d
                                on c.outpatrecipeid_chr = d.id
                              left join t_bse_employee e
                                on c.opremp_chr = e.empid_chr
                               and e.hjalririaid_chr = ?
                             where c.hjalririaid_chr = ?
                               and c.seqid_chr = ?";
            // The fourth detail query reads test recipe lines, in the same shape as the third:
            // unit from the charge item, price from price_mny and count from qty_dec.
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                myParm = null;
                objHRPSvc.CreateDatabaseParameter(5, out myParm);
                myParm[0].Value = p_strHjalririaID;
                myParm[1].Value = p_strHjalririaID;
                myParm[2].Value = p_strHjalririaID;
                myParm[3].Value = p_strHjalririaID;
                myParm[4].Value = recipeNO;
                objHRPSvc.lngGetDataTableWithParameters(strSql, out temDT, myParm);
                objHRPSvc.Dispose();
            }
            catch (Exception E)
            {
                string str = E.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(E);
            }
            // Appends the fourth query's rows after the first three sources.
            dt.BeginLoadData();
            for (int i = 0; i < temDT.Rows.Count; i++)
            {
                dt.LoadDataRow(temDT.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();
            //手术
            strSql = @"select d.itemcode_vchr,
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
                                             on  b.deleted_int=0 and a.itemid_chr = b.itemid_chr
                                            and a.hjalririaid_chr = ?
                                            and b.hjalririaid_chr = ?) d
                                on c.outpatrecipeid_chr = d.id
                              left join t_bse_employee e
                                on c.opremp_chr = e.empid_chr
                               and e.hjalririaid_chr = ?
                             where c.hjalririaid_chr = ?
                               and c.seqid_chr = ?";
            // The fifth detail query reads ops recipe lines, again with unit from the charge item
            // and price from price_mny.
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                myParm = null;
                objHRPSvc.CreateDatabaseParameter(5, out myParm);
                myParm[0].Value = p_strHjalririaID;
                myParm[1].Value = p_strHjalririaID;
                myParm[2].Value = p_strHjalririaID;
                myParm[3].Value = p_strHjalririaID;
                myParm[4].Value = recipeNO;
                objHRPSvc.lngGetDataTableWithParameters(strSql, out temDT, myParm);
                objHRPSvc.Dispose();
            }
            catch (Exception E)
            {
                string str = E.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(E);
            }
            // Appends the fifth query's rows.
            dt.BeginLoadData();
            for (int i = 0; i < temDT.Rows.Count; i++)
            {
                dt.LoadDataRow(temDT.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();
            //治疗
            strSql = @"select d.itemcode_vchr,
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
                                             on b.deleted_int=0 and  a.itemid_chr = b.itemid_chr
                                            and a.hjalririaid_chr = ?
                                            and b.hjalririaid_chr = ?) d
                                on c.outpatrecipeid_chr = d.id
                              left join t_bse_employee e
                                on c.opremp_chr = e.empid_chr
                               and e.hjalririaid_chr = ?
                             where c.hjalririaid_chr = ?
                               and c.seqid_chr = ?";
            // The sixth detail query reads oth recipe lines. Like the first query, it takes unit
            // from unitid_chr and price from unitprice_mny.
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                myParm = null;
                objHRPSvc.CreateDatabaseParameter(5, out myParm);
                myParm[0].Value = p_strHjalririaID;
                myParm[1].Value = p_strHjalririaID;
                myParm[2].Value = p_strHjalririaID;
                myParm[3].Value = p_strHjalririaID;
                myParm[4].Value = recipeNO;
                objHRPSvc.lngGetDataTableWithParameters(strSql, out temDT, myParm);
                objHRPSvc.Dispose();
            }
            catch (Exception E)
            {
                string str = E.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(E);
            }
            // Appends the last detail rows before the clean-up pass.
            dt.BeginLoadData();
            for (int i = 0; i < temDT.Rows.Count; i++)
            {
                dt.LoadDataRow(temDT.Rows[i].ItemArray, true);
            }
            dt.EndLoadData();
            // Commits every loaded row so the deletions below remove rows outright instead of
            // leaving them in the Deleted state.
            dt.AcceptChanges();
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                // An empty item code marks a row from the left joins where the invoice had no line
                // in that source or the line had no charge item. A database null also turns into
                // an empty string here.
                if (String.IsNullOrEmpty(dt.Rows[j]["itemcode_vchr"].ToString()))
                {
                    // Delete followed by AcceptChanges removes the row, so every later row shifts
                    // down one index. The j-- makes the loop check the row that moved into this
                    // slot. For example, with rows [X, "", Y], removing index 1 leaves [X, Y], and
                    // j returns to 1 to check Y.
                    dt.Rows[j].Delete();
                    j--;
                    dt.AcceptChanges();
                }
            }
            dt.AcceptChanges();
            // The account query sums charges per charge item for the invoice rows with this
            // seqid_chr. sbsum_mny is the discount rate times the total price; for example, a rate
            // of 0.8 on 50 gives 40.
            strSql = @"select a.itemid_chr as itemcatid_chr, a.tolprice_mny as tolfee_mny,
                                 a.discount_dec * a.tolprice_mny as sbsum_mny,
                                 b.itemname_vchr as typename_vchr
                            from t_opr_oprecipeitemde a, t_bse_chargeitem b,
                                 t_opr_outpatientrecipeinv c
                           where  b.deleted_int=0 and c.seqid_chr = ?
                             and a.itemid_chr = b.itemid_chr
                             and a.outpatrecipeid_chr = c.outpatrecipeid_chr
                             and a.hjalririaid_chr = ?
                             and b.hjalririaid_chr = ?
                             and c.hjalririaid_chr = ?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] myParm1 = null;
                // Four positional values in placeholder order: recipeNO for c.seqid_chr, then the
                // hjalriria ID for tables a, b and c.
                objHRPSvc.CreateDatabaseParameter(4, out myParm1);
                myParm1[0].Value = recipeNO;
                myParm1[1].Value = p_strHjalririaID;
                myParm1[2].Value = p_strHjalririaID;
                myParm1[3].Value = p_strHjalririaID;
                // lngRes is overwritten here, so the method returns only the account query's code.
                // If this query throws, the privilege check's value is returned instead.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out m_objAccountTable, myParm1);
                objHRPSvc.Dispose();
            }
            catch (Exception E)
            {
                string str = E.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(E);
            }
            return lngRes;
        }

        /// <summary>
        /// 根据发票号取历史打印信息
        /// </summary>
        /// <param name="SeqID">串号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns>历史打印信息表</returns>
        [AutoComplete]
        public long m_lngGetRecipeDate(string SeqID, string p_strHjalririaID, out DataTable dt)
        {
            // The code from the last query that ran is returned. If the invoice or charge lookup
            // finds nothing, l is that lookup's code and dt stays empty.
            long l = 0;
            string strSql = "";
            dt = new DataTable();

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] parameter = null;
                // Step one finds the invoice number and status for the seqid. Both later queries
                // depend on this row.
                strSql = "select t.invoiceno_vchr, t.status_int from t_opr_outpatientrecipeinv t where t.seqid_chr = ? and t.hjalririaid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out parameter);
                parameter[0].Value = SeqID;
                parameter[1].Value = p_strHjalririaID;
                DataTable dtInvoice = new DataTable();
                l = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtInvoice, parameter);
                // Only the first invoice row is used, even if the seqid matches several.
                if (dtInvoice.Rows.Count > 0)
                {
                    DataTable dtChargeno = new DataTable();
                    // The status is compared as text. A status of "1" selects charges with
                    // type_int 1; any other value, including null, selects type_int 2 or 4.
                    if (dtInvoice.Rows[0]["status_int"].ToString() == "1")
                    {
                        strSql = @"select a.chargeno_chr
                                  from t_opr_charge a, t_opr_chargedefinv b
                                 where a.chargeno_chr = b.chargeno_chr
                                   and a.type_int = 1
                                   and b.invoiceno_vchr = ?
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?";
                    }
                    else
                    {
                        strSql = @"select a.chargeno_chr
                                  from t_opr_charge a, t_opr_chargedefinv b
                                 where a.chargeno_chr = b.chargeno_chr
                                   and (a.type_int = 2 or a.type_int = 4)
                                   and b.invoiceno_vchr = ?
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?";
                    }
                    // The same service object is reused for the next query, with a new three-slot
                    // array: invoice number, then the hjalriria ID for tables a and b.
                    objHRPSvc.CreateDatabaseParameter(3, out parameter);
                    parameter[0].Value = dtInvoice.Rows[0]["invoiceno_vchr"].ToString();
                    parameter[1].Value = p_strHjalririaID;
                    parameter[2].Value = p_strHjalririaID;
                    l = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtChargeno, parameter);
                    // Item details are fetched only when a charge number was found. Otherwise dt
                    // keeps the empty table it got at the start.
                    if (dtChargeno.Rows.Count > 0)
                    {
                        // Step three lists charged items for one charge number, with the ordering
                        // doctor and the charge totals. decode maps type_int 1 to status 1 and any
                        // other type to 2, so type 4 gives 2. The order-dictionary left join keeps
                        // items that have no dictionary entry.
                        strSql = @"select b.itemcode_vchr,
                                       b.itemopcode_chr,
                                       b.itemname_vchr as name,
                                       b.itemspec_vchr as dec,
                                       a.qty_dec as count,
                                       a.price_mny as price,
                                       a.tolprice_mny,
                                       a.discount_dec,
                                       b.pdcarea_vchr,
                                       a.unitid_chr as uint,
                                       emp.lastname_vchr as doctorname_chr,
                                       decode(t.type_int, 1, 1, 2) as status_int,
                                       d.orderdicname_vchr,
                                       t.totalsum_mny,
                                       t.sbsum_mny,
                                       t.acctsum_mny,
                                       t.loveheartacctsum_mny
                                  from t_opr_oprecipeitemde a
                                  left join t_opr_outpatient_orderdic d
                                    on a.outpatrecipeid_chr = d.outpatrecipeid_chr
                                   and a.billrowno_int = d.billrowno_int
                                   and d.hjalririaid_chr = ?, t_bse_chargeitem b, t_opr_reciperelation e,
                                 t_opr_charge t
                                  left join t_bse_employee emp
                                    on t.doctorid_chr = emp.empid_chr
                                   and emp.hjalririaid_chr = ?
                                 where a.itemid_chr = b.itemid_chr
                                   and e.chargeno_chr = t.chargeno_chr
                                   and a.outpatrecipeid_chr = e.outpatrecipeid_chr
                                   and a.hjalririaid_chr = ?
                                   and b.hjalririaid_chr = ?
                                   and e.hjalririaid_chr = ?
                                   and t.hjalririaid_chr = ?
                                   and t.chargeno_chr = ?";
                        // Seven positional values in placeholder order: the hjalriria ID for the
                        // order-dictionary join, the employee join and tables a, b, e and t, then
                        // the charge number.
                        objHRPSvc.CreateDatabaseParameter(7, out parameter);
                        parameter[0].Value = p_strHjalririaID;
                        parameter[1].Value = p_strHjalririaID;
                        parameter[2].Value = p_strHjalririaID;
                        parameter[3].Value = p_strHjalririaID;
                        parameter[4].Value = p_strHjalririaID;
                        parameter[5].Value = p_strHjalririaID;
                        // Only the first charge number found for the invoice is used. Its value
                        // binds to the last placeholder, t.chargeno_chr.
                        parameter[6].Value = dtChargeno.Rows[0]["chargeno_chr"].ToString();
                        // This call writes directly into the caller's out table, replacing the
                        // empty one assigned at entry.
                        l = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, parameter);
                    }
                }
            }
            catch (Exception e)
            {
                string strMsg = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return l;
        }

        /// <summary>
        /// 根据处方号查身份证号
        /// </summary>
        /// <param name="invo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public string m_strGetpatientidentityno(string invo, string p_strHjalririaID)
        {
            // Stays 0 if the query throws, which makes the row check below fail and the method
            // return an empty string.
            long l = 0;
            string strTran = "";
            // Matches the patient identity row on both patient and pay type of the invoice, so a
            // patient with several pay types matches only the one on that invoice.
            string strSql = @"select a.idno_vchr 
                             from t_bse_patientidentityno a,
                                  t_opr_outpatientrecipeinv b
                            where a.patientid_chr = b.patientid_chr
                              and a.paytypeid_chr = b.paytypeid_chr
                              and b.invoiceno_vchr = ?
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?";

            DataTable dt = new DataTable();

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] parameter = null;
                objHRPSvc.CreateDatabaseParameter(3, out parameter);
                // Three positional values: the invoice number, then the hjalriria ID for tables a
                // and b.
                parameter[0].Value = invo;
                parameter[1].Value = p_strHjalririaID;
                parameter[2].Value = p_strHjalririaID;
                l = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, parameter);
            }
            catch (Exception e)
            {
                string strMsg = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            // The check runs after the service is disposed; the rows are already in dt. Zero or
            // several identity rows both give an empty string.
            if (l > 0 && dt.Rows.Count == 1)
            {
                // The ID number is trimmed, so padding from a fixed-width column is removed.
                strTran = dt.Rows[0][0].ToString().Trim();
            }
            return (strTran);
        }

        /// <summary>
        /// 根据发票号,查询划价单号
        /// </summary>
        /// <param name="InvoNo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        [AutoComplete]
        public string m_strGetBillNoByInvoNo(string InvoNo, string p_strHjalririaID)
        {
            long l = 0;
            string strTran = "";
            // distinct collapses repeated bill numbers across recipe relation rows, so one bill
            // spread over several rows still counts as one.
            string strSql = @"select distinct a.billno_chr 
                            from t_opr_reciperelation a, 
                                 t_opr_outpatientrecipeinv b                                
                           where a.seqid = b.outpatrecipeid_chr 
                             and a.billno_chr is not null 
                             and b.invoiceno_vchr = ?
                             and a.hjalririaid_chr = ?
                             and b.hjalririaid_chr = ?";

            DataTable dt = new DataTable();

            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                IDataParameter[] parameter = null;
                objHRPSvc.CreateDatabaseParameter(3, out parameter);
                // Three positional values: the invoice number, then the hjalriria ID for tables a
                // and b.
                parameter[0].Value = InvoNo;
                parameter[1].Value = p_strHjalririaID;
                parameter[2].Value = p_strHjalririaID;
                l = objHRPSvc.lngGetDataTableWithParameters(strSql, out dt, parameter);
            }
            catch (Exception e)
            {
                string strMsg = e.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            // Exactly one distinct bill number is required. An invoice tied to two bills gives an
            // empty string rather than either one.
            if (l > 0 && dt.Rows.Count == 1)
            {
                // The bill number is trimmed before return, so fixed-width padding is removed.
                strTran = dt.Rows[0][0].ToString().Trim();
            }
            return (strTran);
        }
    }
}
