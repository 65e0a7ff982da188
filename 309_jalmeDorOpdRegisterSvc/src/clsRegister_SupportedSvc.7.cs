/*
 * Runs read-only reporting queries for outpatient registration: settled registration statistics,
 * registration receipt reprints, departments whose staff settled invoices, the flag of a patient
 * pay type, invoice-number checks and per-employee invoice lists. All methods except
 * m_lngGetRegisterInvoInfo first call m_lngCheckCallPrivilege and return -1 without touching the
 * database when it gives a negative value. Each method builds SQL with positional '?'
 * placeholders, asks clsHRPTableService.CreateDatabaseParameter for exactly as many parameters,
 * and fills them in the order the placeholders appear. It then runs lngGetDataTableWithParameters
 * and returns that call's result code. Exceptions are logged through clsLogText rather than
 * rethrown, and the methods share no state, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.HRPService;



namespace jalmeDor.Opd.Register.Svc
{
	/// <summary>
	///有价挂号站点服务
	/// </summary>
	public partial class clsRegister_SupportedSvc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
	{
		/// <summary>
		/// AutoComplete makes the COM+ context vote to commit when the method returns normally and
		/// to abort when an exception escapes. The method returns settled registrations for one
		/// hospital and date range, optionally for one operator, with the amounts for four charge
		/// ids per registration.
		/// </summary>
		[AutoComplete]
		public long m_lngGetRegisterStatData(IPrincipal p_objPrincipal, string p_strOperatorId, string p_strStartDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtbResult)
		{    
			long lngRes = 0;
			// The output table is created before the privilege check, so a caller that gets -1
			// still receives an empty, non-null table.
			p_dtbResult = new DataTable();
	 
			// A negative result means the caller lacks permission; the method then returns -1 and
			// never builds or runs a query.
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetRegisterStatData");
                   
			if (lngRes < 0)
			{
				return -1;
			}
			else
			{
				//统计
				string sql = String.Empty;
				// The service is created outside the try and disposed after the catch, so Dispose
				// runs both after a successful query and after a logged exception.
				clsHRPTableService objHRPSvc = new clsHRPTableService();
				IDataParameter[] objParams = null;
				try
				{
					// A whitespace-only operator id trims to length 0 and takes the else branch,
					// which reports all operators. The check sits inside the try, so an exception
					// here is logged like a query failure.
					if(p_strOperatorId.Trim().Length > 0)
					{
						// The first half of the union takes settled, non-returned registrations
						// and credits them to the registering employee. The second half takes
						// settled, returned registrations and credits them to the returning
						// employee; both halves expose that employee as empid_chr. Each scalar
						// subquery picks one charge id per registration, giving the payment and
						// the payment times discount_dec. A subquery must find at most one detail
						// row per registration and charge id, or the database rejects the query.
						// The final order by sorts the combined rows by invoice number.
						sql = @"
                        select a.registerid_chr,
                               a.invno_chr,
                               a.flag_int,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '001') as rpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '002') as dpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '003') as gpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '004') as cpayment_mny,

                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '001') as rcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '002') as dcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '003') as gcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '004') as ccharge,
                               a.registeremp_chr as empid_chr,
                               b.lastname_vchr
                        from t_opr_patientregister    a,
                             t_bse_employee           b
                        where a.registeremp_chr = b.empid_chr(+)
                          and a.balanceemp_chr is not null
                          and a.returnemp_chr is null 
                          and a.hjalririaid_chr = ?
                          and b.hjalririaid_chr = ?
                          and a.registeremp_chr = ?    
                          and a.balance_dat >= ?
                          and a.balance_dat <= ?

                     union all

                        select a.registerid_chr,
                               a.invno_chr,
                               a.flag_int,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '001') as rpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '002') as dpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '003') as gpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '004') as cpayment_mny,

                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '001') as rcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '002') as dcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '003') as gcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '004') as ccharge,
                               a.returnemp_chr as empid_chr,
                               b.lastname_vchr
                        from t_opr_patientregister    a,
                             t_bse_employee           b
                        where a.returnemp_chr = b.empid_chr(+)
                          and a.balanceemp_chr is not null
                          and a.returnemp_chr is not null  
                          and a.hjalririaid_chr = ?
                          and b.hjalririaid_chr = ?  
                          and a.returnemp_chr = ?
                          and a.balance_dat >= ?
                          and a.balance_dat <= ?
                    order by invno_chr asc";
						// 26 = 2 × 13. Each half has eight subquery hospital ids, then a.hospital,
						// b.hospital, operator, start date and end date, in that order.
						objHRPSvc.CreateDatabaseParameter(26, out objParams);
						// Indices 0 to 9 are the eight subquery hospital ids plus the a and b
						// hospital ids of the first half. Each index must match a placeholder's
						// position in the text, not its meaning.
						objParams[0].Value = p_strHjalririaID;
						objParams[1].Value = p_strHjalririaID;
						objParams[2].Value = p_strHjalririaID;
						objParams[3].Value = p_strHjalririaID;
						objParams[4].Value = p_strHjalririaID;
						objParams[5].Value = p_strHjalririaID;
						objParams[6].Value = p_strHjalririaID;
						objParams[7].Value = p_strHjalririaID;
						objParams[8].Value = p_strHjalririaID;
						objParams[9].Value = p_strHjalririaID;
						objParams[10].Value = p_strOperatorId;
						// Convert.ToDateTime throws FormatException for an unparseable string. The
						// catch below logs it, so no query runs and the empty output table is
						// kept.
						objParams[11].DbType = DbType.Date;
						objParams[11].Value = Convert.ToDateTime(p_strStartDate);
						objParams[12].DbType = DbType.Date;
						objParams[12].Value = Convert.ToDateTime(p_strEndDate);
						// The second half repeats the same 13-slot layout starting at index 13.
						// The operator is at 23 and the dates are at 24 and 25.
						objParams[13].Value = p_strHjalririaID;
						objParams[14].Value = p_strHjalririaID;
						objParams[15].Value = p_strHjalririaID;
						objParams[16].Value = p_strHjalririaID;
						objParams[17].Value = p_strHjalririaID;
						objParams[18].Value = p_strHjalririaID;
						objParams[19].Value = p_strHjalririaID;
						objParams[20].Value = p_strHjalririaID;
						objParams[21].Value = p_strHjalririaID;
						objParams[22].Value = p_strHjalririaID;
						objParams[23].Value = p_strOperatorId;
						objParams[24].DbType = DbType.Date;
						objParams[24].Value = Convert.ToDateTime(p_strStartDate);
						objParams[25].DbType = DbType.Date;
						objParams[25].Value = Convert.ToDateTime(p_strEndDate);
					}
					else
					{
						// Same columns and union as above, but without the employee id condition,
						// so every operator's settled registrations in the range are returned.
						sql = @"
                        select a.registerid_chr,
                               a.invno_chr,
                               a.flag_int,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '001') as rpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '002') as dpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '003') as gpayment_mny,
                               (select payment_mny 
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '004') as cpayment_mny,

                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '001') as rcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '002') as dcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '003') as gcharge,
                               (select payment_mny * discount_dec
                                from t_opr_patientregdetail d
                                where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                  and d.chargeid_chr = '004') as ccharge,
                               a.registeremp_chr as empid_chr,
                               b.lastname_vchr
                       from t_opr_patientregister    a,
                            t_bse_employee           b
                       where a.registeremp_chr = b.empid_chr(+)
                         and a.balanceemp_chr is not null
                         and a.returnemp_chr is null 
                         and a.hjalririaid_chr = ?
                         and b.hjalririaid_chr = ?     
                         and a.balance_dat >= ?
                         and a.balance_dat <= ?

                     union all

                      select a.registerid_chr,
                             a.invno_chr,
                             a.flag_int,
                             (select payment_mny 
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                and d.chargeid_chr = '001') as rpayment_mny,
                             (select payment_mny 
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                and d.chargeid_chr = '002') as dpayment_mny,
                             (select payment_mny 
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                and d.chargeid_chr = '003') as gpayment_mny,
                             (select payment_mny 
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                and d.chargeid_chr = '004') as cpayment_mny,

                             (select payment_mny * discount_dec
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                and d.chargeid_chr = '001') as rcharge,
                             (select payment_mny * discount_dec
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                and d.chargeid_chr = '002') as dcharge,
                             (select payment_mny * discount_dec
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                and d.chargeid_chr = '003') as gcharge,
                             (select payment_mny * discount_dec
                              from t_opr_patientregdetail d
                              where d.registerid_chr = a.registerid_chr
                                  and d.hjalririaid_chr = ?
                                and d.chargeid_chr = '004') as ccharge,
                             a.returnemp_chr as empid_chr,
                             b.lastname_vchr
                        from t_opr_patientregister    a,
                             t_bse_employee           b
                        where a.returnemp_chr = b.empid_chr(+)
                          and a.balanceemp_chr is not null
                          and a.returnemp_chr is not null 
                          and a.hjalririaid_chr = ?
                          and b.hjalririaid_chr = ?    
                          and a.balance_dat >= ?
                          and a.balance_dat <= ?
                        order by invno_chr asc";
						// 24 = 2 × 12, because each half loses the operator placeholder.
						objHRPSvc.CreateDatabaseParameter(24, out objParams);
						objParams[0].Value = p_strHjalririaID;
						objParams[1].Value = p_strHjalririaID;
						objParams[2].Value = p_strHjalririaID;
						objParams[3].Value = p_strHjalririaID;
						objParams[4].Value = p_strHjalririaID;
						objParams[5].Value = p_strHjalririaID;
						objParams[6].Value = p_strHjalririaID;
						objParams[7].Value = p_strHjalririaID;
						objParams[8].Value = p_strHjalririaID;
						objParams[9].Value = p_strHjalririaID;
						// The dates move to 10/11 and 22/23 because the operator slot is gone.
						// Reusing the indices from the other branch would bind a date to a
						// hospital placeholder.
						objParams[10].DbType = DbType.Date;
						objParams[10].Value = Convert.ToDateTime(p_strStartDate);
						objParams[11].DbType = DbType.Date;
						objParams[11].Value = Convert.ToDateTime(p_strEndDate);
						objParams[12].Value = p_strHjalririaID;
						objParams[13].Value = p_strHjalririaID;
						objParams[14].Value = p_strHjalririaID;
						objParams[15].Value = p_strHjalririaID;
						objParams[16].Value = p_strHjalririaID;
						objParams[17].Value = p_strHjalririaID;
						objParams[18].Value = p_strHjalririaID;
						objParams[19].Value = p_strHjalririaID;
						objParams[20].Value = p_strHjalririaID;
						objParams[21].Value = p_strHjalririaID;
						objParams[22].DbType = DbType.Date;
						objParams[22].Value = Convert.ToDateTime(p_strStartDate);
						objParams[23].DbType = DbType.Date;
						objParams[23].Value = Convert.ToDateTime(p_strEndDate);
					}
					// This call replaces p_dtbResult, and its return code becomes the method's
					// result.
					lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, out p_dtbResult, objParams);
				}
				catch (Exception objEx)
				{
					// After a logged exception, lngRes still holds the privilege-check value, so
					// the caller gets that value rather than a database result code.
					string strErrorMessage = objEx.Message;
					jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
					//Write log;
					bool blnRes = objLogger.LogError(objEx);
				}
				objHRPSvc.Dispose();
				return lngRes;
			}
		}
				
		/// <summary>
		/// 合计挂号收据补打次数
		/// </summary>
		/// <param name="p_objPrincipal">安全主体</param>
		/// <param name="p_strHjalririaId">医院ID</param>
		/// <param name="p_strOperatorId">操作员ID</param>
		/// <param name="p_strStartDate">开始时间</param>
		/// <param name="p_strEndDate">结束时间</param>
		/// <param name="p_dtResult">输出参数</param>
		[AutoComplete]
		public long GetRegisterBillReprintByDate(IPrincipal p_objPrincipal, string p_strHjalririaId, 
			                                     string p_strOperatorId, string p_strStartDate, 
			                                     string p_strEndDate, out DataTable p_dtResult)
		{
			long lngRes = 0;
			p_dtResult = new DataTable();

			// This method returns reprint records for registration receipts whose source invoice
			// belongs to a settled, non-returned registration in the date range.
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "GetRegisterBillReprintByDate");

			if( lngRes < 0 )
			{
				return -1;
			} 
			else 
			{
				// strTmp is an optional SQL fragment, and objParamList collects its values in the
				// order its placeholders appear. Both stay empty when no operator is given.
				string strTmp = string.Empty;
				System.Collections.Generic.List<string> objParamList = new List<string>();

				// The trimmed id is both tested and bound, so padded input filters the same as
				// unpadded input.
				if (p_strOperatorId.Trim() != string.Empty)
				{      
					strTmp = " and a.printemp_chr = ? ";
					objParamList.Add(p_strOperatorId.Trim());
				}

				// The fixed placeholders are, in order, the reprint hospital, the registration
				// hospital, the start date and the end date. The optional fragment goes at the {0}
				// slot after them, at the end of the where clause.
				string strSql =  @" select a.sourceinvono_vchr,
                                   a.repprninvono_vchr,
                                   a.printemp_chr
                            from t_opr_invoicerepeatprint a,t_opr_patientregister b
                            where a.sourceinvono_vchr = b.invno_chr
                              and a.type_chr = 2
                              and a.printstatus_int = 0
                              and b.balanceemp_chr is not null
                              and b.returnemp_chr is null      
                              and a.hjalririaid_chr = ?
                              and b.hjalririaid_chr = ?
                              and b.balance_dat >= ?
                              and b.balance_dat <= ?
                                {0}";
				// The SQL text has no other braces, so string.Format replaces only {0}. With no
				// operator, it inserts the empty string.
				strSql = string.Format(strSql, strTmp);
				clsHRPTableService objSvc = null;
				IDataParameter[] objParams = null;
				try
				{
					objSvc = new clsHRPTableService();
					int intCount = objParamList.Count;
					// Four fixed parameters plus one per optional value. For example, with an
					// operator given the count is 5, and the operator id goes into index 4.
					objSvc.CreateDatabaseParameter(intCount + 4,out objParams);
					objParams[0].Value = p_strHjalririaId;
					objParams[1].Value =  p_strHjalririaId;
					objParams[2].DbType = DbType.Date;
					objParams[2].Value = Convert.ToDateTime(p_strStartDate);
					objParams[3].DbType = DbType.Date;
					objParams[3].Value = Convert.ToDateTime(p_strEndDate);

					// Optional values are bound after the fixed four, matching the fragment's
					// position at the end of the SQL. Adding fixed placeholders later would
					// require changing the offset of 4.
					for (int i = 0; i < intCount; i++)
					{
						objParams[i + 4].Value = objParamList[i];
					}
					lngRes = objSvc.lngGetDataTableWithParameters(strSql.ToString(), out p_dtResult, objParams);
					// Dispose is reached only when the query succeeds. The finally block only
					// clears the reference.
					objSvc.Dispose();
				}
				catch(Exception e)
				{
					// The exception is logged and swallowed. The method then returns the
					// privilege-check value in lngRes with the empty output table.
					string errMsg = e.Message;
					jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
					bool blnLogInfo = objLog.LogError(e);
				}
				finally
				{
					objSvc = null;
				}
				return lngRes;
			}
		}

		/// <summary>
		/// 获取抽查科室信息
		/// </summary>
		/// <param name="p_objPrincipal">安全主体</param>
		/// <param name="p_strHjalririaID">医院ID</param>
		/// <param name="m_dtDept">输出参数</param>
		[AutoComplete]
		public long m_lngGetDeptInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable m_dtDept,string strINTERNALFLAG)
		{  
			// The department table is created first, so callers get an empty table on a privilege
			// failure.
			m_dtDept = new DataTable();
			long lngRes = 0;

			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetDeptInfo");

			if (lngRes < 0)
			{
				return -1;
			}
			else
			{
				string strSql = string.Empty;
				// The string "-1" turns off the INTERNALFLAG_INT filter; any other value,
				// including an empty string, is bound as that filter's value.
				if(strINTERNALFLAG == "-1")
				{   
					// This lists distinct departments linked through t_bse_deptemp to employees
					// who settled outpatient invoices. All four tables are restricted to the same
					// hospital, and the list is sorted by department name.
					strSql  = @"SELECT DISTINCT (b.deptid_chr), b.deptname_vchr
           FROM t_opr_outpatientrecipeinv a,
                t_bse_deptdesc b,
                t_bse_deptemp c,
                t_bse_employee d
          WHERE a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and d.hjalririaid_chr = ?
            and a.balanceemp_chr = d.empid_chr
            AND b.deptid_chr = c.deptid_chr
            AND c.empid_chr = d.empid_chr
       ORDER BY b.deptname_vchr";
				}
				else
				{  
					// This is the same query plus the INTERNALFLAG_INT condition, whose
					// placeholder is last and is bound at index 4.
					strSql  = @"SELECT DISTINCT (b.deptid_chr), b.deptname_vchr
           FROM t_opr_outpatientrecipeinv a,
                t_bse_deptdesc b,
                t_bse_deptemp c,
                t_bse_employee d
          WHERE a.hjalririaid_chr = ?
            and b.hjalririaid_chr = ?
            and c.hjalririaid_chr = ?
            and d.hjalririaid_chr = ?
            and a.balanceemp_chr = d.empid_chr
            AND b.deptid_chr = c.deptid_chr
            AND c.empid_chr = d.empid_chr and a.INTERNALFLAG_INT=?
       ORDER BY b.deptname_vchr ";
				}
				clsHRPTableService objSvc = new clsHRPTableService();
				try
				{
					IDataParameter[] objParams = null;
					// The count must follow the same "-1" test as the SQL choice: 4 placeholders
					// without the flag, 5 with it.
					objSvc.CreateDatabaseParameter(strINTERNALFLAG == "-1" ? 4 : 5, out objParams);
					objParams[0].Value = p_strHjalririaID;
					objParams[1].Value = p_strHjalririaID;
					objParams[2].Value = p_strHjalririaID;
					objParams[3].Value = p_strHjalririaID;
					if (strINTERNALFLAG != "-1")
						objParams[4].Value = strINTERNALFLAG;
					lngRes = objSvc.lngGetDataTableWithParameters(strSql, out m_dtDept, objParams);
				}
				catch(Exception objEx)
				{
					string strErrorMessage = objEx.Message;
					jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
					//Write log;
					bool blnRes = objLogger.LogError(objEx);
				}
				finally
				{
					// The finally block disposes the service whether the query succeeded or threw.
					objSvc.Dispose();
					objSvc = null;
				}
				return lngRes;
			}
		}

		/// <summary>
		/// 获取病人类型FLAG编码
		/// </summary>
		/// <param name="p_objPrincipal">安全主体</param>
		/// <param name="strTypeID">类型ID</param>
		/// <param name="p_strHjalririaID">医院ID</param>
		/// <param name="intType">输出参数</param>
		[AutoComplete]
		public long m_lngGetPatTypeFLAG(IPrincipal p_objPrincipal, string strTypeID, string p_strHjalririaID, out int intType)
		{  
			// -1 is the value when the privilege check fails and when the pay type has no row.
			intType = -1;
			long lngRes = 0;
      
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngGetPatTypeFLAG");

			if (lngRes < 0)
			{
				return -1;
			}
			else
			{
				// The pay type is looked up within one hospital. Placeholder order is hospital
				// first, then pay type id.
				string strSql = "select INTERNALFLAG_INT from t_bse_patientpaytype where hjalririaid_chr = ? and PAYTYPEID_CHR = ?";
				DataTable m_dtbResult = new DataTable();
				clsHRPTableService objHRPSvc = new clsHRPTableService(); 
				try
				{
					IDataParameter[] objParams = null;
					objHRPSvc.CreateDatabaseParameter(2, out objParams);
					objParams[0].Value = p_strHjalririaID;
					objParams[1].Value = strTypeID;
					lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out m_dtbResult, objParams);
				}
				catch(Exception objEx)
				{
					string strErrorMessage = objEx.Message;
					jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
					//Write log;
					bool blnRes = objLogger.LogError(objEx);
				}
				finally
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
				// Only the first row's first column is read. A stored value of 1 gives intType =
				// 1, and an empty result gives -1. This runs after the finally block, so the
				// service is already disposed.
				if(m_dtbResult.Rows.Count > 0)
					intType = int.Parse(m_dtbResult.Rows[0][0].ToString());
				else
					intType = -1;
				return lngRes;
			}
		}

		/// <summary>
		/// 验证单据号码
		/// </summary>
		/// <param name="p_objPrincipal">安全主体</param>
		/// <param name="strNO">单据号码</param>
		/// <param name="p_strHjalririaID">医院ID</param>
		/// <param name="dt">输出参数</param>
		[AutoComplete]
		public long m_lngCheckNO(IPrincipal p_objPrincipal, string strNO, string p_strHjalririaID, out DataTable dt)
		{ 
			long lngRes = 0;
			// Unlike the other methods, the output starts as null, so on a privilege failure the
			// caller receives null rather than an empty table.
			dt = null;

			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsRegisterSvc", "m_lngCheckNO");

			if (lngRes < 0)
			{
				return -1;
			}
			else
			{
				// The first half matches the number as an original registration invoice. The
				// second half matches it as a receipt reprint with type_chr '2', using a literal
				// '' for registerid_chr and the print date as registerdate_dat. Both halves return
				// the employee number of the person who registered or printed.
				string sql = @"select a.registerid_chr,
                                     a.registerdate_dat,
                                     b.empno_chr 
                                from t_opr_patientregister a,
                                     t_bse_employee b 
                               where a.invno_chr = ?
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and a.registeremp_chr = b.empid_chr 
                            union all
                              select '' as registerid_chr,
                                     c.printdate_dat as registerdate_dat,
                                     d.empno_chr 
                                from t_opr_invoicerepeatprint c, 
                                     t_bse_employee d
                               where c.type_chr = '2' 
                                 and c.repprninvono_vchr = ?
                                 and c.hjalririaid_chr = ?
                                 and d.hjalririaid_chr = ?
                                 and c.printemp_chr = d.empid_chr";
				clsHRPTableService objSvc = new clsHRPTableService();
				try
				{
					IDataParameter[] objParams = null;
					// The six values follow the placeholders: invoice number and two hospital ids
					// for each half. The number is trimmed so padded input still matches.
					objSvc.CreateDatabaseParameter(6, out objParams);
					objParams[0].Value = strNO.Trim();
					objParams[1].Value = p_strHjalririaID;
					objParams[2].Value = p_strHjalririaID;
					objParams[3].Value = strNO.Trim();
					objParams[4].Value = p_strHjalririaID;
					objParams[5].Value = p_strHjalririaID;
					lngRes = objSvc.lngGetDataTableWithParameters(sql, out dt, objParams);
					objSvc.Dispose();
				}
				catch(Exception objEx)
				{
					string strErrorMessage = objEx.Message;
					jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
					//Write log;
					bool blnRes = objLogger.LogError(objEx);
				}
				finally
				{
					objSvc.Dispose();
					objSvc = null;
				}
				return lngRes;
			}
		}
		/// <summary>
		/// GetRegisterInvoInfo
		/// </summary>
		/// <param name="p_strHjalririaId">医院ID</param>
		/// <param name="EmpID">操作员ID</param>
		/// <param name="p_strBeginDate">开始时间</param>
		/// <param name="p_strEndDate">结束时间</param>
		/// <param name="Flag">0 未结账；1 已结账</param>
		/// <param name="dt">输出参数</param>
		[AutoComplete]
		public long m_lngGetRegisterInvoInfo( string p_strHjalririaId,
			                                  string EmpID, string p_strBeginDate, 
			                                  string p_strEndDate, int Flag, out DataTable dt )
		{ 
			// This method takes no principal and performs no privilege check. It returns invoice
			// numbers with a flag and the responsible employee id for one employee.
			long lngRes = 0;
			dt = new DataTable();
			string strSql = "";
			clsHRPTableService objHrp = new clsHRPTableService();
			IDataParameter[] objParams = null;
            // Flag 0 selects records not yet settled (balance_dat is null). It uses p_strBeginDate
            // as the upper bound on dates, and p_strEndDate is not read in this branch.
            if(Flag == 0)
            {
                  // The first part returns registrations with flag_int 1 or 2 credited to the
                  // registering employee. The second returns flag_int 3 or 4 credited to the
                  // returning employee. The third returns registration receipt reprints, with a
                  // literal 9 as their flag, whose registration is unsettled.
                  strSql = @"select a.invno_chr as invono, a.flag_int as flag, a.registeremp_chr as empid 
                          from t_opr_patientregister a
                         where (a.flag_int = 1 or a.flag_int = 2) 
                           and a.balance_dat is null 
                           and a.registeremp_chr = ? 
                           and a.registerdate_dat <= ?
                           and a.hjalririaid_chr = ?
                        union all 
                        
                        select a.invno_chr as invono, a.flag_int as flag,  a.returnemp_chr as empid 
                          from t_opr_patientregister a
                         where (a.flag_int = 3 or a.flag_int = 4) 
                           and a.balance_dat is null 
                           and a.returnemp_chr = ?
                           and a.returndate_dat <= ?
                           and a.hjalririaid_chr = ?
                        union all 

                        select a.repprninvono_vchr, 9 as flag, a.printemp_chr as empid  
                          from t_opr_invoicerepeatprint a,
                               t_opr_patientregister b 
                         where a.seqid_chr = b.registerid_chr 
                           and a.type_chr = '2'  
                           and b.balance_dat is null 
                           and a.printemp_chr = ? 
                           and b.registerdate_dat <= ?
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?";
                                // There are 10 parameters: employee, date and hospital for each of
                                // the three parts, plus the registration-table hospital in the
                                // last part.
                                objHrp.CreateDatabaseParameter(10, out objParams);
                  objParams[0].Value = EmpID;
                  // The date is bound without setting DbType, so the provider's default mapping
                  // for DateTime applies.
                  objParams[1].Value = Convert.ToDateTime(p_strBeginDate);
                  objParams[2].Value = p_strHjalririaId;
                  objParams[3].Value = EmpID;
                  objParams[4].Value = Convert.ToDateTime(p_strBeginDate);
                  objParams[5].Value = p_strHjalririaId;
                  objParams[6].Value = EmpID;
                  objParams[7].Value = Convert.ToDateTime(p_strBeginDate);
                  objParams[8].Value = p_strHjalririaId;
                  objParams[9].Value = p_strHjalririaId;
            }
            else if(Flag == 1)
            {
                        // Flag 1 selects records settled by the employee, with balance_dat between
                        // the begin and end dates. BETWEEN includes both ends. Reprints are
                        // included when their registration was settled in that range.
                        strSql = @"select a.invno_chr as invono, a.flag_int as flag, a.balanceemp_chr as empid  
                          from t_opr_patientregister a
                         where a.balanceemp_chr = ?
                           and (a.balance_dat between ? and ?)
                           and a.hjalririaid_chr = ?
                        union all 

                        select a.repprninvono_vchr, 9 as flag, a.printemp_chr as empid  
                          from t_opr_invoicerepeatprint a,
                               t_opr_patientregister b 
                         where a.seqid_chr = b.registerid_chr 
                           and a.type_chr = '2' 
                           and b.balance_dat is not null 
                           and a.printemp_chr = ?
                           and (b.balance_dat between ? and ?)
                           and a.hjalririaid_chr = ?
                           and b.hjalririaid_chr = ?";
                        // There are 9 parameters: employee, begin, end and hospital for the first
                        // part, then employee, begin, end and both hospital ids for the reprint
                        // part.
                        objHrp.CreateDatabaseParameter(9, out objParams);
                        objParams[0].Value = EmpID;
                        objParams[1].Value = Convert.ToDateTime(p_strBeginDate);
                        objParams[2].Value = Convert.ToDateTime(p_strEndDate);
                        objParams[3].Value = p_strHjalririaId;
                        objParams[4].Value = EmpID;
                        objParams[5].Value = Convert.ToDateTime(p_strBeginDate);
                        objParams[6].Value = Convert.ToDateTime(p_strEndDate);
                        objParams[7].Value = p_strHjalririaId;
                        objParams[8].Value = p_strHjalririaId;
            }
			
			try
			{
				// The query runs for whichever branch set strSql and objParams.
				lngRes = objHrp.lngGetDataTableWithParameters(strSql, out dt, objParams);
			}
			catch(Exception objEx)
			{
				// The exception is logged and swallowed. lngRes keeps its initial 0 and dt keeps
				// the empty table created at the start, unless the call had already replaced it.
				string strErrorMessage = objEx.Message;
				jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
				//Write log;
				bool blnRes = objLogger.LogError(objEx);
			}
			finally
			{
				// The service is disposed in the finally block, so it is released whether the
				// query succeeded or threw.
				objHrp.Dispose();
				objHrp = null;
			}
			return lngRes;
           
		}
	}
}
