/*
 * Reads outpatient charge reports from the database through clsHRPTableService. One report is a
 * per-day, per-payment-type summary for one patient pay type over a date range. The other is a
 * list of staff who still hold charges or reprinted invoices that are not yet reconciled up to a
 * cutoff time. Each method builds Oracle SQL with positional ? placeholders, creates exactly as
 * many parameters as there are placeholders, and fills them in the order the placeholders appear
 * in the text. It then returns the service's result code. Exceptions are caught and written to the
 * text log, so callers learn of a failure only through the return value and the output table.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Collections.Generic;
using System.Text;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using System.Linq;


namespace jalmeDor.Opd.Charge.Rpt.Svc
{
	/// <summary>
	/// 收费报表统计
	/// </summary>
	public partial class clsSvc_ChargeReport_Query: clsMiddleTierBase
	{
		/// <summary>
		/// 获取每日社保统计数据
		/// </summary>
		/// <param name="p_strPatientPayType">支付方式标志 12:社保；</param>
		/// <param name="p_strStratDate">开始时间</param>
		/// <param name="p_strEndDate">结束时间</param>
		/// <param name="p_dtResult">返回数据集</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngGetSocialReportGroupByDate(
			string p_strPatientPayType           
			,string p_strStratDate					
			,string p_strEndDate
			,out DataTable p_dtResult)
		{
			// Stays -1 if an exception is thrown before the query returns, so a caller can tell a
			// failed call apart from whatever code the service returns.
			long lngRes = -1;
			p_dtResult = new DataTable();

			//sql
			StringBuilder strSQLByEmployee = new StringBuilder(@"select a.operdate_dat,
                                   b.countperson,
                                   paytype_int,
                                   count(a.paytype_int) paytypecount,
                                   sum(a.total) total
                              from (select a.type_int,
                                           a.outpatrecipeid_chr,
                                           b.paytype_int,
                                           b.total,
                                           to_char(e.operdate_dat, 'yyyy-mm-dd') operdate_dat,
                                           d.lastname_vchr,
                                           d.patientid_chr
                                      from t_opr_outpatientrecipe a,
                                           (select chargeno_vchr,
                                                   paytype_int,
                                                   (paysum_mny - refusum_mny) total
                                              from t_opr_payment) b,
                                           t_opr_reciperelation c,
                                           t_bse_patient d,
                                           t_opr_charge e
                                     where a.outpatrecipeid_chr = c.outpatrecipeid_chr
                                       and c.chargeno_chr = b.chargeno_vchr
                                       and c.chargeno_chr = e.chargeno_chr
                                       and d.patientid_chr = e.patientid_chr
                                       and e.paytypeid_chr = ?
                                       and e.operdate_dat between
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')) a,
                                   (select sum(countperson) countperson, operdate_dat
                                      from (select count(1) countperson,
                                                   to_char(a.operdate_dat, 'yyyy-mm-dd') operdate_dat
                                              from t_opr_charge a,t_opr_reciperelation b,t_opr_outpatientrecipe c
                                             where 
                                                   a.chargeno_chr = b.chargeno_chr
                                                   and a.operdate_dat between
                                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                   and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                                   and a.paytypeid_chr = ?
                                             group by a.operdate_dat)
                                     group by operdate_dat) b
                                     where a.operdate_dat = b.operdate_dat
                             group by a.operdate_dat,
                                   b.countperson,
                                   paytype_int
                             order by a.operdate_dat");


			try
			{
				clsHRPTableService objHRPSvc = new clsHRPTableService();

				IDataParameter[] dbParams = null;

				// There are six placeholders. The first three belong to the detail subquery (pay
				// type, start, end) and the last three to the head-count subquery (start, end, pay
				// type), so the values below are bound in that order.
				objHRPSvc.CreateDatabaseParameter(6, out dbParams);

				dbParams[0].Value = p_strPatientPayType;
				// Only day strings are expected, and the suffixes widen the range to whole days: a
				// start and end of the same day cover 00:00:00 through 23:59:59 of it. The
				// head-count subquery needs the same bounds again in parameters 3 and 4.
				dbParams[1].Value = p_strStratDate+" 00:00:00";
				dbParams[2].Value = p_strEndDate+" 23:59:59";
				dbParams[3].Value = p_strStratDate + " 00:00:00";
				dbParams[4].Value = p_strEndDate + " 23:59:59";
				dbParams[5].Value = p_strPatientPayType;

				// Each result row is one day and one paytype_int. paytypecount counts the payment
				// rows and total sums paysum_mny minus refusum_mny. countperson is the number of
				// charge-to-recipe links that day for the same pay type, and it is repeated on
				// every row of that day.
				lngRes = objHRPSvc.lngGetDataTableWithParameters(
					strSQLByEmployee.ToString()
					, ref p_dtResult
					, dbParams);

				objHRPSvc.Dispose();

			}
			catch (Exception objEx)
			{
				// Only the exception message is logged here, not the whole exception object as the
				// other methods do.
				clsLogText objLogTxt = new clsLogText();
				objLogTxt.LogError(objEx.Message);

			}

			return lngRes;
		}
		/// <summary>
		/// 获取未对账人员列表（兼容的旧方法）
		/// </summary>
		/// <param name="p_strEndDate">结束时间</param>
		/// <param name="p_dtbNoBalanceList">未对账人员列表</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngGetChargeNoBalanceEmpList(
			string p_strEndDate
			, out DataTable p_dtbNoBalanceList)
		{
			// Starts at 0, so an exception thrown before the query finishes returns 0 and leaves
			// the table null.
			long lngRes = 0;
			p_dtbNoBalanceList = null;

			// Unions unreconciled charges (recflag_int 0, no recdate_dat) with type '1' reprinted
			// invoices that have no recdate_dat, truncating each time to its day. Distinct then
			// leaves one row per hospital id, employee and day, for every employee. The
			// day-reckoning updates set these recdate_dat columns, which is what removes a row
			// from this list.
			string strSqlText = @"select distinct tt.hjalririaid_chr, tt.operemp_chr, tt.operdate_dat
  from (select t.hjalririaid_chr,
               t.operemp_chr,
               trunc(t.operdate_dat) as operdate_dat
          from t_opr_charge t
         where t.recflag_int = 0
           and t.recdate_dat is null
           and t.operdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
        union all
        select t.hjalririaid_chr,
               t.printemp_chr as operemp_chr,
               trunc(t.printdate_dat) as operdate_dat
          from t_opr_invoicerepeatprint t
         where t.type_chr = '1'
           and t.recdate_dat is null
           and t.printdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')) tt";

			clsHRPTableService objHISStream = null;

			try
			{
				objHISStream = new clsHRPTableService();

				IDataParameter[] prmstrHISParam = null;
				objHISStream.CreateDatabaseParameter(2, out prmstrHISParam);
				// The same cutoff fills both placeholders and is passed as given. It must
				// therefore already carry its time part in yyyy-mm-dd hh24:mi:ss form, unlike the
				// day-only strings of the summary query.
				prmstrHISParam[0].Value = p_strEndDate;
				prmstrHISParam[1].Value = p_strEndDate;

				lngRes = objHISStream.lngGetDataTableWithParameters(strSqlText, ref p_dtbNoBalanceList, prmstrHISParam);

				objHISStream.Dispose();
			}
			catch (Exception objEx)
			{
				clsLogText objLogTxt = new clsLogText();
				objLogTxt.LogError(objEx);

			}
			finally
			{
				objHISStream = null;
			}

			return lngRes;
		}


		/// <summary>
		/// 获取未对账人员列表
		/// </summary>
		/// <param name="p_lstEmpIds">操作人员ID的列表</param>
		/// <param name="p_strEndDate">截止时间</param>
		/// <param name="p_dtbNoBalanceList">返回值</param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngGetChargeNoBalanceEmpList(List<string> p_lstEmpIds 
			, string p_strEndDate
			, out DataTable p_dtbNoBalanceList)
		{
			long lngRes = 0;
			p_dtbNoBalanceList = null;

			// Same union as the overload above, except that {0} and {1} are replaced with OR
			// lists. These limit the charge branch to the operemp_chr values and the reprint
			// branch to the printemp_chr values of the given employees.
			string strSqlText = @"select distinct tt.hjalririaid_chr, tt.operemp_chr, tt.operdate_dat
  from (select t.hjalririaid_chr,
               t.operemp_chr,
               trunc(t.operdate_dat) as operdate_dat
          from t_opr_charge t
         where t.recflag_int = 0
           and t.recdate_dat is null
           and ({0})
           and t.operdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
        union all
        select t.hjalririaid_chr,
               t.printemp_chr as operemp_chr,
               trunc(t.printdate_dat) as operdate_dat
          from t_opr_invoicerepeatprint t
         where t.type_chr = '1'
           and t.recdate_dat is null
           and ({1})
           and t.printdate_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')) tt";

			// Holds parameter values in placeholder order: the charge branch's employee ids, its
			// cutoff, then the reprint branch's ids and cutoff. For ids A and B this ends as A, B,
			// cutoff, A, B, cutoff, which gives six values for six placeholders.
			List<string> lstValues = new List<string>();
			StringBuilder sbRows = new StringBuilder(256);
			if (p_lstEmpIds != null && p_lstEmpIds.Count > 0)
			{
				foreach (string empId in p_lstEmpIds)
				{
					if (sbRows.Length > 0)
					{
						sbRows.Append(" or ");
					}
					// Ids are bound as parameters, not written into the SQL text. A duplicate id
					// only adds a redundant OR term, and distinct keeps the result rows single.
					sbRows.Append(" t.operemp_chr = ? ");
					lstValues.Add(empId);
				}
			}
			else
			{
				// A null or empty list yields the always-false 1=2, so both branches return no
				// rows and only the two cutoff values are bound.
				sbRows.Append(" 1=2 ");
			}
			lstValues.Add(p_strEndDate);

			StringBuilder sbPrints = new StringBuilder(256);
			// Built with the same loop because this branch compares printemp_chr. Its ids must be
			// added after the first cutoff to match the placeholder order.
			if (p_lstEmpIds != null && p_lstEmpIds.Count > 0)
			{
				foreach (string empId in p_lstEmpIds)
				{
					if (sbPrints.Length > 0)
					{
						sbPrints.Append(" or ");
					}
					sbPrints.Append(" t.printemp_chr = ? ");
					lstValues.Add(empId);
				}
			}
			else
			{
				sbPrints.Append(" 1=2 ");
			}
			lstValues.Add(p_strEndDate);

			// Trim removes the padding spaces around the terms before each list is placed inside
			// its parentheses.
			strSqlText = String.Format(strSqlText, sbRows.ToString().Trim(), sbPrints.ToString().Trim());
			sbRows = null;
			sbPrints = null;

			clsHRPTableService objHISStream = null;

			try
			{
				objHISStream = new clsHRPTableService();

				IDataParameter[] prmstrHISParam = null;
				int iCount = lstValues.Count;//参数数量
				// The parameter count comes from the value list, so it always equals the number of
				// ? in the formatted text.
				objHISStream.CreateDatabaseParameter(iCount, out prmstrHISParam);
				for (int i = 0; i < iCount; i++)
				{
					prmstrHISParam[i].Value = lstValues[i];
				}

				lngRes = objHISStream.lngGetDataTableWithParameters(strSqlText, ref p_dtbNoBalanceList, prmstrHISParam);

				objHISStream.Dispose();
			}
			catch (Exception objEx)
			{
				clsLogText objLogTxt = new clsLogText();
				objLogTxt.LogError(objEx);

			}
			finally
			{
				objHISStream = null;
			}

			return lngRes;
		}
	}
}
