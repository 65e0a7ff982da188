/*
 * Reads registration, insurance and prescription data from the hospital database for outpatient
 * invoice printing, all inside one COM+ pooled service class. Each method creates its own
 * clsHRPTableService and binds positional ? parameters in the order the SQL lists them. It then
 * runs the query through lngGetDataTableWithParameters and disposes the service in a finally
 * block. No state is shared between calls, so the methods can be called in any order. Results come
 * back through out or ref parameters, with a long or bool return value. Errors are logged with
 * clsLogText and not rethrown, and every query is limited to the one hjalriria id the caller
 * passes in.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;


namespace jalmeDor.Opd.Print.Invoice.Svc
{
    /// <summary>
    /// Enterprise Services attributes. Supported lets the methods join a caller's COM+ transaction
    /// when there is one and run without one otherwise. ObjectPooling lets COM+ reuse instances.
    /// The class declares no fields, so a pooled instance carries nothing from one call to the
    /// next.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsSvc_RegisterInvoicePrinter : clsMiddleTierBase
    {
        /// <summary>
        /// Looks up planperiod_chr for one registration and returns it trimmed through
        /// p_strDatePeriod. The output stays empty when the query finds no row, throws, or the
        /// value cannot be read. The return value is the query helper's code, or -1 when an
        /// exception is thrown before the query returns. Only values above zero are treated as
        /// success in this class.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegDatePeriodByRegId(string p_strRegisterId, string p_strHjalririaID, out string p_strDatePeriod)
        {
            // The out value is set first so the caller always gets a defined string, even when the
            // try block throws before reaching the query.
            p_strDatePeriod = string.Empty;
            long lngRes = -1;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams = null;
            string strSQL = string.Empty;
            try
            {
                // The hjalriria id placeholder comes before the register id, which fixes the order
                // in which objParams is filled below.
                strSQL = @"select t.planperiod_chr from t_opr_patientregister t where  t.hjalririaid_chr = ? and"
                       + @" t.registerid_chr = ?";

                // The count passed here must equal the number of ? placeholders in strSQL, because
                // values are matched to them by position.
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strRegisterId;

                DataTable dt = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                // The row count check keeps Rows[0] from throwing when no registration matches. If
                // several rows match, only the first is read.
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    try
                    {
                        // A database null turns into an empty string through ToString, so the
                        // inner catch only matters for failures such as a missing column name.
                        p_strDatePeriod = dt.Rows[0]["planperiod_chr"].ToString().Trim();
                    }
                    catch { p_strDatePeriod = string.Empty; }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, so the method returns normally and
                // AutoComplete votes to commit. The caller sees the failure only through lngRes
                // and the empty output.
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);
               
            }
            finally
            {
                // objHRPSvc is created before the try block, so it is never null here and is
                // disposed on every path.
                objHRPSvc.Dispose();
                objHRPSvc = null;
               
            }
            return lngRes;
        }

        /// <summary>
        /// 得到病人预约方式
        /// </summary>
        /// <param name="p_strRegisterId">挂号ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_strRegPayTypeId">预约方式</param>
        [AutoComplete]
        public long m_lngGetRegPayTypeId(string p_strRegisterId, string p_strHjalririaID, out string p_strRegPayTypeId)
        {
            // Same shape as the plan period lookup, but it reads paytypeid_chr instead.
            // p_strRegPayTypeId stays empty unless a row is found, and the query helper's code is
            // returned, or -1 if an exception comes first.
            p_strRegPayTypeId = string.Empty;
            long lngRes = -1;
            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;
            string strSQL = string.Empty;
            try
            {
                objHRPSvc = new clsHRPTableService();
                strSQL = @"select t.paytypeid_chr from t_opr_patientregister t"
                       + @" where t.hjalririaid_chr = ?"
                       + @"and t.registerid_chr = ? ";

                // Index 0 binds the hjalriria id and index 1 the register id, matching the
                // placeholder order in strSQL.
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strRegisterId;

                DataTable dt = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    try
                    {
                        p_strRegPayTypeId = dt.Rows[0]["paytypeid_chr"].ToString().Trim();
                    }
                    catch { p_strRegPayTypeId = string.Empty; }
                }
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);

            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;

            }
            return lngRes;
        }

        /// <summary>
        /// 得到医保个人账号
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegYbAcct(string p_strRegisterId, string p_strHjalririaID, out decimal p_decAcct)
        {
            // Reads the pay type and invoice number of a registration. It then picks one of three
            // pairs of insurance charge and register tables, checking which system parameter
            // value, 0036, 0038 or 4036, contains the pay type id. The account amount comes back
            // through p_decAcct. The amount stays 0 when no branch matches, when the second query
            // finds no row, or when the value does not parse.
            p_decAcct = 0;
            long lngRes = -1;
            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objParams = null;
            string strSQL = string.Empty;
            try
            {
                objHRPSvc = new clsHRPTableService();
                // Only the first matching registration row is used below.
                strSQL = @"select t.paytypeid_chr, t.invno_chr from t_opr_patientregister t where t.hjalririaid_chr = ?"
                       + @"and t.registerid_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strRegisterId;

                DataTable dt = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    // Both values are trimmed, so surrounding spaces take no part in the Contains
                    // test or in the invoice number filter of the second query.
                    string strPayTypeId = dt.Rows[0]["paytypeid_chr"].ToString().Trim();
                    string strInvoiceNo = dt.Rows[0]["invno_chr"].ToString().Trim();
                    // Contains is a substring test on the parameter's text, and the branches are
                    // tried in order. The first parameter whose value includes the pay type id
                    // wins, and a later parameter is fetched only when the earlier ones did not
                    // match.
                    if (objHRPSvc.m_strGetSysParaValue(p_strHjalririaID, "0036").Contains(strPayTypeId))//上银联网
                    {
                        // acct is zje minus xjzf for the charge row with the given invoice number,
                        // joined on djjylsh = jylsh to its register row and limited by the two
                        // status filters. For example, zje 120 and xjzf 45 give acct 75. If
                        // several rows match, only the first is read.
                        strSQL = @"select t.zje - t.xjzf as acct
  from t_ins_szxnhybmzcharge t, t_ins_szxnhybmzregiste a
 where t.djjylsh = a.jylsh
   and t.pstauts_int = 1
   and a.pstauts_int = 2
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and t.invoiceno_vchr = ?";
                        // A new three-item array replaces the two-item one. The hjalriria id is
                        // bound twice because both joined tables are filtered by it.
                        objHRPSvc.CreateDatabaseParameter(3, out objParams);
                        objParams[0].Value = p_strHjalririaID;
                        objParams[1].Value = p_strHjalririaID;
                        objParams[2].Value = strInvoiceNo;
                        dt = null;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                        // lngRes is overwritten by this second query, but the row check tests only
                        // the table. A non-empty table is read whatever code came back.
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // TryParse leaves p_decAcct at 0 when the text does not parse, for
                            // example when acct is null.
                            decimal.TryParse(dt.Rows[0]["acct"].ToString().Trim(), out p_decAcct);
                        }
                    }
                    else if (objHRPSvc.m_strGetSysParaValue(p_strHjalririaID, "0038").Contains(strPayTypeId))//上医保
                    {
                        // Same query shape as the first branch but on another pair of charge and
                        // register tables. The placeholder order is unchanged: the hjalriria id
                        // twice, then the invoice number.
                        strSQL = @"select t.zje - t.xjzf as acct
  from t_ins_sybmzcharge t, t_ins_sybmzregiste a
 where t.djjylsh = a.jylsh
   and t.pstauts_int = 1
   and a.pstauts_int = 2
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and t.invoiceno_vchr = ?";
                        objHRPSvc.CreateDatabaseParameter(3, out objParams);
                        objParams[0].Value = p_strHjalririaID;
                        objParams[1].Value = p_strHjalririaID;
                        objParams[2].Value = strInvoiceNo;
                        dt = null;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            decimal.TryParse(dt.Rows[0]["acct"].ToString().Trim(), out p_decAcct);
                        }
                    }
                    else if (objHRPSvc.m_strGetSysParaValue(p_strHjalririaID, "4036").Contains(strPayTypeId))//上金保
                    {
                        // Third table pair, again with the same columns, status filters and
                        // placeholder order. The parameter array is rebuilt with three items each
                        // time.
                        strSQL = @"select t.zje - t.xjzf as acct
  from t_ins_newszsybmzcharge t, t_ins_newszsybregister a
 where t.djjylsh = a.jylsh
   and t.pstauts_int = 1
   and a.pstauts_int = 2
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and t.invoiceno_vchr = ?";
                        objHRPSvc.CreateDatabaseParameter(3, out objParams);
                        objParams[0].Value = p_strHjalririaID;
                        objParams[1].Value = p_strHjalririaID;
                        objParams[2].Value = strInvoiceNo;
                        dt = null;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            decimal.TryParse(dt.Rows[0]["acct"].ToString().Trim(), out p_decAcct);
                        }
                    }
                    
                }
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);

            }
            finally
            {
                // The null check matters here because objHRPSvc is created inside the try block,
                // so it is still null if its constructor throws.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }

            }
            // When no branch matched, this is the registration query's code. Otherwise it is the
            // code of the insurance query that ran.
            return lngRes;
        }

        /// <summary>
        /// Returns true when the registration has at least one detail row with paytype_int = 1. It
        /// returns false when there is no such row or the query throws. The query helper's code is
        /// not checked, so only the contents of the table decide.
        /// </summary>
        public bool m_blnIsPayByReserve(string p_strRegisterId, string p_strHjalririaID)
        {
            bool blnRes = false;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            IDataParameter[] objParams = null;
            string strSQL = string.Empty;
            try
            {
                // select 1 only tests whether a row exists, and the selected value is never read.
                strSQL = @"select 1
  from t_opr_patientregdetail t
 where t.registerid_chr = ?
   and t.hjalririaid_chr = ?
   and t.paytype_int = 1";

                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                // Placeholders bind by position, not by name. The SQL here lists register id
                // before hjalriria id, so index 1 gets the hjalriria and index 0 gets the register,
                // the reverse of the other methods in this class.
                objParams[1].Value = p_strHjalririaID;
                objParams[0].Value = p_strRegisterId;

                DataTable dt = null;
                objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                // Any number of matching rows gives true. Only the true path disposes the table.
                if (dt != null && dt.Rows.Count > 0)
                {
                    blnRes = true;
                    dt.Dispose();
                    dt = null;
                }
            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);

            }
            finally
            {
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }

            }
            return blnRes;
         
        }

        /// <summary>
        /// 根据账单号查出对应处方项目
        /// </summary>
        /// <param name="ChargeNO">门诊账单号</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtRecipeSumde">返回处方信息的DataTable</param>
        [AutoComplete]
        public long m_lngGetRecipeOrderdicByChargeNO(string ChargeNO, string p_strHjalririaID, ref DataTable dtRecipeSumde)
        {
            // Returns the line items of one outpatient charge, sorted by billrowno_int. Recipe
            // item lines come from the recipe item table, and order dictionary lines are appended
            // with union all. lngRes starts at 0 and keeps that value if an exception is thrown
            // before the query returns.
            long lngRes = 0;
            // The parameter is ref but is cleared here, so any table the caller passes in is
            // dropped and replaced by the query's result.
            dtRecipeSumde = null;
            string strSQL = string.Empty;
            // The first branch keeps recipe types 0001, 0002 and 0006. The second keeps
            // tableindex_int 3, 4 and 5 and pads it with lpad to four characters, so 3 becomes
            // 0003 and both branches report recipetype_int in the same form. The (+) on the
            // department join and on its hjalriria filter keeps items whose diagnosing department
            // has no row; deptname is then null. Charge items with deleted_int other than 0 are
            // excluded.
            strSQL = @"select ta.itemcode_vchr, ta.itemopcode_chr, ta.name, ta.itemname, ta.dec,
         ta.count, ta.recipetype_int, ta.price, ta.pdcarea_vchr, ta.unit,
         ta.billrowno_int, ta.deptname
    from (select d.itemcode_vchr, d.itemopcode_chr, d.itemname_vchr name,
                 '' as itemname, d.itemspec_vchr dec, e.qty_dec count,
                 trim (e.recipetype_int) as recipetype_int, e.price_mny price,
                 d.pdcarea_vchr, e.unitid_chr unit, e.billrowno_int,
                 f.deptname_vchr deptname
            from t_opr_charge a,
                 t_opr_reciperelation b,
                 t_opr_outpatientrecipe c,
                 t_bse_chargeitem d,
                 t_opr_oprecipeitemde e,
                 t_bse_deptdesc f
           where a.chargeno_chr = b.chargeno_chr
             and c.outpatrecipeid_chr = b.outpatrecipeid_chr
             and c.outpatrecipeid_chr = e.outpatrecipeid_chr
             and c.diagdept_chr = f.deptid_chr(+)
             and d.itemid_chr = e.itemid_chr
             and a.hjalririaid_chr = ? and d.deleted_int  = 0
             and b.hjalririaid_chr = ?
             and c.hjalririaid_chr = ?
             and d.hjalririaid_chr = ?
             and e.hjalririaid_chr = ?
             and f.hjalririaid_chr(+) = ?
             and a.chargeno_chr = ?
             and (e.recipetype_int = 0001 or e.recipetype_int = 0002 or
               e.recipetype_int = 0006)
          union all
          select t.itemcode_vchr as itemcode_vchr, '' as itemopcode_chr,
                 g.orderdicname_vchr as name, g.orderdicname_vchr as itemname,
                 g.spec_vchr as dec, g.qty_dec as count,
                 lpad (g.tableindex_int, 4, '0') as recipetype_int,
                 g.pricemny_dec as price, '' as pdcarea_vchr, t.itemunit_chr as unit,
                 g.billrowno_int, g.execdeptname_vchr as deptname
            from t_opr_charge a,
                 t_opr_reciperelation b,
                 t_opr_outpatient_orderdic g,
                 t_bse_bih_orderdic k,
                 t_bse_chargeitem t
           where a.chargeno_chr = b.chargeno_chr
             and b.outpatrecipeid_chr = g.outpatrecipeid_chr
             and g.orderdicid_chr = k.orderdicid_chr and t.deleted_int  = 0 and k.deleted_int = 0
             and k.itemid_chr = t.itemid_chr(+)
             and (g.tableindex_int = 3 or g.tableindex_int = 4 or
               g.tableindex_int = 5)
             and a.hjalririaid_chr = ?
             and b.hjalririaid_chr = ?
             and g.hjalririaid_chr = ?
             and k.hjalririaid_chr = ?
             and t.hjalririaid_chr = ?
             and a.chargeno_chr = ?) ta
order by ta.billrowno_int";

            IDataParameter[] objParams;            

            // Created outside the try block, so the finally block can call Dispose without a null
            // check.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                // The order must match the placeholders: six hjalriria ids for the first branch,
                // then the charge number, then five hjalriria ids for the second branch, then the
                // charge number again. Adding a filter means shifting every later index.
                objHRPSvc.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = ChargeNO;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_strHjalririaID;
                objParams[11].Value = p_strHjalririaID;
                objParams[12].Value = ChargeNO;
                // The table comes straight from the query with no further processing. When the
                // charge has no matching items it has no rows.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtRecipeSumde, objParams);
            }
            catch (Exception objEx)
            {
                // Logged and swallowed like the other methods, so the caller must check lngRes and
                // the table rather than expect an exception.
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);


            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;




        }

        /// <summary>
        /// Same item lookup by charge number as m_lngGetRecipeOrderdicByChargeNO, with two
        /// differences in the SQL. Both branches keep only charges with type_int = 1, and each row
        /// also carries mediitemtype_int from the charge item table.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeOrderdicByCharge(string ChargeNO, string p_strHjalririaID, ref DataTable dtRecipeSumde)
        {
            long lngRes = 0;
            dtRecipeSumde = null;
            string strSQL = string.Empty;
            // mediitemtype_int sits in the fourth position in both branches because union all
            // lines up columns by position, not by name.
            strSQL = @"select ta.itemcode_vchr, ta.itemopcode_chr, ta.name, ta.mediitemtype_int, ta.itemname, ta.dec,
         ta.count, ta.recipetype_int, ta.price, ta.pdcarea_vchr, ta.unit,
         ta.billrowno_int, ta.deptname
    from (select d.itemcode_vchr, d.itemopcode_chr, d.itemname_vchr name, d.mediitemtype_int,
                 '' as itemname, d.itemspec_vchr dec, e.qty_dec count,
                 trim (e.recipetype_int) as recipetype_int, e.price_mny price,
                 d.pdcarea_vchr, e.unitid_chr unit, e.billrowno_int,
                 f.deptname_vchr deptname
            from t_opr_charge a,
                 t_opr_reciperelation b,
                 t_opr_outpatientrecipe c,
                 t_bse_chargeitem d,
                 t_opr_oprecipeitemde e,
                 t_bse_deptdesc f
           where a.chargeno_chr = b.chargeno_chr
             and c.outpatrecipeid_chr = b.outpatrecipeid_chr
             and c.outpatrecipeid_chr = e.outpatrecipeid_chr
             and c.diagdept_chr = f.deptid_chr(+)
             and d.itemid_chr = e.itemid_chr and d.deleted_int  = 0
             and a.type_int = 1
             and a.hjalririaid_chr = ?
             and b.hjalririaid_chr = ?
             and c.hjalririaid_chr = ?
             and d.hjalririaid_chr = ?
             and e.hjalririaid_chr = ?
             and f.hjalririaid_chr = ?
             and a.chargeno_chr = ?
             and (e.recipetype_int = 0001 or e.recipetype_int = 0002 or
               e.recipetype_int = 0006)
          union all
          select t.itemcode_vchr as itemcode_vchr, '' as itemopcode_chr,
                 g.orderdicname_vchr as name, t.mediitemtype_int, g.orderdicname_vchr as itemname,
                 g.spec_vchr as dec, g.qty_dec as count,
                 lpad (g.tableindex_int, 4, '0') as recipetype_int,
                 g.pricemny_dec as price, '' as pdcarea_vchr, t.itemunit_chr as unit,
                 g.billrowno_int, g.execdeptname_vchr as deptname
            from t_opr_charge a,
                 t_opr_reciperelation b,
                 t_opr_outpatient_orderdic g,
                 t_bse_bih_orderdic k,
                 t_bse_chargeitem t
           where a.chargeno_chr = b.chargeno_chr
             and b.outpatrecipeid_chr = g.outpatrecipeid_chr
             and g.orderdicid_chr = k.orderdicid_chr
             and k.itemid_chr = t.itemid_chr(+)
             and (g.tableindex_int = 3 or g.tableindex_int = 4 or
               g.tableindex_int = 5)
             and a.type_int = 1 and t.deleted_int  = 0 and k.deleted_int = 0
             and a.hjalririaid_chr = ?
             and b.hjalririaid_chr = ?
             and g.hjalririaid_chr = ?
             and k.hjalririaid_chr = ?
             and t.hjalririaid_chr = ?
             and a.chargeno_chr = ?) ta
order by ta.billrowno_int";

            IDataParameter[] objParams;

            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                // Same positional order as the by-ChargeNO lookup: six hjalriria ids, charge
                // number, five hjalriria ids, charge number.
                objHRPSvc.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = ChargeNO;
                objParams[7].Value = p_strHjalririaID;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_strHjalririaID;
                objParams[11].Value = p_strHjalririaID;
                objParams[12].Value = ChargeNO;
                // lngRes is the query helper's code, or stays 0 if an exception is thrown first.
                // dtRecipeSumde holds the result table.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtRecipeSumde, objParams);

            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);


            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;





        }

        /// <summary>
        /// Finds the same item lines by invoice number instead of charge number. Each branch joins
        /// t_opr_chargedefinv on chargeno_chr and filters on invoiceno_vchr, so the items of every
        /// charge with that invoice number come back in one table, sorted by billrowno_int. Like
        /// the by-charge variant, it keeps only type_int = 1 charges and returns mediitemtype_int.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecipeOrderdicByInvoiceNO(string InvoiceNO, string p_strHjalririaID, ref DataTable dtRecipeSumde)
        {
            long lngRes = 0;
            dtRecipeSumde = null;
            string strSQL = string.Empty;
            // The invoice table is aliased g in the first branch and c in the second, because g
            // and c already name other tables there. Aliases only apply within their own branch.
            // The output column names come from the first branch.
            strSQL = @"select ta.itemcode_vchr, ta.itemopcode_chr, ta.name, ta.mediitemtype_int, ta.itemname, ta.dec,
         ta.count, ta.recipetype_int, ta.price, ta.pdcarea_vchr, ta.unit,
         ta.billrowno_int, ta.deptname
    from (select d.itemcode_vchr, d.itemopcode_chr, d.itemname_vchr name, d.mediitemtype_int,
                 '' as itemname, d.itemspec_vchr dec, e.qty_dec count,
                 trim (e.recipetype_int) as recipetype_int, e.price_mny price,
                 d.pdcarea_vchr, e.unitid_chr unit, e.billrowno_int,
                 f.deptname_vchr deptname
            from t_opr_charge a,
                 t_opr_reciperelation b,
                 t_opr_outpatientrecipe c,
                 t_bse_chargeitem d,
                 t_opr_oprecipeitemde e,
                 t_bse_deptdesc f,
                 t_opr_chargedefinv g
           where a.chargeno_chr = b.chargeno_chr
             and c.outpatrecipeid_chr = b.outpatrecipeid_chr
             and c.outpatrecipeid_chr = e.outpatrecipeid_chr
             and c.diagdept_chr = f.deptid_chr(+)
             and d.itemid_chr = e.itemid_chr
             and a.type_int = 1 and d.deleted_int  = 0
             and a.chargeno_chr = g.chargeno_chr
             and a.hjalririaid_chr = ?
             and b.hjalririaid_chr = ?
             and c.hjalririaid_chr = ?
             and d.hjalririaid_chr = ?
             and e.hjalririaid_chr = ?
             and f.hjalririaid_chr = ?
             and g.hjalririaid_chr = ?
             and g.invoiceno_vchr = ?
             and (e.recipetype_int = 0001 or e.recipetype_int = 0002 or
               e.recipetype_int = 0006)
          union all
          select t.itemcode_vchr as itemcode_vchr, '' as itemopcode_chr,
                 g.orderdicname_vchr as name, t.mediitemtype_int, g.orderdicname_vchr as itemname,
                 g.spec_vchr as dec, g.qty_dec as count,
                 lpad (g.tableindex_int, 4, '0') as recipetype_int,
                 g.pricemny_dec as price, '' as pdcarea_vchr, t.itemunit_chr as unit,
                 g.billrowno_int, g.execdeptname_vchr as deptname
            from t_opr_charge a,
                 t_opr_reciperelation b,
                 t_opr_chargedefinv c,
                 t_opr_outpatient_orderdic g,
                 t_bse_bih_orderdic k,
                 t_bse_chargeitem t
           where a.chargeno_chr = b.chargeno_chr
             and b.outpatrecipeid_chr = g.outpatrecipeid_chr
             and g.orderdicid_chr = k.orderdicid_chr
             and k.itemid_chr = t.itemid_chr(+) and t.deleted_int  = 0 and k.deleted_int = 0
             and (g.tableindex_int = 3 or g.tableindex_int = 4 or
               g.tableindex_int = 5)
             and a.type_int = 1
             and a.chargeno_chr = c.chargeno_chr
             and a.hjalririaid_chr = ?
             and b.hjalririaid_chr = ?
             and g.hjalririaid_chr = ?
             and k.hjalririaid_chr = ?
             and t.hjalririaid_chr = ?
             and c.hjalririaid_chr = ?
             and c.invoiceno_vchr = ?) ta
order by ta.billrowno_int";





            IDataParameter[] objParams;

            clsHRPTableService objHRPSvc = new clsHRPTableService();

            try
            {
                // Fifteen placeholders in SQL order: seven hjalriria ids, invoice number, six
                // hjalriria ids, invoice number.
                objHRPSvc.CreateDatabaseParameter(15, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = p_strHjalririaID;
                objParams[7].Value = InvoiceNO;
                objParams[8].Value = p_strHjalririaID;
                objParams[9].Value = p_strHjalririaID;
                objParams[10].Value = p_strHjalririaID;
                objParams[11].Value = p_strHjalririaID;
                objParams[12].Value = p_strHjalririaID;
                objParams[13].Value = p_strHjalririaID;
                objParams[14].Value = InvoiceNO;
                // The result table and code are passed back as they are. An invoice number with no
                // linked charges gives a table with no rows.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtRecipeSumde, objParams);

            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);


            }
            finally
            {
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            return lngRes;





        }

       
        /// <summary>
        /// 得到所有预约方式记录集
        /// </summary>
        /// <param name="p_dtResult">预约方式记录集</param>
        /// <param name="p_strHosptialId">医院ID</param>
        [AutoComplete(true)]
        public long m_lngGetPayType(out DataTable p_dtResult,string p_strHosptialId)
        {

            // Lists the active pay types, those with status_int = 1, for one hjalriria id as a
            // two-column table. lngRes stays 0 if an exception is thrown first.
            long lngRes = 0;
            p_dtResult = null;
            // substr with instr drops everything up to and including the first dot, so 01.Clinic
            // becomes Clinic. When there is no dot, instr returns 0, substr starts at position 1
            // and the whole text is kept.
            string strSQL = "select t.paytypeid_vchr,substr(t.paytype_vchr,instr(t.paytype_vchr,'.')+1) paytype_vchr from t_bse_paytype t\r\n" +
                "                                where t.status_int=1 and t.hjalririaid_vchr=?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();



            try
            {
                IDataParameter[] objParams;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHosptialId;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtResult, objParams);


            }
            catch (Exception objEx)
            {
                new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);


            }
            finally
            {
                // The null check only matters if the constructor had thrown, and that happens
                // before the try block, so objHRPSvc is always set here.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                strSQL = null;
            }
            return lngRes;


        }

        #region 优化票据打印(临时方式)

        /// <summary>
        /// Returns the waiting list sort_int and the patient's insuranceid_vchr for one
        /// registration. The return value is the query helper's code, or 0 if an exception is
        /// thrown before it returns.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngGetPatientYBAndSortByRegister(string strRegisterID, out DataTable p_dtResult,string p_strHosptialId)
        {
            long lngRes = 0;
            p_dtResult = null;
            // Returns the queue position sort_int and the patient's insuranceid_vchr. The joins
            // are inner joins, so a registration with no waiting list row returns an empty table.
            // Each of the three tables is filtered by the same hjalriria id.
            string strSQL = "select  t.sort_int,t3.insuranceid_vchr from t_opr_waitdiaglist t,t_opr_patientregister t2,t_bse_patient t3\r\n" +
                "where t2.registerid_chr = t.registerid_chr\r\n" +
                "and t2.patientid_chr = t3.patientid_chr\r\n" +
                "and t3.hjalririaid_chr = t2.hjalririaid_chr\r\n" +
                "and t2.hjalririaid_chr = t.hjalririaid_chr\r\n" +
                " and t.registerid_chr = ?\r\n" +
                "and t.hjalririaid_chr = ?\r\n" +
                "and t2.hjalririaid_chr = ?\r\n" +
                "and t3.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvc = new clsHRPTableService();

           
                try
                {
                    IDataParameter[] objParams;
                    objHRPSvc.CreateDatabaseParameter(4, out objParams);
                    // Register id first, then the hjalriria id for t, t2 and t3, following the
                    // placeholder order.
                    objParams[0].Value = strRegisterID;
                    objParams[1].Value = p_strHosptialId;
                    objParams[2].Value = p_strHosptialId;
                    objParams[3].Value = p_strHosptialId;
                    // If a registration has several waiting list rows, each becomes a result row.
                    // The whole table is returned, and choosing a row is left to the caller.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtResult, objParams);


                }
                catch (Exception objEx)
                {
                    new jalmeDor.Pub.Utility.clsLogText().LogError(objEx);

                  
                }
                finally
                {
                    if (objHRPSvc != null)
                    {
                        objHRPSvc.Dispose();
                        objHRPSvc = null;
                    }
                    strSQL = null;
                }
                // Returned after the finally block has disposed the service, so the caller
                // receives only the table and the code.
                return lngRes;

           

        }

        #endregion

    }
}
