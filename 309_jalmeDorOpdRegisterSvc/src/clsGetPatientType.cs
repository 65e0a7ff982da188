/*
 * Reads registration data for the outpatient desk from the database: a patient pay type's fee
 * flag, the doctors scheduled for today, active discount date ranges and active pay types. Each
 * method builds its own clsHRPTableService, binds positional "?" parameters in the order they
 * appear in the SQL, runs one query and disposes the service in finally. Failures are logged and
 * not rethrown, so the caller only gets the query's result code, and the output table or value
 * keeps its default (null or 0) if the query throws.
 */
using System;
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using System.EnterpriseServices;

using jalmeDor.Pub.Utility;
using System.Data.SqlClient;

namespace jalmeDor.Opd.Register.Svc
{
	/// <summary>
	/// 中间层
	/// </summary>
	[ObjectPooling(true)]
    [Transaction(TransactionOption.Supported)]
    public class clsGetPatientType : clsMiddleTierBase
	{
		public clsGetPatientType()
		{
		}
		/// <summary>
		/// 判断病人是否免挂号费
		/// </summary>
		[AutoComplete]
        public long m_mthGetPatientInfo(string strPatientType, string p_strHjalririaID, out int intPatientType)
        {
            long lngRes = 0;
            intPatientType = 0;
            DataTable dtbPatientType = null;
            string strSql = "select payflag_dec from t_bse_patientpaytype "
                + " where hjalririaid_chr = ?"
                + " and paytypeid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            IDataParameter[] objParams = null;
            // The two parameters fill the "?" placeholders by position: hospital id first, then
            // the trimmed pay type id.
            objHRPServ.CreateDatabaseParameter(2, out objParams);
            objParams[0].Value = p_strHjalririaID;
            objParams[1].Value = strPatientType.Trim();
            try
            {
                // lngRes is returned unchanged, so if this call throws, the caller gets 0 and
                // intPatientType stays 0.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtbPatientType, objParams);
                if (lngRes > 0 && dtbPatientType != null)
                {
                    try
                    {
                        // Only the first row's flag is used; if the query matched no rows, Rows[0]
                        // throws and the inner catch leaves intPatientType at 0, as it does for a
                        // flag such as "1.5" that Convert.ToInt16 cannot parse.
                        intPatientType = Convert.ToInt16(dtbPatientType.Rows[0]["PAYFLAG_DEC"].ToString().Trim());
                    }
                    catch
                    {
                        intPatientType = 0;
                    }
                }
                else
                {
                    intPatientType = 0;
                }
            }
            catch (Exception objEx)
            {
                string strErrMsg = objEx.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRe = objLogText.LogError(objEx);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

		/// <summary>
		/// 查询当前就诊的医生
		/// </summary>
		[AutoComplete]
		public long m_lngGetNowRegister(string p_strRegType,string strDeptReg,string strTimeReg,string p_strHjalririaID, out DataTable dtResult)
		{
			long lngRes = 0;
			dtResult = null;

			string strSql = string.Empty;
			string strWhere = string.Empty;

			// "上午" and "下午" also accept all-day ("全天") plans, "晚上" matches evening plans only, and
			// any other value leaves strWhere empty so no period filter is applied.
			if (strTimeReg == "上午")
			{
				strWhere = "and (a.planperiod_chr = '上午' or a.planperiod_chr = '全天') ";
			}

			if (strTimeReg == "下午")
			{
				strWhere = "and (a.planperiod_chr = '下午' or a.planperiod_chr = '全天') ";
			}

			if (strTimeReg == "晚上")
			{
				strWhere = "and a.planperiod_chr = '晚上'";
			}

			// The {0} placeholder receives the period clause, and rows are ordered by how many
			// patients each doctor has seen, fewest first.
			strSql = @"select b.empid_chr,b.lastname_vchr,b.empno_chr,b.pycode_chr,nvl(a.maxdiagtimes_int,0) as maxdiagtimes_int,nvl(a.optimes_int,0) as optimes_int,a.opaddress_vchr
                              from t_opr_opdoctorplan a,t_bse_employee b
                             where a.registertypeid_chr = ?
                               and a.opdept_chr = ?
                               and a.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and a.opdcotor_chr = b.empid_chr
                               {0}
                               and a.plandate_dat = to_date(?, 'yyyy-MM-dd')
                               order by nvl(a.optimes_int,0)";

            // Only strWhere is formatted in, and it comes from the fixed literals above, while
            // every caller-supplied value still goes through the parameters.
            strSql = string.Format(strSql, strWhere);

			clsHRPTableService objHRPServ = new clsHRPTableService();
			IDataParameter[] objParams = null;
			objHRPServ.CreateDatabaseParameter(5, out objParams);
			objParams[0].Value	= p_strRegType;
			objParams[1].Value	= strDeptReg;
			objParams[2].Value	= p_strHjalririaID;
			// The hospital id is bound twice because both the plan table and the employee table
			// are filtered on it.
			objParams[3].Value	= p_strHjalririaID;
			// Today's date is formatted to match the to_date mask 'yyyy-MM-dd' in the SQL.
			objParams[4].Value	= DateTime.Now.ToString("yyyy-MM-dd");

			try
			{
				lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out dtResult, objParams);

				if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
				{
					for (int i = 0; i < dtResult.Rows.Count; i++)
					{
						DataRow dtrTemp = dtResult.Rows[i];

						// A maximum of 0 puts no cap on the doctor, so the row is always kept.
						if (Convert.ToInt32(dtrTemp["maxdiagtimes_int"]) == 0)
						{
							continue;
						}

						// A doctor whose visit count has reached the cap is dropped; for example,
						// a row with optimes_int 20 and maxdiagtimes_int 20 is removed.
						if (Convert.ToInt32(dtrTemp["optimes_int"]) >= Convert.ToInt32(dtrTemp["maxdiagtimes_int"]))
						{
							dtResult.Rows.RemoveAt(i);
							// RemoveAt moves the next row down into index i, so i is stepped back
							// to check it; after removing row 0, i becomes -1 and the loop's
							// increment returns it to 0.
							i--;
						}
					}
				}
			}
			catch(Exception exc)
			{
				//记录错误日志
				clsLogText objLogText = new clsLogText();
				bool blnRe = objLogText.LogError(exc);
				objLogText = null;
			}
			finally
			{
				objHRPServ.Dispose();
				objHRPServ = null;
			}
			return lngRes;
		}

		[AutoComplete]
		public long m_lngGetDiscountDateTimeScope(string p_strHjalririaID, out DataTable p_dtbScope)
		{
			p_dtbScope = null;
			long lngRes = 0;
			clsHRPTableService objHRPServ = new clsHRPTableService();
			try
			{
				// The (+) outer join keeps a scope that has no department rows, returning it with
				// a null deptid_chr. Only scopes whose begin and end dates cover today's date
				// (trunc(sysdate)) are returned.
				string strSql = @"select t.begindate_dat, t.enddate_dat, a.deptid_chr,t.chargeid,t.chargemoney, t.feetype_int
                              from t_opr_discountdatescope t, t_opr_discountdatescope_dept a
                             where t.id = a.scopeid_vchr(+)
                               and t.enddate_dat >= trunc(sysdate)
                               and t.begindate_dat <= trunc(sysdate)
                               and a.hjalririaid_chr(+) = ?
                               and t.hjalririaid_chr = ?";

				IDataParameter[] objParams = null;
				objHRPServ.CreateDatabaseParameter(2, out objParams);
				// The first "?" is the department table's hospital filter inside the outer join,
				// and the second is the scope table's.
				objParams[0].Value = p_strHjalririaID;
				objParams[1].Value = p_strHjalririaID;

				lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtbScope, objParams);
			}
			catch(Exception exc)
			{
				//记录错误日志
				string strErrMsg = exc.Message;
				clsLogText objLogText = new clsLogText();
				bool blnRe = objLogText.LogError(exc);
			}
			finally
			{
				objHRPServ.Dispose();
				objHRPServ = null;
			}
			return lngRes;
		}

        [AutoComplete]
        public long m_lngGetDiscountDateTimeScope_Obdatix(string p_strHjalririaID, out DataTable p_dtbScope)
        {
            p_dtbScope = null;
            long lngRes = 0;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // This query returns the date ranges covering today together with their
                // registration type, and it has no department join.
                string strSql = @"select t.begindate_dat, t.enddate_dat, t.regtypeid_chr
                              from t_opr_discountdatescope_obdatix t
                             where t.enddate_dat >= trunc(sysdate)
                               and t.begindate_dat <= trunc(sysdate)
                               and t.hjalririaid_chr = ?";

                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strHjalririaID;

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out p_dtbScope, objParams);
            }
            catch (Exception exc)
            {
                //记录错误日志
                string strErrMsg = exc.Message;
                clsLogText objLogText = new clsLogText();
                bool blnRe = objLogText.LogError(exc);
            }
            finally
            {
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            return lngRes;
        }

		[AutoComplete]
		public long m_lngGetDiscountPayType(string p_strHjalririaID, out DataTable p_dtbPayType)
		{
			p_dtbPayType = null;
			long lngRes = 0;
			clsHRPTableService objHRPServ = new clsHRPTableService();
			try
			{
				// The substr/instr pair strips everything up to the first '.', so "1.Self" becomes
				// "Self". A name with no '.' makes instr return 0 and is returned whole.
				string strSql = @"select t.paytypeid_vchr,
                                       substr(t.paytype_vchr, instr(t.paytype_vchr, '.') + 1) paytypename
                                  from t_bse_paytype t
                                 where t.status_int = 1";

				// No parameter is bound, so p_strHjalririaID plays no part in this query, and only
				// pay types with status_int 1 are returned.
				lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSql, out p_dtbPayType);
			}
			catch(Exception exc)
			{
				//记录错误日志
				string strErrMsg = exc.Message;
				clsLogText objLogText = new clsLogText();
				bool blnRe = objLogText.LogError(exc);
			}
			finally
			{
				// Disposal runs in finally so the service is released whether the query succeeded
				// or was logged as an error.
				objHRPServ.Dispose();
				objHRPServ = null;
			}
			return lngRes;
		}

    }
}
