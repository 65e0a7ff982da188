/*
 * Produces invoice and charge statistics for reports as a transactional middle-tier service. Each
 * public method first checks the caller's privilege, then binds positional parameters and runs one
 * or more SQL queries through clsHRPTableService, handing results back as out DataTables with a
 * long status. Each query filters on the hjalriria ID passed in. The date and invoice-number count
 * methods follow one pattern: a summed-amount table, plus a single-row table holding a total, a
 * status 0 or 2 count and a reprint count. The detail-by-number method calls the by-number count
 * method after running its own category query. A negative query status usually leads to
 * ContextUtil.SetAbort without stopping the method, and exceptions are logged rather than
 * rethrown.
 */
using System;

using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using System.Xml.Serialization;

using jalmeDor.Pub.Utility;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
    # region Class clsStatCollectionsSvc
    //事务服务
    //中间层基础类
    public partial class clsStatCollectionsSvc : clsMiddleTierBase
    {
        #region Function m_lngGetInvoiceByDate
        //按时间统计
        [AutoComplete]
        public long m_lngGetInvoiceByDate(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out DataTable dtbInvoice, out DataTable dtCharge, string p_strHjalririaID)
        {
            // Runs four queries over one date window and hjalriria ID. The summed invoice amount
            // goes to dtCharge. Three counts (distinct invoices, distinct invoices with status 0
            // or 2, and type '1' reprints by print date) are gathered into one row of dtbInvoice.
            long lngRes = 0;

            // dtbInvoice is created before the privilege check, so a denied caller gets -1 with an
            // empty, column-less table, while dtCharge stays null.
            dtbInvoice = new DataTable();
            dtCharge = null;
            DataTable dtbTemp = null;


            // A negative result means the caller is refused: the method returns -1 before any date
            // parsing or query runs.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetInvoiceByDate");
            if (lngRes < 0)
            {
                return -1;
            }


         
               

                #region SQL

            // All four queries bind their placeholders by position in the order begin, end,
            // hjalriria, matching the three parameters set for each query below.
            string ssql = @"select sum(a.totalsum_mny)
  from t_opr_outpatientrecipeinv a
 where  a.recorddate_dat between
        to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
  to_date(?, 'yyyy-mm-dd hh24:mi:ss') and a.hjalririaid_chr=?
";

                string strSqlTemp = @"select count(distinct a.invoiceno_vchr)
  from t_opr_outpatientrecipeinv a
 where a.recorddate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and a.hjalririaid_chr=?";

               string strSqlCount = @"select count(distinct a.invoiceno_vchr)
  from t_opr_outpatientrecipeinv a
 where a.status_int in (0, 2)
   and a.recorddate_dat between
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and a.hjalririaid_chr=?
       ";
            /*重打*/
               string strRe = @"  select count(*)
         from t_opr_invoicerepeatprint a
        where a.type_chr = '1'             
          and a.printdate_dat between
              to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
              to_date(?, 'yyyy-mm-dd hh24:mi:ss') and a.hjalririaid_chr=?";
                #endregion

                try
                {
                    clsHRPTableService clsHRPTableServiceObj = new clsHRPTableService();

                    IDataParameter[] objDbParam = null;
                    clsHRPTableServiceObj.CreateDatabaseParameter(3, out objDbParam);

                   
                    // The begin date is widened to the start of its day and the end date to
                    // 23:59:59 of its day, so the whole end day is counted and any time part of
                    // the input is dropped. An unparsable string throws here; the catch logs it
                    // and the method returns the privilege check's value.
                    objDbParam[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objDbParam[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    objDbParam[2].Value = p_strHjalririaID;

                    // sum() always yields one row, which holds DBNull when no invoice falls in the
                    // window. On failure the transaction is marked to abort, but the counts below
                    // still run.
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(ssql.ToString(), out dtCharge, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }


                    // The columns are added without a type, so they hold strings; each count is
                    // stored through ToString.
                    dtbInvoice.Columns.Add("InvoiceTotal");
                    dtbInvoice.Columns.Add("Cancellation");
                    dtbInvoice.Columns.Add("RePrint");
                    


                    // One row is built here and filled by the three count queries below. It is
                    // added to the table only after all three have run.
                    DataRow newRow = dtbInvoice.NewRow();
                    //统计   发票张数
                    objDbParam = null;
                    clsHRPTableServiceObj.CreateDatabaseParameter(3, out objDbParam);
                    objDbParam[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objDbParam[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    objDbParam[2].Value = p_strHjalririaID;

                    // Because invoice numbers are counted distinct, an invoice stored on several
                    // rows counts once. For example, two rows sharing a number plus one other row
                    // give 2.
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strSqlTemp.ToString(), out dtbTemp, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                    // A count query returns one row even when nothing matches (value 0), so this
                    // guard only skips the assignment when the query produced no table.
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        newRow["InvoiceTotal"] = dtbTemp.Rows[0][0].ToString();
                    }
                    //统计 作废张数
                    objDbParam = null;
                    dtbTemp = null;
                    clsHRPTableServiceObj.CreateDatabaseParameter(3, out objDbParam);
                    objDbParam[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objDbParam[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    objDbParam[2].Value = p_strHjalririaID;
                    // Counts distinct invoice numbers whose status_int is 0 or 2 within the same
                    // window. This fills the Cancellation column.
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strSqlCount.ToString(), out dtbTemp, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        newRow["Cancellation"] = dtbTemp.Rows[0][0].ToString();
                    }
                    //统计重打
                    objDbParam = null;
                    dtbTemp = null;
                    clsHRPTableServiceObj.CreateDatabaseParameter(3, out objDbParam);
                    objDbParam[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objDbParam[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    objDbParam[2].Value = p_strHjalririaID;

                    // count(*) counts every type '1' reprint record by its print date, not
                    // distinct invoices, so one invoice reprinted twice adds 2.
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strRe.ToString(), out dtbTemp, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        newRow["RePrint"] = dtbTemp.Rows[0][0].ToString();
                    }
                   

                    if (newRow != null)
                    {
                        // Any column whose query returned no table stays DBNull in this row.
                        dtbInvoice.Rows.Add(newRow);
                    }


                   
                }
                catch (Exception objEx)
                {
                    // After an exception, whatever tables were already filled are returned as they
                    // stand, together with the last status value reached.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx); //错误日志
                }
              

            // Each query overwrites lngRes, so the returned status is that of the last query run.
            // An earlier failure shows only through SetAbort.
            return lngRes;
        }

        #endregion

        #region Function m_lngFindInvoiceStatDetailByInvoNo
        //按发票号统计
        [AutoComplete]
        public long m_lngFindInvoiceStatDetailByInvoNo(IPrincipal p_objPrincipal, string strBeginInvoNo, string strEndInvoNo, out DataTable dtResult, out DataTable dtbInvoice, out DataTable dtCharge, string p_strHjalririaID)
        {
            // Sums fees per charge category for an invoice-number range into dtResult, then reuses
            // m_lngGetInvoiceByInvNo to fill dtbInvoice and dtCharge for the same range.
            long lngRes = 0;

            dtResult = null;
            dtbInvoice = null;
            dtCharge = null;


            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngFindInvoiceStatDetailByInvoNo");
            if (lngRes < 0)
            {
                return -1;
            }

            #region SQL

            // Follows each invoice through its recipe relation to the summed detail lines and
            // their category (only categories with flag_int 1), grouping fees by sort code and
            // type name. The range is a text comparison: '0010' to '0020' works, but '9' to '10'
            // matches nothing because '9' sorts after '10'.
            string strSql = @"select d.sortcode_int, d.typename_vchr, sum(c.tolfee_mny) as tolfee_mny
                              from t_opr_outpatientrecipeinv   a,
                                   t_opr_reciperelation        b,
                                   t_opr_outpatientrecipesumde c,
                                   t_bse_chargeitemextype      d
                             where a.outpatrecipeid_chr = b.outpatrecipeid_chr
                               and b.chargeno_chr = c.chargeno_chr
                               and c.itemcatid_chr = d.typeid_chr
                               and d.flag_int = 1
                               and a.invoiceno_vchr between ? and ?
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=?
                             group by d.sortcode_int, d.typename_vchr";

            #endregion

            try
            {
                clsHRPTableService clsHRPTableServiceObj = new clsHRPTableService();

                IDataParameter[] objDbParam = null;
                // The six parameters are, by position, the begin and end invoice numbers, then the
                // hjalriria ID once for each of tables a, b, c and d.
                clsHRPTableServiceObj.CreateDatabaseParameter(6, out objDbParam);
                objDbParam[0].DbType = DbType.String;
                objDbParam[0].Value = strBeginInvoNo;
                objDbParam[1].DbType = DbType.String;
                objDbParam[1].Value = strEndInvoNo;
                objDbParam[2].Value = p_strHjalririaID;
                objDbParam[3].Value = p_strHjalririaID;
                objDbParam[4].Value = p_strHjalririaID;
                objDbParam[5].Value = p_strHjalririaID;
                // This status is not tested; the call below replaces it.
                lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strSql.ToString(), out dtResult, objDbParam);





                // The nested method runs its own privilege check under its own method name, so
                // this call can return -1 even after the check above passed. Its status becomes
                // this method's result.
                lngRes = m_lngGetInvoiceByInvNo(p_objPrincipal, strBeginInvoNo, strEndInvoNo, out dtbInvoice, out dtCharge, p_strHjalririaID);
            
                
                // Only a negative status from the nested call leads to SetAbort here.
                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx); //错误日志
            }

            // On an exception, dtResult may already be filled while dtbInvoice and dtCharge are
            // still null.
            return lngRes;
        }


        //按发票号统计发票张数
        [AutoComplete]
        public long m_lngGetInvoiceByInvNo(IPrincipal p_objPrincipal, string p_strBeginInvNo, string p_strEndInvNo, out DataTable dtbInvoice, out DataTable dtCharge, string p_strHjalririaID)
        {
            // Same four-query pattern as m_lngGetInvoiceByDate, but filtered by an invoice-number
            // range instead of a date window. dtCharge gets the summed amount and dtbInvoice one
            // row of three counts.
            long lngRes = 0;

            dtbInvoice = new DataTable();
            dtCharge = null;
            DataTable dtbTemp = null;


            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetInvoiceByInvNo");
            if (lngRes < 0)
            {
                return -1;
            }

            #region SQL

            // Yields one row even for an empty range; the sum is then DBNull.
            string ssql = @"select sum(a.totalsum_mny)
  from t_opr_outpatientrecipeinv a
 where  a.invoiceno_vchr between ? and ? and a.hjalririaid_chr=?
";

            string strSqlTemp = @"select count(distinct a.invoiceno_vchr)
  from t_opr_outpatientrecipeinv a
 where  a.invoiceno_vchr between ? and ? and a.hjalririaid_chr=?";
            
            // Counts distinct invoice numbers in the range with status_int 0 or 2.
            string strSqlCount = @"select count(distinct a.invoiceno_vchr)
  from t_opr_outpatientrecipeinv a
 where a.status_int in (0, 2)
   and a.invoiceno_vchr between ? and ? and a.hjalririaid_chr=?
       ";
            /*重打*/
            string strRe =
               @"select count(*)
         from t_opr_invoicerepeatprint a
        where a.type_chr = '1'             
          and /*(a.sourceinvono_vchr between ? and ?) or */
               a.repprninvono_vchr between ? and ? and a.hjalririaid_chr=?";
            #endregion

            try
            {
                clsHRPTableService clsHRPTableServiceObj = new clsHRPTableService();

                IDataParameter[] objDbParam = null;
                clsHRPTableServiceObj.CreateDatabaseParameter(3, out objDbParam);

                // Binding the bounds as strings makes the between a text comparison, so invoice
                // numbers of unequal length can fall outside a range that looks right numerically.
                objDbParam[0].DbType = DbType.String;
                objDbParam[0].Value = p_strBeginInvNo;
                objDbParam[1].DbType = DbType.String;
                objDbParam[1].Value = p_strEndInvNo;
                objDbParam[2].Value = p_strHjalririaID;

                  
                    // On failure the transaction is marked to abort, but the count queries still
                    // run.
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(ssql.ToString(), out dtCharge, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }


                    // Untyped columns hold strings; they receive the counts through ToString.
                    dtbInvoice.Columns.Add("InvoiceTotal");
                    dtbInvoice.Columns.Add("Cancellation");
                    dtbInvoice.Columns.Add("RePrint");
                    


                    DataRow newRow = dtbInvoice.NewRow();
                    //统计   发票张数
                    objDbParam = null;
                    clsHRPTableServiceObj.CreateDatabaseParameter(3, out objDbParam);
                    objDbParam[0].DbType = DbType.String;
                    objDbParam[0].Value = p_strBeginInvNo;
                    objDbParam[1].DbType = DbType.String;
                    objDbParam[1].Value = p_strEndInvNo;
                    objDbParam[2].Value = p_strHjalririaID;

                    // Counts each invoice number in the range once, however many rows it has.
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strSqlTemp.ToString(), out dtbTemp, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        newRow["InvoiceTotal"] = dtbTemp.Rows[0][0].ToString();
                    }
                    //统计 作废张数
                    objDbParam = null;
                    dtbTemp = null;
                    clsHRPTableServiceObj.CreateDatabaseParameter(3, out objDbParam);
                    objDbParam[0].DbType = DbType.String;
                    objDbParam[0].Value = p_strBeginInvNo;
                    objDbParam[1].DbType = DbType.String;
                    objDbParam[1].Value = p_strEndInvNo;
                    objDbParam[2].Value = p_strHjalririaID;
                    // Fills the Cancellation column from the status 0 or 2 count.
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strSqlCount.ToString(), out dtbTemp, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        newRow["Cancellation"] = dtbTemp.Rows[0][0].ToString();
                    }
                    //统计重打
                    objDbParam = null;
                    // A fresh parameter array is built for each query with the same three values.
                    // dtbTemp is not cleared first, but the out argument replaces it.
                    clsHRPTableServiceObj.CreateDatabaseParameter(3, out objDbParam);
                    objDbParam[0].DbType = DbType.String;
                    objDbParam[0].Value = p_strBeginInvNo;
                    objDbParam[1].DbType = DbType.String;
                    objDbParam[1].Value = p_strEndInvNo;
                    objDbParam[2].Value = p_strHjalririaID;

                    // The reprint count selects on the reprinted invoice number
                    // (repprninvono_vchr) falling in the range, not on a print date. count(*)
                    // counts each reprint record.
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strRe.ToString(), out dtbTemp, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                    if (dtbTemp != null && dtbTemp.Rows.Count > 0)
                    {
                        newRow["RePrint"] = dtbTemp.Rows[0][0].ToString();
                    }
                   

                    if (newRow != null)
                    {
                        // The single row is added after all three counts. Counts whose query
                        // produced no table stay DBNull.
                        dtbInvoice.Rows.Add(newRow);
                    }


                   
                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx); //错误日志
                }
                // The status returned is that of the reprint query, or of the last query reached
                // before an exception.
                return lngRes;
        }

        #endregion

        #region Function

        //获取发票明细
        [AutoComplete]
        public long m_lngGetInvoData(IPrincipal p_objPrincipal,
                                     string p_strStartInvo,
                                     string p_strEndInvo,
                                     out DataTable p_dtbResult,
                                     out DataTable p_dtbRePrint, int intFlag, string p_strHjalririaID)
        {
            // Lists invoices in a text range together with their amount and type, plus the source
            // numbers of reprints whose new number lies in the range. intFlag selects the source:
            // 0 for charge invoices and 1 for registration invoices.
            long lngRes = -1;
            p_dtbResult = null;
            p_dtbRePrint = null;


            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngGetInvoData");
            if (lngRes < 0)
            {
                return -1;
            }

            string strOrgSql = string.Empty;
            // This check runs after the privilege check, so a null or empty bound returns that
            // check's non-negative value, not -1. Both tables stay null in that case.
            if (String.IsNullOrEmpty(p_strStartInvo) || String.IsNullOrEmpty(p_strEndInvo))
            {
                return lngRes;
            }
           
            try
            {
                clsHRPTableService clsHRPTableServiceObj = new clsHRPTableService();

                IDataParameter[] objDbParam = null;
                // intFlag 0 takes the distinct invoice numbers, links them through chargedefinv to
                // their charges and returns one row per linked charge. Rows are ordered by invoice
                // number.
                if (intFlag == 0)
                {
                    strOrgSql = @"select t.invoiceno_vchr, a.totalsum_mny, a.type_int
  from (select distinct (m.invoiceno_vchr) from t_opr_outpatientrecipeinv m) t,
       t_opr_charge a,
       t_opr_chargedefinv b
 where t.invoiceno_vchr = b.invoiceno_vchr
   and b.chargeno_chr = a.chargeno_chr
 and t.invoiceno_vchr between ? and ?  and a.hjalririaid_chr=? and b.hjalririaid_chr=?
 order by t.invoiceno_vchr";
                    clsHRPTableServiceObj.CreateDatabaseParameter(4, out objDbParam);
                    objDbParam[0].DbType = DbType.String;
                    objDbParam[0].Value = p_strStartInvo;
                    objDbParam[1].DbType = DbType.String;
                    objDbParam[1].Value = p_strEndInvo;
                    objDbParam[2].Value = p_strHjalririaID;
                    objDbParam[3].Value = p_strHjalririaID;
                    // On failure the transaction is marked to abort, but the reprint query still
                    // runs.
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strOrgSql.ToString(), out p_dtbResult, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }

                    //重打
                    string strReSql = @"select a.sourceinvono_vchr as invoiceno_vchr
         from t_opr_invoicerepeatprint a
        where a.type_chr = '1'             
          and a.repprninvono_vchr between ? and ? and a.hjalririaid_chr=?";
                    // Lists the source invoice numbers of type '1' reprints whose reprinted number
                    // lies in the range. They are aliased to invoiceno_vchr, the same column name
                    // the result table uses.
                    objDbParam = null;
                    clsHRPTableServiceObj.CreateDatabaseParameter(3, out objDbParam);
                    objDbParam[0].DbType = DbType.String;
                    objDbParam[0].Value = p_strStartInvo;
                    objDbParam[1].DbType = DbType.String;
                    objDbParam[1].Value = p_strEndInvo;
                    objDbParam[2].Value = p_strHjalririaID;
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strReSql.ToString(), out p_dtbRePrint, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                }
                // Checked separately from intFlag 0; any value other than 0 or 1 runs no query and
                // returns the privilege check's value with null tables.
                if (intFlag == 1)
                {
                    // Each registration's amount is the sum of its detail payments, matched by
                    // registerid. The sum is null when a registration has no detail rows, and
                    // flag_int is returned as type_int.
                    strOrgSql = @"select a.invno_chr as invoiceno_vchr,
       (select sum(b.payment_mny)
          from t_opr_patientregdetail b
         where b.registerid_chr = a.registerid_chr and b.hjalririaid_chr=?
         group by b.registerid_chr) as totalsum_mny,a.flag_int as type_int
  from t_opr_patientregister a 
 where a.invno_chr between ? and ? and a.hjalririaid_chr=?
 order by a.invno_chr";
                    // The hjalriria placeholder inside the subquery comes first in the text, so
                    // parameter 0 is the hjalriria ID and the range bounds move to positions 1 and
                    // 2.
                    clsHRPTableServiceObj.CreateDatabaseParameter(4, out objDbParam);
                    objDbParam[0].Value = p_strHjalririaID;
                    objDbParam[1].DbType = DbType.String;
                    objDbParam[1].Value = p_strStartInvo;
                    objDbParam[2].DbType = DbType.String;
                    objDbParam[2].Value = p_strEndInvo;
                    objDbParam[3].Value = p_strHjalririaID;
                    // A failure marks the transaction to abort; the reprint query below still
                    // runs.
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strOrgSql.ToString(), out p_dtbResult, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }

                    //重打
                    string strReSql = @"select a.sourceinvono_vchr as invoiceno_vchr
         from t_opr_invoicerepeatprint a
        where a.type_chr = '2'             
          and a.repprninvono_vchr between ? and ? and a.hjalririaid_chr=?";
                    // Registration reprints use type_chr '2', charge-invoice reprints type '1'.
                    objDbParam = null;
                    clsHRPTableServiceObj.CreateDatabaseParameter(3, out objDbParam);
                    objDbParam[0].DbType = DbType.String;
                    objDbParam[0].Value = p_strStartInvo;
                    objDbParam[1].DbType = DbType.String;
                    objDbParam[1].Value = p_strEndInvo;
                    objDbParam[2].Value = p_strHjalririaID;
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strReSql.ToString(), out p_dtbRePrint, objDbParam);
                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx); //错误日志
            }

            // Returns the status of the last query run, or the privilege value when no branch ran.
            return lngRes;
        }
        #endregion

        #region 发票报表
        //绿色通道统计
        [AutoComplete]
        public long m_lngFindGreenChannelDetail(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate,string p_strTypeID, out DataTable dtResult,  string p_strHjalririaID)
        {
            // Lists charges from recipes with greenflag_int 1 inside a date window, one row per
            // operator, doctor, patient card, operation date and category, with the item sums
            // added up. p_strTypeID is not bound into the query.
            long lngRes = 0;

            dtResult = null;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngFindGreenChannelDetail");
            if (lngRes < 0)
            {
                return -1;
            }

                #region SQL

                // Employee table e is joined on the recipe's diagdr_chr and f on the charge's
                // operemp_chr. A patient with two card rows in h therefore yields two rows for
                // each group. Only categories with flag_int 1 are kept, and output is ordered by
                // operation date, then sort code.
                string strSql = @"select f.empno_chr as sfygh,
       e.empno_chr as ysgh,
       h.patientcardid_chr,
       g.lastname_vchr,
       b.operdate_dat,
       i.sortcode_int,
       i.typename_vchr,
       sum(c.itemsum_dec) as tolfee_mny
  From t_opr_outpatientrecipe a,
       t_opr_charge_green     b,
       t_opr_chargeitementry  c,
       t_opr_reciperelation   d,
       t_bse_employee         e,
       t_bse_employee         f,
       t_bse_patient          g,
       t_bse_patientcard      h,
       t_bse_chargeitemextype i
 where a.outpatrecipeid_chr = d.outpatrecipeid_chr
   and d.chargeno_chr = b.chargeno_chr
   and b.chargeno_chr = c.chargeno_chr
   and a.diagdr_chr = e.empid_chr
   and b.operemp_chr = f.empid_chr
   and a.greenflag_int = 1
   and g.patientid_chr = h.patientid_chr
   and a.patientid_chr = g.patientid_chr
   and c.itemcalctypeid_chr = i.typeid_chr
   and i.flag_int = 1
   and b.operdate_dat between to_date(?, 'yyyy-mm-dd HH24:mi:ss') and
          to_date(?, 'yyyy-mm-dd HH24:mi:ss')
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=? and d.hjalririaid_chr=? 
 and e.hjalririaid_chr=? and f.hjalririaid_chr=? and g.hjalririaid_chr=? and h.hjalririaid_chr=? and i.hjalririaid_chr=?
 group by f.empno_chr,
          e.empno_chr,
          h.patientcardid_chr,
          g.lastname_vchr,
          b.operdate_dat,
          i.sortcode_int,
          i.typename_vchr
 order by b.operdate_dat, i.sortcode_int";
       
                #endregion

                try
                {
                    clsHRPTableService clsHRPTableServiceObj = new clsHRPTableService();

                    IDataParameter[] objDbParam = null;
                    // There are eleven parameters: the two widened dates first, then the hjalriria
                    // ID for each of tables a to i in the order they appear.
                    clsHRPTableServiceObj.CreateDatabaseParameter(11, out objDbParam);
                    // The same whole-day widening as the count methods: the window runs from the
                    // start of the begin day to 23:59:59 of the end day.
                    objDbParam[0].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                    objDbParam[1].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                    objDbParam[2].Value = p_strHjalririaID;
                    objDbParam[3].Value = p_strHjalririaID;
                    objDbParam[4].Value = p_strHjalririaID;
                    objDbParam[5].Value = p_strHjalririaID;
                    objDbParam[6].Value = p_strHjalririaID;
                    objDbParam[7].Value = p_strHjalririaID;
                    objDbParam[8].Value = p_strHjalririaID;
                    objDbParam[9].Value = p_strHjalririaID;
                    objDbParam[10].Value = p_strHjalririaID;
                    // The resulting rows come back in dtResult. A negative status marks the
                    // transaction to abort.
                    lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strSql.ToString(), out dtResult, objDbParam);


                    if (lngRes < 0)
                    {
                        ContextUtil.SetAbort();
                    }

                }
                catch (Exception objEx)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(objEx); //错误日志
                }

                // After an exception, dtResult may be null and the status is whatever was reached
                // before it.
                return lngRes;
        }

        //门诊发票统计
        [AutoComplete]
        public long m_lngFindOutPatintSortDetail(IPrincipal p_objPrincipal, string strBeginDate, string strEndDate, out DataTable dtResult, string p_strHjalririaID)
        {
            // Splits outpatient charge fees in a date window across payment kinds for each pay
            // type and charge category. The payment kinds are payment rows of paytype_int 0, 1 or
            // 2, and 3, plus the charge's acctsum_mny share. The result goes to dtResult.
            long lngRes = 0;

            dtResult = null;


            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsStatCollectionsSvc", "m_lngFindOutPatintSortDetail");
            if (lngRes < 0)
            {
                return -1;
            }

            #region sql


            // 现金比例 
            string strAPPendcash = "";

            // The outer query sums the per-line shares and the correction rows from the union
            // below. It groups them by pay type and category, and each column total is rounded to
            // 2 places.
            strAPPendcash += " select t.paytypeid_chr,t.itemcatid_chr, h.typename_vchr, h.sortcode_int,   ";
            strAPPendcash += " sum(round(xj,2)) as xj, sum(round(yhk,2)) as yhk, sum(round(sbick,2)) as sbick, sum(round(jz,2)) as jz ";
            strAPPendcash += " from (";
            strAPPendcash += " select a.chargeno_chr, a.paytypeid_chr, b.itemcatid_chr,";
            // Each detail line's tolfee_mny is multiplied by the fraction of the charge total that
            // one payment kind covered (paid minus refunded over totalsum_mny). The product is
            // rounded to 2 places.
            strAPPendcash += "  round(b.tolfee_mny * ";
            strAPPendcash += "  (select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny";
            strAPPendcash += "  from t_opr_payment c";
            strAPPendcash += "  where c.chargeno_vchr = a.chargeno_chr";
            // These scalar subqueries expect at most one payment row per charge and kind; more
            // would make the query fail. With none, the share is null and the sums ignore it.
            strAPPendcash += "  and c.paytype_int = 0 and c.hjalririaid_chr=? ),2) as xj,";
            strAPPendcash += "  round(b.tolfee_mny *(select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny";
            strAPPendcash += "  from t_opr_payment c where c.chargeno_vchr = a.chargeno_chr and (c.paytype_int =2 or c.paytype_int = 1) and c.hjalririaid_chr=? ),2) as yhk,  ";
            strAPPendcash += "  round(b.tolfee_mny *  (select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny ";
            strAPPendcash += "  from t_opr_payment c  where c.chargeno_vchr = a.chargeno_chr  and (c.paytype_int = 3) and c.hjalririaid_chr=? ),2) as sbick,";
            // The last share uses the charge's own acctsum_mny over its total instead of payment
            // rows.
            strAPPendcash += "  round( b.tolfee_mny * (a.acctsum_mny / a.totalsum_mny),2) as jz ";
            strAPPendcash += "  from t_opr_charge a, t_opr_outpatientrecipesumde b  where a.chargeno_chr = b.chargeno_chr ";
            // Charges with a zero total are left out, which keeps the divisions by totalsum_mny
            // above from dividing by zero.
            strAPPendcash += " and a.totalsum_mny <> 0 and a.hjalririaid_chr=?  and b.hjalririaid_chr=? ";
            strAPPendcash += " and a.recdate_dat between";
            strAPPendcash += "  to_date(?, 'yyyy-mm-dd hh24:mi:ss') and";
            strAPPendcash += "  to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
            // The second branch adds one correction row per charge: the actual amount of each
            // payment kind minus the sum of that charge's rounded line shares. Example: 10.00 paid
            // in cash over lines of 3.333, 3.333 and 3.334 gives shares of 3.33 each, 9.99 in all,
            // so the correction is 0.01.
            strAPPendcash += " union all ";

            strAPPendcash += " select m.chargeno_chr,  m.paytypeid_chr,  m.itemcatid_chr,";
            strAPPendcash += " (select sum(c.paysum_mny - c.refusum_mny) from t_opr_payment c where c.chargeno_vchr = m.chargeno_chr and c.paytype_int = 0 and c.hjalririaid_chr=? ) - m.xj as xj,";
            strAPPendcash += " (select sum(c.paysum_mny - c.refusum_mny) from t_opr_payment c where c.chargeno_vchr = m.chargeno_chr and (c.paytype_int = 2 or c.paytype_int = 1) and c.hjalririaid_chr=? ) - m.yhk as yhk,";
            strAPPendcash += " (select sum(c.paysum_mny - c.refusum_mny)  from t_opr_payment c where c.chargeno_vchr = m.chargeno_chr  and c.paytype_int = 3 and c.hjalririaid_chr=? ) - m.sbick as sbick,";
            strAPPendcash += " (select c.acctsum_mny  from t_opr_charge c  where c.chargeno_chr = m.chargeno_chr and c.hjalririaid_chr=? ) - m.jz as jz";
            // The correction amount is booked to the largest category ID among the charge's detail
            // lines. This keeps each charge's category totals adding up to what was actually paid.
            strAPPendcash += " from (select a.chargeno_chr, a.paytypeid_chr, (select max(c.itemcatid_chr)  from t_opr_outpatientrecipesumde c  where c.chargeno_chr = a.chargeno_chr and c.hjalririaid_chr=? ) as itemcatid_chr,";
            strAPPendcash += " sum(round(b.tolfee_mny * (select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny  from t_opr_payment c  where c.chargeno_vchr = a.chargeno_chr and c.paytype_int = 0 and c.hjalririaid_chr=? ),2)) as xj,";
            strAPPendcash += "  sum(round(b.tolfee_mny * (select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny  from t_opr_payment c  where c.chargeno_vchr = a.chargeno_chr and (c.paytype_int = 2 or c.paytype_int = 1) and c.hjalririaid_chr=? ),2)) as yhk, ";
            strAPPendcash += "  sum( round(b.tolfee_mny *  (select (c.paysum_mny - c.refusum_mny) / a.totalsum_mny  from t_opr_payment c  where c.chargeno_vchr = a.chargeno_chr and (c.paytype_int = 3) and c.hjalririaid_chr=? ),2)) as sbick,  ";
            strAPPendcash += "  sum(round(b.tolfee_mny * (a.acctsum_mny / a.totalsum_mny), 2)) as jz ";
            strAPPendcash += " from t_opr_charge a, t_opr_outpatientrecipesumde b where a.chargeno_chr = b.chargeno_chr ";
            strAPPendcash += " and a.totalsum_mny <> 0 and a.hjalririaid_chr=? and b.hjalririaid_chr=?  ";
            // This branch repeats the date window so that it corrects exactly the charges counted
            // in the first branch.
            strAPPendcash += " and a.recdate_dat between to_date(?, 'yyyy-mm-dd HH24:mi:ss') and to_date(?, 'yyyy-mm-dd HH24:mi:ss') ";
            strAPPendcash += " group by a.chargeno_chr, a.paytypeid_chr) m ) t, t_bse_chargeitemextype h ";
            
            // Rows whose category lacks a flag_int 1 type row drop out here, correction rows
            // included.
            strAPPendcash += "where t.itemcatid_chr = h.typeid_chr and h.flag_int = 1 and h.hjalririaid_chr=? ";
            strAPPendcash += "group by t.paytypeid_chr, t.itemcatid_chr,h.typename_vchr, h.sortcode_int";
            

            #endregion

            try
            {
                clsHRPTableService clsHRPTableServiceObj = new clsHRPTableService();

                IDataParameter[] objDbParam = null;
                // Twenty parameters are bound by position in text order. 0 to 2 are the first
                // three payment subqueries and 3 to 4 are tables a and b; 5 to 6 are the dates. 7
                // to 11 are the correction subqueries, 12 to 14 the payment subqueries inside the
                // sums and 15 to 16 tables a and b again; 17 to 18 are the dates, and 19 is table
                // h. Only 5, 6, 17 and 18 hold something other than the hjalriria ID.
                clsHRPTableServiceObj.CreateDatabaseParameter(20, out objDbParam);
                objDbParam[0].Value = p_strHjalririaID;
                objDbParam[1].Value = p_strHjalririaID;
                objDbParam[2].Value = p_strHjalririaID;
                objDbParam[3].Value = p_strHjalririaID;
                objDbParam[4].Value = p_strHjalririaID;
                // Both date windows are widened to whole days: the start of the begin day to
                // 23:59:59 of the end day.
                objDbParam[5].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objDbParam[6].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");

                objDbParam[7].Value = p_strHjalririaID;
                objDbParam[8].Value = p_strHjalririaID;
                objDbParam[9].Value = p_strHjalririaID;
                objDbParam[10].Value = p_strHjalririaID;
                objDbParam[11].Value = p_strHjalririaID;
                objDbParam[12].Value = p_strHjalririaID;

                objDbParam[13].Value = p_strHjalririaID;
                objDbParam[14].Value = p_strHjalririaID;
                objDbParam[15].Value = p_strHjalririaID;
                objDbParam[16].Value = p_strHjalririaID;
                objDbParam[17].Value = DateTime.Parse(strBeginDate).ToString("yyyy-MM-dd 00:00:00");
                objDbParam[18].Value = DateTime.Parse(strEndDate).ToString("yyyy-MM-dd 23:59:59");
                
                objDbParam[19].Value = p_strHjalririaID;

                // The rows come back in dtResult; a negative status marks the transaction to
                // abort.
                lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strAPPendcash.ToString(), out dtResult, objDbParam);

                if (lngRes < 0)
                {
                    ContextUtil.SetAbort();
                }


            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx); //错误日志
            }


            // On an exception the error is logged, and the status from before the query is
            // returned with dtResult possibly still null.
            return lngRes;
        }



        #endregion

    }
    #endregion 
}
