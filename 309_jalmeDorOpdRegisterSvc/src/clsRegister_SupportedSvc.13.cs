/*
 * Read-only queries for a register service. They cover cashier settlement statistics, counts of
 * how many register rows use a given column value, and settlement history lists. Every public
 * method first calls m_lngCheckCallPrivilege and returns -1 if the result is negative. Each query
 * then gets its own clsHRPTableService, binds its positional ? parameters in the order they appear
 * in the SQL text, and disposes the service in a finally block. Exceptions are logged through
 * clsLogText and not rethrown. No fields are shared, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Text.RegularExpressions;

using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Svc
{
	public partial class clsRegister_SupportedSvc : clsMiddleTierBase
	{
		/// <summary>
		/// Fills four summary/detail table pairs for one settlement, picked by CheckDate and
		/// checkMan, plus a list of charge item types. Pair 1 covers payments with paytype_int = 0.
		/// Pair 2 joins payments with paytype_int = 1 to pay types with internalflag_int = 2. Pair
		/// 3 covers pay types with internalflag_int = 1, and pair 4 covers internalflag_int above
		/// 2. The nine queries run one after another and do not depend on each other. A query that
		/// throws is logged, and the method goes on to the next one.
		/// </summary>
		[AutoComplete]
		public long m_lngGetDataAllOfStat(IPrincipal p_objPrincipal,
			String CheckDate, String checkMan, String p_strHjalririaID,
			out System.Data.DataTable dt1, out System.Data.DataTable dtDe1,
			out System.Data.DataTable dt2, out System.Data.DataTable dtDe2,
			out System.Data.DataTable dt3, out System.Data.DataTable dtDe3,
			out System.Data.DataTable dt4, out System.Data.DataTable dtDe4,
			out System.Data.DataTable dtType )
		{
			// Out parameters must be assigned before any return, including the early -1 return
			// when privilege is denied. Callers therefore always get null rather than unassigned
			// tables.
			dt1 = null;
			dtDe1 = null;
			dt2 = null;
			dtDe2 = null;
			dt3 = null;
			dtDe3 = null;
			dt4 = null;
			dtDe4 = null;
			dtType = null;
			long lngRes = 0;
			// The privilege is checked under the m_lngGetDataAllOfStat method name. A negative
			// result means the call is refused.
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,
				"com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc",
				"m_lngGetDataAllOfStat");
			if (lngRes < 0)
				return -1;

			// Appended at the end of the summary queries, so its two placeholders always come
			// after the hjalriria IDs. CheckDate must be text in 'yyyy-mm-dd hh24:mi:ss' form, and
			// it must match balance_dat to the second.
			string strWhere =
				@"  and a.balance_dat=to_date(?,'yyyy-mm-dd hh24:mi:ss') and a.balanceemp_chr=?" ;

			// Pair 1 summary. It takes the earliest and latest record date and the total of
			// sbsum_mny over settled invoices (balanceflag_int = 1). The join runs from invoice to
			// chargedefinv to charge to payment. An aggregate with no GROUP BY returns exactly one
			// row even when nothing matches, with all three columns null in that case.
			string strSql = @" select min (a.recorddate_dat) as minrecorddate_dat,
                                     max (a.recorddate_dat) as maxrecorddate_dat,
                                     sum (a.sbsum_mny) as totalmoney
                                    from t_opr_outpatientrecipeinv a,
                                         t_opr_chargedefinv b,
                                         t_opr_charge c,
                                         t_opr_payment d
                                   where a.invoiceno_vchr = b.invoiceno_vchr
                                     and b.chargeno_chr = c.chargeno_chr
                                     and c.chargeno_chr = d.chargeno_vchr
                                     and a.balanceflag_int = 1
                                     and a.hjalririaid_chr = ?
                                     and b.hjalririaid_chr = ?
                                     and c.hjalririaid_chr = ?
                                     and d.hjalririaid_chr = ?
                                     and d.paytype_int = 0" + strWhere;
			// The same array variable is reused for every query. CreateDatabaseParameter replaces
			// it each time with a fresh array of the requested size.
			IDataParameter[] objParams = null;
			// A new service object is created for each query and released in its finally block, so
			// one failed query does not leave a connection open for the next.
			clsHRPTableService t = new clsHRPTableService();
			try
			{
				// Six placeholders in text order: four hjalriria IDs, then CheckDate and checkMan
				// from strWhere.
				t.CreateDatabaseParameter(6, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = p_strHjalririaID;
				objParams[4].Value = CheckDate;
				objParams[5].Value = checkMan;
				// lngRes is overwritten by every query. Only the outcome of the last query that
				// completes reaches the caller.
				lngRes = t.lngGetDataTableWithParameters(strSql, ref dt1, objParams);
			}
			catch(Exception err)
			{
				// The exception is logged and swallowed, so the remaining queries still run. dt1
				// may stay null, and the caller must check it.
				string strTmp = err.Message;
				clsLogText logTemp = new clsLogText();
				bool bl = logTemp.LogError(err);
			}
			finally
			{
				// Dispose runs whether the query succeeded or threw. t is then reassigned for the
				// next query.
				t.Dispose();
				t = null;
			}

			// Pair 1 detail. It reads charges (recflag_int = 1) rather than invoices, so it
			// matches on the charge's own recdate_dat and recemp_chr instead of appending
			// strWhere. The date and cashier placeholders are still the last two. chargeno_chr is
			// aliased as invoiceno_vchr so the rows share a column name with the other detail
			// tables.
			strSql = @"select b.chargeno_chr as invoiceno_vchr, b.itemcatid_chr, b.tolfee_mny,
                              b.sbsum_mny, c.paytypeid_chr, d.paytype_int
                         from t_opr_charge a,
                              t_opr_outpatientrecipesumde b,
                              t_bse_patientpaytype c,
                              t_opr_payment d
                        where a.recflag_int = 1
                          and a.chargeno_chr = b.chargeno_chr
                          and a.paytypeid_chr = c.paytypeid_chr(+)
                          and b.chargeno_chr = d.chargeno_vchr
                          and d.paytype_int = 0
                            and a.hjalririaid_chr = ?
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                            and d.hjalririaid_chr = ?
                          and a.recdate_dat = to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                          and a.recemp_chr = ?";
			t = new clsHRPTableService();
			try
			{
				// Same layout as the summary query: four hjalriria IDs for aliases a to d, then
				// CheckDate and checkMan at indexes 4 and 5.
				t.CreateDatabaseParameter(6, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = p_strHjalririaID;
				objParams[4].Value = CheckDate;
				objParams[5].Value = checkMan;
				lngRes = t.lngGetDataTableWithParameters(strSql, ref dtDe1, objParams);
			}
			catch(Exception err)
			{
				string strTmp = err.Message;
				clsLogText logTemp = new clsLogText();
				bool bl = logTemp.LogError(err);
			}
			finally
			{
				t.Dispose();
				t = null;
			}
			// Pair 2 summary. UNION ALL merges two branches, and the outer select aggregates
			// across both. The first branch takes settled invoices paid with paytype_int = 1 and
			// sums sbsum_mny. The second takes invoices whose pay type has internalflag_int = 2
			// and sums acctsum_mny instead. For example, branch rows of 30 and 20 plus a
			// second-branch row of 50 give totalmoney 100. Rows are not de-duplicated, so an
			// invoice meeting both conditions counts in both. The empty acctsum_mny1 column only
			// keeps the two branch column lists the same shape.
			strSql = @"select min (recorddate_dat) as minrecorddate_dat,
                              max (recorddate_dat) as maxrecorddate_dat,
                              sum (sbsum_mny1) as totalmoney
                         from (select a.recorddate_dat, '' as acctsum_mny1,
                                      a.sbsum_mny as sbsum_mny1, d.paytype_int
                                 from t_opr_outpatientrecipeinv a,
                                      t_opr_chargedefinv b,
                                      t_opr_charge c,
                                      t_opr_payment d
                                where a.balanceflag_int = 1
                                  and a.invoiceno_vchr = b.invoiceno_vchr
                                  and b.chargeno_chr = c.chargeno_chr
                                  and c.chargeno_chr=d.chargeno_vchr
                                    and a.hjalririaid_chr = ?
                                    and b.hjalririaid_chr = ?
                                    and c.hjalririaid_chr = ?
                                    and d.hjalririaid_chr = ?
                                  and d.paytype_int = 1" + strWhere + @"
                               union all
                               select a.recorddate_dat, '' as acctsum_mny1,
                                      a.acctsum_mny as sbsum_mny1, e.paytype_int
                                 from t_opr_outpatientrecipeinv a,
                                      t_opr_chargedefinv b,
                                      t_opr_charge c,
                                      t_bse_patientpaytype d,
                                      t_opr_payment e
                                where a.invoiceno_vchr = b.invoiceno_vchr
                                  and b.chargeno_chr = c.chargeno_chr
                                  and c.chargeno_chr = e.chargeno_vchr
                                  and a.paytypeid_chr=d.paytypeid_chr(+)
                                    and a.hjalririaid_chr = ?
                                    and b.hjalririaid_chr = ?
                                    and c.hjalririaid_chr = ?
                                    and d.hjalririaid_chr = ?
                                    and e.hjalririaid_chr = ?
                                  and d.internalflag_int = 2" + strWhere + @"
                             )";
			t = new clsHRPTableService();
			try
			{
				// 13 = 6 for the first branch (4 hjalriria IDs, date, cashier) + 7 for the second
				// (5 hjalriria IDs, date, cashier). Values must follow the placeholder order in the
				// text.
				t.CreateDatabaseParameter(13, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = p_strHjalririaID;
				objParams[4].Value = CheckDate;
				objParams[5].Value = checkMan;

				// The second branch starts here: five hjalriria IDs for aliases a to e, then its
				// own copy of the strWhere date and cashier.
				objParams[6].Value = p_strHjalririaID;
				objParams[7].Value = p_strHjalririaID;
				objParams[8].Value = p_strHjalririaID;
				objParams[9].Value = p_strHjalririaID;
				objParams[10].Value = p_strHjalririaID;
				objParams[11].Value = CheckDate;
				objParams[12].Value = checkMan;

				// dt2 always holds a single aggregate row when the query succeeds, built from both
				// branches.
				lngRes = t.lngGetDataTableWithParameters(strSql, ref dt2, objParams);
			}
			catch(Exception err)
			{
				string strTmp = err.Message;
				clsLogText logTemp = new clsLogText();
				bool bl = logTemp.LogError(err);
			}
			finally
			{
				t.Dispose();
				t = null;
			}

			// Pair 2 detail, at line-item level from recipesumde. The first branch returns the
			// item's sbsum_mny for payments with paytype_int = 1. The second returns tolfee_mny
			// minus sbsum_mny for pay types with internalflag_int = 2; for example, a fee of 100
			// with sbsum 30 yields 70. Here invoiceno_vchr is the real invoice number from alias
			// a, not a charge number.
			strSql = @"select invoiceno_vchr, paytype_int, itemcatid_chr, sbsum_mny1 as sbsum_mny,
                              tolfee_mny
                         from (select a.invoiceno_vchr, a.paytype_int, d.itemcatid_chr,
                                      d.sbsum_mny as sbsum_mny1, d.tolfee_mny
                                 from t_opr_outpatientrecipeinv a,
                                      t_opr_chargedefinv b,
                                      t_opr_charge c,
                                      t_opr_outpatientrecipesumde d,
                                      t_opr_payment e
                                where a.balanceflag_int = 1
                                  and a.invoiceno_vchr = b.invoiceno_vchr
                                  and b.chargeno_chr = c.chargeno_chr
                                  and c.chargeno_chr = d.chargeno_chr
                                  and c.chargeno_chr = e.chargeno_vchr
                                  and a.hjalririaid_chr = ?
                                  and b.hjalririaid_chr = ?
                                  and c.hjalririaid_chr = ?
                                  and d.hjalririaid_chr = ?
                                  and e.paytype_int = 1" + strWhere + @"
                               union all
                               select a.invoiceno_vchr, a.paytype_int, d.itemcatid_chr,
                                      (d.tolfee_mny - d.sbsum_mny) as sbsum_mny1, d.tolfee_mny
                                 from t_opr_outpatientrecipeinv a,
                                      t_opr_chargedefinv b,
                                      t_opr_charge c,
                                      t_opr_outpatientrecipesumde d,
                                      t_bse_patientpaytype e
                                where a.balanceflag_int = 1
                                  and a.invoiceno_vchr = b.invoiceno_vchr
                                  and a.paytypeid_chr = e.paytypeid_chr
                                  and b.chargeno_chr = c.chargeno_chr
                                  and b.chargeno_chr = d.chargeno_chr
                                  and a.hjalririaid_chr = ?
                                  and b.hjalririaid_chr = ?
                                  and c.hjalririaid_chr = ?
                                  and d.hjalririaid_chr = ?
                                  and e.hjalririaid_chr = ?
                                  and e.internalflag_int = 2" + strWhere + @"
                             )";
			t = new clsHRPTableService();
			try
			{
				// Indexes 0 to 5 fill the first branch (IDs for a to d, date, cashier). Indexes 6
				// to 12 fill the second branch (IDs for a to e, date, cashier). The order must
				// match the SQL text, because the placeholders are positional.
				t.CreateDatabaseParameter(13, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = p_strHjalririaID;
				objParams[4].Value = CheckDate;
				objParams[5].Value = checkMan;

				objParams[6].Value = p_strHjalririaID;
				objParams[7].Value = p_strHjalririaID;
				objParams[8].Value = p_strHjalririaID;
				objParams[9].Value = p_strHjalririaID;
				objParams[10].Value = p_strHjalririaID;
				objParams[11].Value = CheckDate;
				objParams[12].Value = checkMan;

				lngRes = t.lngGetDataTableWithParameters(strSql, ref dtDe2, objParams);
			}
			catch(Exception err)
			{
				string strTmp = err.Message;
				clsLogText logTemp = new clsLogText();
				bool bl = logTemp.LogError(err);
			}
			finally
			{
				t.Dispose();
				t = null;
			}

			// Pair 3 summary. It sums acctsum_mny over settled invoices whose charge pay type has
			// internalflag_int = 1. The pay type is reached through the charge (c.paytypeid_chr),
			// not through the invoice.
			strSql = @"select min (recorddate_dat) as minrecorddate_dat,
                              max (recorddate_dat) as maxrecorddate_dat,
                              sum (a.acctsum_mny) as totalmoney
                         from t_opr_outpatientrecipeinv a,
                              t_opr_chargedefinv b,
                              t_opr_charge c,
                              t_bse_patientpaytype d
                        where a.balanceflag_int = 1
                          and a.invoiceno_vchr = b.invoiceno_vchr
                          and b.chargeno_chr = c.chargeno_chr
                          and c.paytypeid_chr = d.paytypeid_chr
                          and a.hjalririaid_chr = ?
                          and b.hjalririaid_chr = ?
                          and c.hjalririaid_chr = ?
                          and d.hjalririaid_chr = ?
                          and d.internalflag_int = 1" + strWhere;
			t = new clsHRPTableService();
			try
			{
				// Four IDs for aliases a to d, then the two strWhere values.
				t.CreateDatabaseParameter(6, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = p_strHjalririaID;
				objParams[4].Value = CheckDate;
				objParams[5].Value = checkMan;
				lngRes = t.lngGetDataTableWithParameters(strSql, ref dt3, objParams);
			}
			catch(Exception err)
			{
				string strTmp = err.Message;
				clsLogText logTemp = new clsLogText();
				bool bl = logTemp.LogError(err);
			}
			finally
			{
				t.Dispose();
				t = null;
			}

			// Pair 3 detail. Like pair 1 detail, it is charge-based and keyed on recdate_dat and
			// recemp_chr, and it aliases chargeno_chr as invoiceno_vchr. The amount is tolfee_mny
			// minus sbsum_mny. Rows are kept only when the joined pay type has internalflag_int =
			// 1.
			strSql = @"select a.chargeno_chr as invoiceno_vchr, c.itemcatid_chr,
                              (c.tolfee_mny - c.sbsum_mny) as sbsum_mny, c.tolfee_mny, e.paytype_int
                         from t_opr_charge a,
                              t_opr_chargedefinv b,
                              t_opr_outpatientrecipesumde c,
                              t_bse_patientpaytype d,
                              t_opr_payment e
                        where a.recflag_int = 1
                          and a.paytypeid_chr = d.paytypeid_chr(+)
                          and a.chargeno_chr = b.chargeno_chr
                          and a.chargeno_chr = c.chargeno_chr
                          and a.chargeno_chr = e.chargeno_vchr
                          and d.internalflag_int = 1
                          and a.hjalririaid_chr = ?
                          and b.hjalririaid_chr = ?
                          and c.hjalririaid_chr = ?
                          and d.hjalririaid_chr = ?
                          and e.hjalririaid_chr = ?
                          and a.recdate_dat = to_date (? , 'yyyy-mm-dd hh24:mi:ss')
                          and a.recemp_chr = ?";
			t = new clsHRPTableService();
			try
			{
				// Seven placeholders: five hjalriria IDs for tables a to e, then CheckDate and
				// checkMan.
				t.CreateDatabaseParameter(7, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = p_strHjalririaID;
				objParams[4].Value = p_strHjalririaID;
				objParams[5].Value = CheckDate;
				objParams[6].Value = checkMan;
				lngRes = t.lngGetDataTableWithParameters(strSql, ref dtDe3, objParams);
			}
			catch(Exception err)
			{
				string strTmp = err.Message;
				clsLogText logTemp = new clsLogText();
				bool bl = logTemp.LogError(err);
			}
			finally
			{
				t.Dispose();
				t = null;
			}

			// Pair 4 summary. It is identical to pair 3 except the filter is internalflag_int > 2,
			// so a flag of 3 counts but 2 does not. Flags 1 and 2 are handled by pairs 3 and 2.
			strSql = @"select min (recorddate_dat) as minrecorddate_dat,
                              max (recorddate_dat) as maxrecorddate_dat,
                              sum (a.acctsum_mny) as totalmoney
                         from t_opr_outpatientrecipeinv a,
                              t_opr_chargedefinv b,
                              t_opr_charge c,
                              t_bse_patientpaytype d
                        where a.balanceflag_int = 1
                          and a.invoiceno_vchr = b.invoiceno_vchr
                          and b.chargeno_chr = c.chargeno_chr
                          and c.paytypeid_chr = d.paytypeid_chr
                          and a.hjalririaid_chr = ?
                          and b.hjalririaid_chr = ?
                          and c.hjalririaid_chr = ?
                          and d.hjalririaid_chr = ?
                          and d.internalflag_int > 2" + strWhere;
			t = new clsHRPTableService();
			try
			{
				// Six values in text order: four IDs, then CheckDate and checkMan from strWhere.
				t.CreateDatabaseParameter(6, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = p_strHjalririaID;
				objParams[4].Value = CheckDate;
				objParams[5].Value = checkMan;
				// Any exception from this query is logged below, and dt4 may stay null.
				lngRes = t.lngGetDataTableWithParameters(strSql, ref dt4, objParams);
			}
			catch(Exception err)
			{
				string strTmp = err.Message;
				clsLogText logTemp = new clsLogText();
				bool bl = logTemp.LogError(err);
			}
			finally
			{
				t.Dispose();
				t = null;
			}

			// Pair 4 detail. It mirrors pair 3 detail with internalflag_int > 2 and has the same
			// seven-placeholder layout.
			strSql = @"select a.chargeno_chr as invoiceno_vchr, c.itemcatid_chr,
                              (c.tolfee_mny - c.sbsum_mny) as sbsum_mny, c.tolfee_mny, e.paytype_int
                         from t_opr_charge a,
                              t_opr_chargedefinv b,
                              t_opr_outpatientrecipesumde c,
                              t_bse_patientpaytype d,
                              t_opr_payment e
                        where a.recflag_int = 1
                          and a.paytypeid_chr = d.paytypeid_chr(+)
                          and a.chargeno_chr = b.chargeno_chr
                          and a.chargeno_chr = c.chargeno_chr
                          and a.chargeno_chr = e.chargeno_vchr
                          and d.internalflag_int > 2
                          and a.hjalririaid_chr = ?
                          and b.hjalririaid_chr = ?
                          and c.hjalririaid_chr = ?
                          and d.hjalririaid_chr = ?
                          and e.hjalririaid_chr = ?
                          and a.recdate_dat = to_date (?, 'yyyy-mm-dd hh24:mi:ss')
                          and a.recemp_chr = ?";
			t = new clsHRPTableService();
			try
			{
				// Five IDs for aliases a to e, then the date and cashier that compare against
				// recdate_dat and recemp_chr.
				t.CreateDatabaseParameter(7, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = p_strHjalririaID;
				objParams[4].Value = p_strHjalririaID;
				objParams[5].Value = CheckDate;
				objParams[6].Value = checkMan;
				lngRes = t.lngGetDataTableWithParameters(strSql, ref dtDe4, objParams);
			}
			catch(Exception err)
			{
				string strTmp = err.Message;
				clsLogText logTemp = new clsLogText();
				bool bl = logTemp.LogError(err);
			}
			finally
			{
				t.Dispose();
				t = null;
			}

			// Lists the active charge item types (flag_int = '1') for this hjalriria, sorted by
			// sortcode_int. It is the only query here that takes neither the date nor the cashier.
			strSql = @"select typeid_chr, typename_vchr, flag_int, usercode_chr, sortcode_int,
                              govtopcharge_mny, emrcat_vchr
                        from t_bse_chargeitemextype
                       where hjalririaid_chr = ? and flag_int = '1'
                    order by sortcode_int";
			t = new clsHRPTableService();
			try
			{
				// Cleared before re-creation with a single slot, because this query binds only the
				// hjalriria ID.
				objParams = null;
				t.CreateDatabaseParameter(1, out objParams);
				objParams[0].Value = p_strHjalririaID;
				// Since this is the last query, its result code becomes the method's return value
				// unless it throws. If it throws, the value from the previous completed query is
				// returned.
				lngRes = t.lngGetDataTableWithParameters(strSql, ref dtType, objParams);
			}
			catch(Exception err)
			{
				string strTmp = err.Message;
				clsLogText logTemp = new clsLogText();
				bool bl = logTemp.LogError(err);
			}
			finally
			{
				t.Dispose();
				t = null;
			}

			// A failure in an earlier query is not shown in this value. Callers must inspect each
			// out table.
			return lngRes;
		}

		/// <summary>
		/// Counts rows of t_opr_patientregdetail in this hjalriria where the column named by feild
		/// equals valueid. The privilege is checked under the m_lngQulHistory method name, so the
		/// caller needs that permission. Returns the count, or -1 when refused.
		/// </summary>
		[AutoComplete] 
		public long m_lngGetIsUsing(IPrincipal p_objPrincipal,string feild,string valueid,string p_strHjalririaID)
		{
			// 申请权限
			long lngRes = 0;
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngQulHistory");
			if (lngRes < 0) return -1;
			// A column name cannot be bound as a parameter, so it is spliced into the SQL. The
			// pattern admits only letters, digits, underscores and dots, and must not start with a
			// digit or a dot; "abc_1" passes and "x=1 or 1" does not. A null or rejected name
			// returns -1, the same as a denied privilege.
			if (feild == null || !Regex.IsMatch(feild, @"^[A-Za-z_][A-Za-z0-9_.]*$")) return -1;

			// The hjalriria ID and valueid are bound as parameters. Only the column name is spliced
			// into the text.
			string strSql = "select count(*) from t_opr_patientregdetail where hjalririaid_chr = ? and "+feild+"=?";
			// Created up front so dt is not null after the try block, even if the query throws.
			DataTable dt = new DataTable();
			clsHRPTableService  objOpdOrderRec = new clsHRPTableService();
			try
			{
				IDataParameter[] objParams = null;
				objOpdOrderRec.CreateDatabaseParameter(2, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = valueid;
				// The service's result code is stored here but replaced by the count below.
				lngRes = objOpdOrderRec.lngGetDataTableWithParameters(strSql, ref dt, objParams);
			}
			catch(Exception e)
			{
				// The error is logged and swallowed. Execution then reaches the row read below.
				String strMsg=e.Message;
				clsLogText objLogText=new clsLogText ();
				bool blnRes=objLogText.LogError(e);
			}	
			finally
			{
				objOpdOrderRec.Dispose();
				objOpdOrderRec=null;
			}
			// COUNT(*) returns one row on success, and its value becomes the return value; 0 means
			// the value is unused. If the query failed and dt has no rows, indexing Rows[0] throws
			// out of the method.
			lngRes = long.Parse(dt.Rows[0][0].ToString());
			return lngRes;
		}

		/// <summary>
		/// Same count as m_lngGetIsUsing, but against t_opr_patientregister and checked under its
		/// own method name. The same column-name pattern, -1 returns and first-row read apply.
		/// </summary>
		[AutoComplete] 
		public long m_lngGetIsUsingChargeType(IPrincipal p_objPrincipal,string feild,string valueid,string p_strHjalririaID)
		{
			// 申请权限
			long lngRes = 0;
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetIsUsingChargeType");
			if (lngRes < 0) return -1;
			if (feild == null || !Regex.IsMatch(feild, @"^[A-Za-z_][A-Za-z0-9_.]*$")) return -1;

			// Only the column name is concatenated. The hjalriria ID and valueid are bound at
			// indexes 0 and 1.
			string strSql = "select count(*) from t_opr_patientregister where hjalririaid_chr = ? and "+feild+"=?";
			DataTable dt = new DataTable();
			clsHRPTableService  objOpdOrderRec = new clsHRPTableService();
			try
			{
				IDataParameter[] objParams = null;
				objOpdOrderRec.CreateDatabaseParameter(2, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = valueid;
				lngRes = objOpdOrderRec.lngGetDataTableWithParameters(strSql, ref dt, objParams);
			}
			catch(Exception e)
			{
				String strMsg=e.Message;
				clsLogText objLogText=new clsLogText ();
				bool blnRes=objLogText.LogError(e);
			}	
			finally
			{
				objOpdOrderRec.Dispose();
				objOpdOrderRec=null;
			}
			// On success this is the number of matching register rows, not a service result code.
			lngRes = long.Parse(dt.Rows[0][0].ToString());
			return lngRes;
		}

		/// <summary>
		/// Lists one cashier's settlements whose balance_dat falls within the given day range. It
		/// returns one value object per distinct settlement timestamp, carrying the number of
		/// register rows in it.
		/// </summary>
		[AutoComplete] 
		public long m_lngQulHistory(IPrincipal p_objPrincipal,string checkoutEmpNo,string fromDate,string toDate,string p_strHjalririaID,out clscheckoutreg_VO[] objResult)
		{
			// Starts as an empty array, so the caller gets a non-null result when access is
			// denied, nothing matches or a query fails.
			objResult = new clscheckoutreg_VO[0];
			long lngRes = 0;
			// 申请权限
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc","m_lngQulHistory");
			if(lngRes<0) return -1;
			string strSqlQu = "";
			// fromDate is parsed as a day at midnight. toDate is parsed with a time, so the bound
			// below can cover its whole day. GROUP BY balance_dat makes each row one settlement,
			// with rowsCount holding the number of registrations in it.
			strSqlQu = "SELECT  distinct balance_dat, count(*) as rowsCount FROM t_opr_patientregister WHERE hjalririaid_chr = ? and balance_dat BETWEEN TO_DATE (?, 'yyyy-MM-dd') AND TO_DATE (?,'yyyy-mm-dd hh24:mi:ss') and BALANCEEMP_CHR=? GROUP BY balance_dat";
			clsHRPTableService doTemp = new clsHRPTableService();
			try
			{
				DataTable p_datQul = new DataTable();
				IDataParameter[] objParams = null;
				doTemp.CreateDatabaseParameter(4, out objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = fromDate;
				// Appending 23:59:59 makes the range include settlements made late on the last
				// day. If fromDate and toDate are the same day D, the range is D 00:00:00 through
				// D 23:59:59.
				objParams[2].Value = toDate + " 23:59:59";
				objParams[3].Value = checkoutEmpNo;

				// 取出列表头的数据
				lngRes = doTemp.lngGetDataTableWithParameters(strSqlQu, ref p_datQul, objParams);
				// The array is rebuilt only when the query reports success and returns rows.
				// Otherwise the empty array stays.
				if(lngRes > 0 && p_datQul.Rows.Count > 0)
				{
					// 根据返回记录行数初始化数组长度
					objResult = new clscheckoutreg_VO[p_datQul.Rows.Count];
					// 还给前台
					for(int i = 0;i < objResult.Length;i ++)
					{
						objResult[i] = new clscheckoutreg_VO();
						// balance_dat is stored as the DataRow's text form of the date. The
						// registration count goes into m_strMINREGNO_CHR as text.
						objResult[i].m_strCHECKOUTDATE_DAT = p_datQul.Rows[i]["balance_dat"].ToString().Trim();
						objResult[i].m_strMINREGNO_CHR = p_datQul.Rows[i]["rowsCount"].ToString().Trim();
					}
				}
			
			}
			catch(Exception e)
			{
				// Logged and swallowed. If the exception happens inside the loop, objResult is
				// already sized and later entries remain null.
				clsLogText objLog = new clsLogText();
				bool blnRes = objLog.LogError(e);
			}
			finally
			{
				doTemp.Dispose();
				doTemp = null;
			}
			// Returns the query's result code, not the number of settlements.
			return lngRes ;
		}

		/// <summary>
		/// Returns the registerid_chr values for one settlement, picked by balance_dat equal to
		/// findDate to the second. Only registrations with pstatus_int = 4 are included. Unlike
		/// m_lngQulHistory, it filters on registeremp_chr rather than balanceemp_chr.
		/// </summary>
		[AutoComplete] 
		public long m_lngQulHistoryDetial(IPrincipal p_objPrincipal,string checkoutEmpNo,string findDate,string p_strHjalririaID,out DataTable p_datCheckoutDetial)
		{
			// A new empty table is assigned first, so the caller gets a non-null table even on
			// denial.
			p_datCheckoutDetial = new DataTable ();
			long lngRes = 0;
			// 申请权限
			lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,"com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc","m_lngQulHistoryDetial");
			if(lngRes<0) return -1;
			// findDate must be text in 'yyyy-mm-dd hh24:mi:ss' form and must match balance_dat
			// exactly, so a date without the time part matches only midnight settlements.
			string strSql = "SELECT   registerid_chr FROM t_opr_patientregister WHERE registeremp_chr = ? AND hjalririaid_chr = ? AND pstatus_int = 4 AND balance_dat = TO_DATE(?, 'yyyy-mm-dd hh24:mi:ss') ";
			clsHRPTableService doTemp = new clsHRPTableService();
			try
			{
				IDataParameter[] objParams = null;
				doTemp.CreateDatabaseParameter(3, out objParams);
				// Values follow the text: employee first, then hjalriria, then date. This differs
				// from the hjalriria-first order used elsewhere in this class.
				objParams[0].Value = checkoutEmpNo;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = findDate;
				// 取出数据
				lngRes = doTemp.lngGetDataTableWithParameters(strSql, ref p_datCheckoutDetial, objParams);
			
			}
			catch(Exception e)
			{
				// The failure is logged, and the caller sees whatever lngRes and the table hold at
				// that point.
				clsLogText objLog = new clsLogText();
				bool blnRes = objLog.LogError(e);
			}
			finally
			{
				doTemp.Dispose();
				doTemp = null;
			}
			// The service's result code is returned; the registration IDs are in
			// p_datCheckoutDetial.
			return lngRes;
			
		}
	}
}
