/*
 * Reads the data needed to print an outpatient invoice and hands it back as tables through out
 * parameters. Each method opens one table service, runs a fixed sequence of parameterized queries
 * on it and disposes it at the end. Every query is scoped by the same hjalriria ID, which is bound
 * once for each table alias that filters on it. A lookup starts from either a charge number or an
 * invoice number and returns four things: header rows, per-category totals, payment rows and a
 * summed amount for charge categories flagged medoverstepflag_int = 1. Errors are logged and
 * swallowed, so callers must check the returned code and the out values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Opd.Print.Invoice.Svc
{
    /// <summary>
    /// Supported makes a call join the caller's COM+ transaction when there is one and run without
    /// a transaction otherwise. Pooling reuses instances across calls, so these methods keep all
    /// their state in locals. An exception raised inside the try blocks is caught before
    /// AutoComplete sees it, so AutoComplete treats that call as a normal return.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_ChargeInvoicePrinter_3Y_Old : clsMiddleTierBase
    {
		#region m_lngGetOPInvoiceByChargeNo(3Y에 적용하기 위해 최종수정)
		/// <summary>
		/// 根据收费单号提取该条记录的信息
		/// </summary>
		/// <param name="ChargeNo">门诊收费单号</param>
		/// <param name="p_strHjalririaID">医院ID</param>
		/// <param name="dtMain">主信息</param>
		/// <param name="dtDet">明细信息</param>
		/// <param name="dtPayMode">支付方式</param>
		/// <param name="decGFSelfMedSum">自费药品合计</param>
		[AutoComplete()]
		public long m_lngGetOPInvoiceByChargeNo(string ChargeNo, string p_strHjalririaID, out DataTable dtMain, out DataTable dtDet, out DataTable dtPayMode, out decimal decGFSelfMedSum)
		{
			// Holds the status of the latest query only. Each later query overwrites it, so the
			// caller receives the status of the last query that ran, not the status of the header
			// query.
			long lngRes = 0;
			string strSql = "";
			// C# requires every out parameter to be assigned on every path, including the catch
			// path. Starting with null tables and a zero sum gives the caller defined values when
			// the header is not found or a query throws.
			dtMain = null;
			dtDet = null;
			dtPayMode = null;
			decGFSelfMedSum = 0;

			// This one table service runs every query in the method and is disposed in finally.
			jalmeDor.Base.HRPService.clsHRPTableService s = new jalmeDor.Base.HRPService.clsHRPTableService();
			IDataParameter[] objParams = null;

			try
			{
				// Header query: the charge reaches its invoices through t_opr_chargedefinv, so one
				// charge can yield several rows, one per invoice. The Oracle (+) marks make the
				// pay type, card, employee and department lookups optional. Their hjalriria
				// filters carry (+) as well; a plain filter there would drop the header row
				// whenever a lookup row is missing. Only charges with status_int = 1 match.
				strSql = @"select c.invoiceno_vchr, c.outpatrecipeid_chr, c.invdate_dat, c.acctsum_mny, c.loveheartacctsum_mny,
                               c.sbsum_mny, c.opremp_chr, c.recordemp_chr, c.recorddate_dat,
                               c.status_int, c.seqid_chr, c.balanceemp_chr, c.balance_dat,
                               c.balanceflag_int, c.totalsum_mny, c.patientid_chr,
                               c.patientname_chr, c.deptid_chr, c.deptname_chr, c.doctorid_chr,
                               c.doctorname_chr, c.confirmemp_chr, a.paytypeid_chr,
                               c.internalflag_int, c.baseseqid_chr, a.groupid_chr,
                               c.confirmdeptid_chr, c.split_int, d.paytypename_vchr, e.empno_chr a,
                               f.empno_chr b, g.patientcardid_chr, h.shortno_chr confdept,
                               e.empno_chr confemp, c.medsendwininfo_vchr 
                         from t_opr_charge a,
                              t_opr_chargedefinv b,
                              t_opr_outpatientrecipeinv c,
                              t_bse_patientpaytype d,
                              t_bse_employee e,
                              t_bse_employee f,
                              t_bse_patientcard g,
                              t_bse_deptdesc h                                                            
                        where a.chargeno_chr = b.chargeno_chr 
                          and b.invoiceno_vchr = c.invoiceno_vchr 
                          and c.paytypeid_chr = d.paytypeid_chr(+)  
                          and a.patientid_chr = g.patientid_chr(+)
                          and a.operemp_chr = e.empid_chr(+)
                          and a.doctorid_chr = f.empid_chr(+)
                          and a.deptid_chr = h.deptid_chr(+)
                          and a.status_int = 1 
                          and a.hjalririaid_chr = ?
                          and b.hjalririaid_chr = ?
                          and c.hjalririaid_chr = ?
                          and d.hjalririaid_chr(+) = ?
                          and e.hjalririaid_chr(+) = ?
                          and f.hjalririaid_chr(+) = ?
                          and g.hjalririaid_chr(+) = ?
                          and h.hjalririaid_chr(+) = ?
                          and a.chargeno_chr = ?";

				// Placeholders are positional, so the values must follow the order of the "?"
				// marks in the text: eight hjalriria IDs (a through h) and then the charge number.
				// If the query changes, this count and this order must change with it.
				s.CreateDatabaseParameter(9, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = p_strHjalririaID;
				objParams[4].Value = p_strHjalririaID;
				objParams[5].Value = p_strHjalririaID;
				objParams[6].Value = p_strHjalririaID;
				objParams[7].Value = p_strHjalririaID;
				objParams[8].Value = ChargeNo;
				lngRes = s.lngGetDataTableWithParameters(strSql, ref dtMain, objParams);

				// The detail, payment and flagged-sum queries run only when the header query
				// reports a positive status and returns at least one invoice. Otherwise dtDet and
				// dtPayMode stay null and the sum stays 0.
				if (lngRes > 0 && dtMain.Rows.Count > 0)
				{
					#region 有效数据
					string invoiceno_vchr = "";
					// A single invoice uses a plain equality filter. Several invoices need an IN
					// list with one placeholder per header row, because the number of invoices is
					// only known at run time.
					if (dtMain.Rows.Count == 1)
					{
						invoiceno_vchr = dtMain.Rows[0]["invoiceno_vchr"].ToString().Trim();
						// Groups the detail lines by invoice and item category, giving one total
						// per category per invoice. For example, two lines of 5 and 7 in one
						// category produce a single row with 12.
						strSql = @"select invoiceno_vchr, itemcatid_chr, sum(tolfee_mny) as totalsum_mny 
                                  from t_opr_outpatientrecipeinvde 
                                 where  hjalririaid_chr = ? and invoiceno_vchr = ? 
                              group by invoiceno_vchr, itemcatid_chr";
						s.CreateDatabaseParameter(2, ref objParams);
						objParams[0].Value = p_strHjalririaID;
						objParams[1].Value = invoiceno_vchr;
						lngRes = s.lngGetDataTableWithParameters(strSql, ref dtDet, objParams);
					}
					else
					{
						for (int i = 0; i < dtMain.Rows.Count; i++)
						{
							invoiceno_vchr += "?,";
						}
						// For three header rows the loop builds "?,?,?," and Substring drops the
						// trailing comma, leaving "?,?,?". The IN list then has exactly as many
						// placeholders as there are rows, and the parameter array below is sized
						// 4.
						invoiceno_vchr = invoiceno_vchr.Substring(0, invoiceno_vchr.Length - 1);
						strSql = @"select invoiceno_vchr, itemcatid_chr, sum(tolfee_mny) as totalsum_mny 
                                  from t_opr_outpatientrecipeinvde 
                                 where hjalririaid_chr = ? and invoiceno_vchr in (" + invoiceno_vchr + ") " +
								@"
                              group by invoiceno_vchr, itemcatid_chr";
						// The parameter count is the header row count plus one. Slot 0 is the
						// hjalriria ID, which fills the first placeholder in the text. Slots 1..n
						// are the invoice numbers, in the same order as the rows of dtMain.
						s.CreateDatabaseParameter(dtMain.Rows.Count + 1, ref objParams);
						objParams[0].Value = p_strHjalririaID;
						for (int i = 0; i < dtMain.Rows.Count; i++)
						{
							// Trim is applied as in the single-invoice branch, so invoice numbers
							// are bound in the same form on both paths.
							objParams[i + 1].Value = dtMain.Rows[i]["invoiceno_vchr"].ToString().Trim();
						}
						lngRes = s.lngGetDataTableWithParameters(strSql, ref dtDet, objParams);
					}

					
					// Payment rows are read by charge number, not by invoice. When a charge spans
					// several invoices, dtPayMode therefore holds that charge's payments once, not
					// once per invoice.
					strSql = @"select b.paytype_int, b.paysum_mny, b.refusum_mny 
                              from t_opr_charge a,
                                   t_opr_payment b  
                             where a.chargeno_chr = b.chargeno_vchr
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and a.status_int = 1                                         
                               and a.chargeno_chr = ?";
					s.CreateDatabaseParameter(3, ref objParams);
					objParams[0].Value = p_strHjalririaID;
					objParams[1].Value = p_strHjalririaID;
					objParams[2].Value = ChargeNo;
					lngRes = s.lngGetDataTableWithParameters(strSql, ref dtPayMode, objParams);


					// Sums totalsum_mny over this charge's categories flagged medoverstepflag_int
					// = 1. The aggregate always returns one row, and nvl turns an empty sum into
					// 0, so the value parsed below is a number even when no category is flagged.
					strSql = @"select nvl(sum(t.totalsum_mny),0) as totalsum
                              from t_opr_chargecat_plus t
                             where t.medoverstepflag_int = 1
                               and t.hjalririaid_chr = ?
                               and t.chargeno_chr = ?";
					s.CreateDatabaseParameter(2, ref objParams);
					objParams[0].Value = p_strHjalririaID;
					objParams[1].Value = ChargeNo;

					DataTable dtSelfMedSum = new DataTable();
					lngRes = s.lngGetDataTableWithParameters(strSql, ref dtSelfMedSum, objParams);
					// The sum is copied out only when the query succeeds. On failure
					// decGFSelfMedSum keeps its initial 0, and only the return code tells that
					// case apart from a real zero total.
					if (lngRes > 0 && dtSelfMedSum.Rows.Count == 1)
					{
						decGFSelfMedSum = decimal.Parse(dtSelfMedSum.Rows[0][0].ToString());
					}
					#endregion
				}
			}
			catch (Exception ex)
			{
				string svErr = ex.Message;
				// The exception is logged and not rethrown. Any out tables filled before the
				// failure keep their contents, and lngRes keeps the status of the last query that
				// completed.
				new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
			}
			finally
			{
				// Runs on every path, including after a logged exception.
				s.Dispose();
				s = null;
			}

			return lngRes;
		}//----------------------------------

		#endregion


		#region m_lngGetOPInvoiceByInvoNo(3Y에 적용하기 위해 최종수정)
		/// <summary>
		/// 根据发票号提取该条记录的信息
		/// </summary>
		[AutoComplete()]
        public long m_lngGetOPInvoiceByInvoNo(string InvoNo, string p_strHjalririaID,
            out DataTable dtMain, out DataTable dtDet, out DataTable dtPayMode, out decimal decGFSelfMedSum)
        {
            // Unlike the charge-number lookup, every query here filters directly by the invoice
            // number. The later queries therefore run even when the header query finds nothing,
            // and each one overwrites lngRes.
            long lngRes = 0;
            string strSql = "";
            dtMain = null;
            dtDet = null;
            dtPayMode = null;
            decGFSelfMedSum = 0;

            jalmeDor.Base.HRPService.clsHRPTableService s = new jalmeDor.Base.HRPService.clsHRPTableService();
            IDataParameter[] objParams = null;
            try
            {
                // The left joins carry the hjalriria filter in their ON clause. A header row
                // therefore comes back even when the pay type, employee, card or department lookup
                // finds no match; those columns are then null.
                strSql = @"select c.invoiceno_vchr, c.outpatrecipeid_chr, c.invdate_dat, c.acctsum_mny, c.loveheartacctsum_mny,
                               c.sbsum_mny, c.opremp_chr, c.recordemp_chr, c.recorddate_dat,
                               c.status_int, c.seqid_chr, c.balanceemp_chr, c.balance_dat,
                               c.balanceflag_int, c.totalsum_mny, c.patientid_chr, c.patientname_chr,
                               c.deptid_chr, c.deptname_chr, c.doctorid_chr, c.doctorname_chr,
                               c.confirmemp_chr, c.paytypeid_chr, c.internalflag_int, c.baseseqid_chr,
                               c.groupid_chr, c.confirmdeptid_chr, c.split_int, d.paytypename_vchr,
                               e.empno_chr a, f.empno_chr b, g.patientcardid_chr,
                               h.shortno_chr confdept, e.empno_chr confemp, c.medsendwininfo_vchr
                          from t_opr_outpatientrecipeinv c 
                               left join t_bse_patientpaytype d on c.paytypeid_chr = d.paytypeid_chr and d.hjalririaid_chr = ?
                               left join t_bse_employee e on c.opremp_chr = e.empid_chr and e.hjalririaid_chr = ?
                               left join t_bse_employee f on c.doctorid_chr = f.empid_chr and f.hjalririaid_chr = ?
                               left join t_bse_patientcard g on  c.patientid_chr = g.patientid_chr and g.hjalririaid_chr = ?
                               left join t_bse_deptdesc h on c.deptid_chr = h.deptid_chr and h.hjalririaid_chr = ?
                         where  c.status_int = 1
                           and c.hjalririaid_chr = ?
                           and c.invoiceno_vchr = ?";

				// Six hjalriria IDs fill the five ON clauses and the WHERE clause in that order;
				// the invoice number comes last.
				s.CreateDatabaseParameter(7, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = p_strHjalririaID;
				objParams[4].Value = p_strHjalririaID;
				objParams[5].Value = p_strHjalririaID;
				objParams[6].Value = InvoNo;
				// The header status is not checked before the next query runs, so an empty or
				// failed header does not stop the detail, payment or sum queries.
				lngRes = s.lngGetDataTableWithParameters(strSql, ref dtMain, objParams);


                // Per-category totals for this one invoice. Several detail lines in the same
                // category are added into a single row.
                strSql = @"select invoiceno_vchr, itemcatid_chr, sum(tolfee_mny) as totalsum_mny 
                          from t_opr_outpatientrecipeinvde 
                         where hjalririaid_chr = ? and invoiceno_vchr = ? 
                      group by invoiceno_vchr, itemcatid_chr";
				s.CreateDatabaseParameter(2, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = InvoNo;
				lngRes = s.lngGetDataTableWithParameters(strSql, ref dtDet, objParams);


				#region 신규로직: 결제금액을 sum처리하지 않음 => 하기의 로직만으로는, 동일 결제유형의 경우 결제금액을 sum처리는 당연히 하지 않기 때문에, 결국 결제금액은 sum처리 하지 않는것이 정답이다.
				// Payments are reached from the invoice back through t_opr_chargedefinv to every
				// charge linked to it. They cover those whole charges, not only the share printed
				// on this invoice. DISTINCT merges rows whose type, paid amount and refunded
				// amount are all identical, and that includes two separate payments with equal
				// values.
				strSql = @"select distinct p.paytype_int, p.paysum_mny, p.refusum_mny 
                           from t_opr_charge a,
                                t_opr_chargedefinv b,
                                t_opr_outpatientrecipeinv c,
                                t_opr_payment p
                          where a.chargeno_chr = b.chargeno_chr
                            and b.invoiceno_vchr = c.invoiceno_vchr
                            and a.chargeno_chr = p.chargeno_vchr
                            and a.status_int = 1
                            and a.hjalririaid_chr = ?
                            and b.hjalririaid_chr = ?
                            and c.hjalririaid_chr = ?
                            and p.hjalririaid_chr = ?
                            and c.invoiceno_vchr = ?";
				#endregion



				s.CreateDatabaseParameter(5, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = p_strHjalririaID;
				objParams[4].Value = InvoNo;
				lngRes = s.lngGetDataTableWithParameters(strSql, ref dtPayMode, objParams);

				// Sums the flagged categories of every charge linked to this invoice through
				// t_opr_chargedefinv. nvl yields 0 when no flagged rows exist, so the single
				// result row always holds a number.
				strSql = @"select nvl(sum(a.totalsum_mny),0) as totalsum
                              from t_opr_chargecat_plus a,
                                   t_opr_chargedefinv b,
                                   t_opr_outpatientrecipeinv c  
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.medoverstepflag_int = 1
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?                                
                               and c.invoiceno_vchr = ?";
				// Three hjalriria IDs, for a, b and c in that order, come before the invoice
				// number.
				s.CreateDatabaseParameter(4, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strHjalririaID;
				objParams[3].Value = InvoNo;

				DataTable dtSelfMedSum = new DataTable();
				lngRes = s.lngGetDataTableWithParameters(strSql, ref dtSelfMedSum, objParams);
				if (lngRes > 0 && dtSelfMedSum.Rows.Count == 1)
				{
					decGFSelfMedSum = decimal.Parse(dtSelfMedSum.Rows[0][0].ToString());
				}

            }
            catch (Exception ex)
            {
                string svErr = ex.Message;
				new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
			}
            finally
            {
                s.Dispose();
                s = null;
            }
            // Returns the status of the flagged-sum query, the last one run. If an exception ended
            // the sequence early, it returns the status of the last query that completed, or 0 if
            // none did.
            return lngRes;
        }//--------------------------------------------------------------------------------------
		#endregion



		#region 未使用로직, m_lngGetOPInvoiceByInvoNo
		/// <summary>
		/// Overload with an extra leading int. Its header and flagged-sum queries are the same as
		/// in the invoice-number lookup above, but its detail and payment queries return different
		/// shapes.
		/// </summary>
		[AutoComplete()]
		public long m_lngGetOPInvoiceByInvoNo(int mode,string InvoNo, string p_strHjalririaID,
			out DataTable dtMain, out DataTable dtDet, out DataTable dtPayMode, out decimal decGFSelfMedSum)
		{
			long lngRes = 0;
			string strSql = "";
			dtMain = null;
			dtDet = null;
			dtPayMode = null;
			decGFSelfMedSum = 0;

			jalmeDor.Base.HRPService.clsHRPTableService s = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;

                strSql = @"select c.invoiceno_vchr, c.outpatrecipeid_chr, c.invdate_dat, c.acctsum_mny, c.loveheartacctsum_mny,
                               c.sbsum_mny, c.opremp_chr, c.recordemp_chr, c.recorddate_dat,
                               c.status_int, c.seqid_chr, c.balanceemp_chr, c.balance_dat,
                               c.balanceflag_int, c.totalsum_mny, c.patientid_chr, c.patientname_chr,
                               c.deptid_chr, c.deptname_chr, c.doctorid_chr, c.doctorname_chr,
                               c.confirmemp_chr, c.paytypeid_chr, c.internalflag_int, c.baseseqid_chr,
                               c.groupid_chr, c.confirmdeptid_chr, c.split_int, d.paytypename_vchr,
                               e.empno_chr a, f.empno_chr b, g.patientcardid_chr,
                               h.shortno_chr confdept, e.empno_chr confemp, c.medsendwininfo_vchr
                          from t_opr_outpatientrecipeinv c
                               left join t_bse_patientpaytype d on c.paytypeid_chr = d.paytypeid_chr and d.hjalririaid_chr = ?
                               left join t_bse_employee e on  c.opremp_chr = e.empid_chr and e.hjalririaid_chr = ?
                               left join t_bse_employee f on c.doctorid_chr = f.empid_chr and f.hjalririaid_chr = ?
                               left join t_bse_patientcard g on c.patientid_chr = g.patientid_chr and g.hjalririaid_chr = ?
                               left join t_bse_deptdesc h on c.deptid_chr = h.deptid_chr and h.hjalririaid_chr = ?
                         where  c.status_int = 1
                           and c.hjalririaid_chr = ?
                           and c.invoiceno_vchr = ?";

                s.CreateDatabaseParameter(7, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = p_strHjalririaID;
                objParams[5].Value = p_strHjalririaID;
                objParams[6].Value = InvoNo;
                lngRes = s.lngGetDataTableWithParameters(strSql, ref dtMain, objParams);


                #region 신규로직: 결제금액 합계 처리시 여러결제방식의 결제금액을 sum처리하는 것이 문제가 되므로 sum처리하지 않음.

                // Divides each category's sum by its line count, so totalsum_mny here is the
                // average fee per detail line, not the total. For example, lines of 10, 20 and 30
                // in one category give 60 / 3 = 20.
                strSql = @"select invoiceno_vchr, itemcatid_chr,
                               sum (tolfee_mny) / count (itemcatid_chr) as totalsum_mny
                          from t_opr_outpatientrecipeinvde
                         where hjalririaid_chr = ? and invoiceno_vchr = ?
                      group by invoiceno_vchr, itemcatid_chr";

                #endregion

                s.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = InvoNo;
                lngRes = s.lngGetDataTableWithParameters(strSql, ref dtDet, objParams);

                #region 신규로직: 결제금액 합계 처리시 여러결제방식의 결제금액을 sum처리하는 것이 문제가 되므로 sum처리하지 않음
                // Returns only the distinct payment types of the invoice's charges, without
                // amounts. dtPayMode therefore has the single column paytype_int, and a caller
                // expecting paysum_mny or refusum_mny will not find them.
                strSql = @"select distinct p.paytype_int
                          from t_opr_charge a,
                               t_opr_chargedefinv b,
                               t_opr_outpatientrecipeinv c,
                               t_opr_payment p
                         where a.chargeno_chr = b.chargeno_chr
                           and b.invoiceno_vchr = c.invoiceno_vchr
                           and a.chargeno_chr = p.chargeno_vchr
                           and a.status_int = 1
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?
                           and c.hjalririaid_chr = ? 
                           and p.hjalririaid_chr = ? 
                           and c.invoiceno_vchr = ?";
                #endregion



                s.CreateDatabaseParameter(5, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                objParams[4].Value = InvoNo;
                lngRes = s.lngGetDataTableWithParameters(strSql, ref dtPayMode, objParams);

                // Flagged-category sum across every charge linked to the invoice. nvl gives 0 when
                // nothing is flagged.
                strSql = @"select nvl(sum(a.totalsum_mny),0) as totalsum
                              from t_opr_chargecat_plus a,
                                   t_opr_chargedefinv b,
                                   t_opr_outpatientrecipeinv c  
                             where a.chargeno_chr = b.chargeno_chr
                               and b.invoiceno_vchr = c.invoiceno_vchr
                               and a.medoverstepflag_int = 1  
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?                              
                               and c.invoiceno_vchr = ?";
                s.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = InvoNo;

                DataTable dtSelfMedSum = new DataTable();
                lngRes = s.lngGetDataTableWithParameters(strSql, ref dtSelfMedSum, objParams);
                if (lngRes > 0 && dtSelfMedSum.Rows.Count == 1)
                {
                    decGFSelfMedSum = decimal.Parse(dtSelfMedSum.Rows[0][0].ToString());
                }


                s.Dispose();
            }
            catch (Exception ex)
            {
                string svErr = ex.Message;
				new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
			}
            finally
            {
                s.Dispose();
                s = null;
            }
            // Like the other lookups, this returns the status of the last query that completed. A
            // failure is visible to the caller only through this code and the log.
            return lngRes;
        }//--------------------------------------------------------------------------------------
		#endregion



		#region  m_lngGetCreatetypeByInvoNo(3Y에 적용하기 위해 최종수정)
		/// <summary>
		/// 根据发票号提取该条记录的处方创建类型
		/// </summary>
		[AutoComplete()]
        public long m_lngGetCreatetypeByInvoNo(string p_strInvoNo, string p_strHjalririaID,out DataTable dt)
        {
			long lngRes = 0;

			// dt is created before the try block, so if the query throws, the caller gets an empty
			// table rather than null.
			dt = new DataTable();
			// Maps createtype_int 0 and 1 to two fixed text labels. The CASE has no ELSE, so any
			// other value comes back as null. The query returns one row per prescription linked to
			// the invoice through outpatrecipeid_chr.
			string strSql = @"select case when a.createtype_int = 0 then '电子处方' 
                            when createtype_int = 1 then '手工处方' end as createtype 
                            from t_opr_outpatientrecipe a,
                            t_opr_outpatientrecipeinv b 
                            where  a.hjalririaid_chr = ? 
                            and b.hjalririaid_chr = ?
                            and a.outpatrecipeid_chr = b.outpatrecipeid_chr and b.invoiceno_vchr = ?";

			jalmeDor.Base.HRPService.clsHRPTableService s = new jalmeDor.Base.HRPService.clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;

				// Two hjalriria IDs, for a and then b, come before the invoice number.
				s.CreateDatabaseParameter(3, ref objParams);
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;
				objParams[2].Value = p_strInvoNo;
				lngRes = s.lngGetDataTableWithParameters(strSql, ref dt, objParams);
				s.Dispose();
            }
            catch (Exception ex)
            {
                string svErr = ex.Message;
				new jalmeDor.Pub.Utility.clsLogText().LogError(ex);
			}
            finally
            {
                s.Dispose();
                s = null;
            }
            // Returns the status from the table service, or 0 when the query call throws before it
            // assigns lngRes.
            return lngRes;
        }//------------------------------------------------------------------------------------

		#endregion
    }
}
