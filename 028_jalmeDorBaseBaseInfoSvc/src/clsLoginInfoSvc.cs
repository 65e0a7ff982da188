/*
 * Reads and clears the login log kept in t_sys_log, with each query scoped to one hjalriria ID.
 * Every method creates its own clsHRPTableService, binds positional ? parameters in the order they
 * appear in the SQL, runs one statement, and disposes the service in finally. Exceptions are
 * logged and swallowed, so callers see only the returned status, which stays 0 when the call
 * throws before a result is assigned. Date ranges arrive as strings and are parsed with
 * DateTime.Parse before binding.
 */
using System;
using System.Data ;
using jalmeDor.Pub.Utility ;
using System.EnterpriseServices;
using System.Security.Principal ;
using jalmeDor.Base.MiddleTier ;
using jalmeDor.Base.HRPService ;



namespace jalmeDor.Base.BaseInfo.Svc
{
	/// <summary>
	/// clsLoginInfoSvc 登录日志服务类
	/// </summary>
	[Transaction(TransactionOption.Required)]
	[ObjectPooling(true)]
	public class clsLoginInfoSvc:clsMiddleTierBase 
	{
		/// <summary>
		/// 查询登录日志
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_strFDate"></param>
		/// <param name="p_strToDate"></param>
		/// <param name="p_strHjalririaID"></param>
		/// <param name="dtbResult"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngFindLoginInfoList(IPrincipal p_objPrincipal,string p_strFDate,string p_strToDate,string p_strHjalririaID,out DataTable dtbResult)
		{
			long lngRes = 0;
			// The out table is created before the try, so a parse failure or a query exception
			// still hands the caller an empty, non-null table.
			dtbResult		= new DataTable();
			// Both joins are left joins, so log rows whose role or employee is missing still
			// appear, with null role and name columns.
			string strSql	= @"select idx_int,
                                   macname_vchr,
                                   mac_vchr,
                                   logtime_dat,
                                   exittime_dat,
                                   t_sys_role.name_vchr,
                                   firstname_vchr,
                                   lastname_vchr
                              from t_sys_log
                              left join t_sys_role
                                on t_sys_log.rolid_chr = t_sys_role.roleid_chr
                              left join t_bse_employee
                                on t_sys_log.empid_chr = t_bse_employee.empid_chr
                             where t_sys_log.logtime_dat between ? and ?
                               and t_sys_log.hjalririaid_chr=?
                             order by idx_int";
			clsHRPTableService obj = new clsHRPTableService();
			
			try
			{
				IDataParameter[] dataParameters=null;
				obj.CreateDatabaseParameter(3,out dataParameters);
				dataParameters[0].DbType=DbType.DateTime;
				// DateTime.Parse throws on text it cannot read; the catch logs it and the method
				// returns 0. BETWEEN includes both end points, so a To date given without a time
				// part stops at midnight at the start of that day.
				dataParameters[0].Value=DateTime.Parse(p_strFDate);
				dataParameters[1].DbType=DbType.DateTime;
				dataParameters[1].Value=DateTime.Parse(p_strToDate);
				dataParameters[2].DbType=DbType.String;
				dataParameters[2].Value=p_strHjalririaID;
				// lngRes carries the service status straight back; it stays 0 if an exception
				// fires before this assignment.
				lngRes=obj.lngGetDataTableWithParameters(strSql,out dtbResult,dataParameters);
			}
			catch(Exception exep)
			{
				clsLogText log=new clsLogText();
				log.LogError(exep);
			}
			finally
			{
				obj.Dispose();
				obj=null;
			}
			return lngRes;
		}

		/// <summary>
		/// 删除所有登录日志
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_strHjalririaID"></param>
		/// <returns></returns>
		[AutoComplete]
		public long m_lngDelAllLoginInfo(IPrincipal p_objPrincipal,string p_strHjalririaID)
		{
			long lngRes=0;
			string strSql="delete from t_sys_log where hjalririaid_chr=?";
			clsHRPTableService obj=new clsHRPTableService();
			try
			{
				IDataParameter[] dataParameters=null;
				obj.CreateDatabaseParameter(1,out dataParameters);
				dataParameters[0].Value = p_strHjalririaID;
				// Removes every log row of the given hjalriria in one statement, whatever its
				// date, and passes the result straight back.
				lngRes=obj.lngExecuteProc(strSql,dataParameters);
			}
			catch(Exception exep)
			{
				clsLogText log=new clsLogText();
				log.LogError(exep);
			}
		
			finally
			{
				obj.Dispose();
				obj=null;
			}
			return lngRes;
		}

		#region 查询医生名称
		/// <summary>
		/// 查询医生名称
		/// </summary>
		/// <param name="p_strHjalririaID"></param>
		/// <param name="p_dtResult"></param>
		/// <returns></returns>
		[AutoComplete]  
		public long m_lngGetDoctorList(string p_strHjalririaID,out DataTable p_dtResult)
		{
			p_dtResult   = new DataTable();
			long lngRes=0;
			// DISTINCT collapses the many log rows of one employee into a single entry, so each
			// employee who has logged in to the hjalriria appears once, sorted by pycode_chr.
			string strSql = @"select distinct b.empno_chr, b.lastname_vchr, b.pycode_chr, a.empid_chr
                                from t_sys_log a, t_bse_employee b
                               where a.empid_chr = b.empid_chr
                                and a.hjalririaid_chr=?
                                and b.hjalririaid_chr=?
                               order by b.pycode_chr";


			clsHRPTableService obj = new clsHRPTableService();
			try
			{
				IDataParameter [] objIDataParameter=null;
				obj.CreateDatabaseParameter(2,out  objIDataParameter);
                // The hjalriria ID is bound twice because both tables are filtered on it.
                objIDataParameter[0].Value = p_strHjalririaID;
                objIDataParameter[1].Value = p_strHjalririaID;
				lngRes = obj.lngGetDataTableWithParameters(strSql,out  p_dtResult,objIDataParameter);

				// Columns are renamed only when rows came back, so an empty result keeps the raw
				// column names. empid_chr is never renamed and stays usable as a key.
				if(lngRes>0 && p_dtResult.Rows.Count>0)
				{
					p_dtResult.Columns["empno_chr"].ColumnName = "工  号";
					p_dtResult.Columns["lastname_vchr"].ColumnName = "姓    名";
					p_dtResult.Columns["pycode_chr"].ColumnName ="拼 音 码";
					p_dtResult.AcceptChanges();
				}
				strSql=null;
			}
			catch(Exception exep)
			{
				clsLogText log=new clsLogText();
				log.LogError(exep);
				log=null;
			}
			finally
			{
				obj.Dispose();
				obj=null;
			}

			return lngRes;
		}
		#endregion

		#region 查询登录日志列表
		/// <summary>
		/// 按医生查询登录日志列表
		/// </summary>
		/// <param name="p_strEmpId"></param>
		/// <param name="p_strBeginDate"></param>
		/// <param name="p_strEndDate"></param>
		/// <param name="p_strHjalririaID"></param>
		/// <param name="p_dtbRersult"></param>
		/// <returns></returns>
		[AutoComplete]  
		public long m_lngGetLoginDoctorList(string p_strEmpId,string p_strBeginDate,string p_strEndDate,string p_strHjalririaID,out DataTable p_dtbRersult)
		{
			p_dtbRersult   = new DataTable();
			long lngRes=0;
            // The employee filter is optional. The exact text "and a.empid_chr = ?" is removed by
            // string match when no employee ID is given, so editing that fragment here means
            // editing the Replace call below as well.
            string strSql = @"select b.empno_chr,
                                            b.lastname_vchr,
                                            a.logtime_dat,
                                            a.exittime_dat,
                                            a.macname_vchr,
                                            a.mac_vchr,
                                            a.idx_int
                                       from t_sys_log a, t_bse_employee b
                                      where a.empid_chr = b.empid_chr and a.empid_chr = ?
                                        and a.logtime_dat between ? and ?
                                        and a.hjalririaid_chr=?
                                        and b.hjalririaid_chr=?
                                      order by a.logtime_dat";
			
			clsHRPTableService obj = new clsHRPTableService();
			try
			{
                IDataParameter[] objIDataParameter = null;
                // The two branches differ only by the leading employee slot. With an employee ID
                // the five slots are employee, begin, end, hjalriria, hjalriria. Without one the
                // placeholder is gone and the other four move down to slots 0 through 3.
                if (string.IsNullOrEmpty(p_strEmpId))
                {
                    strSql=strSql.Replace("and a.empid_chr = ?", " ");
                    obj.CreateDatabaseParameter(4, out objIDataParameter);
                    objIDataParameter[0].DbType = DbType.DateTime;
                    objIDataParameter[0].Value = DateTime.Parse(p_strBeginDate);
                    objIDataParameter[1].DbType = DbType.DateTime;
                    objIDataParameter[1].Value = DateTime.Parse(p_strEndDate);
                    objIDataParameter[2].DbType=DbType.String;
                    objIDataParameter[2].Value= p_strHjalririaID;
                    objIDataParameter[3].DbType = DbType.String;
                    objIDataParameter[3].Value = p_strHjalririaID;
                }
                else
                {
                    obj.CreateDatabaseParameter(5, out objIDataParameter);
                    objIDataParameter[0].Value = p_strEmpId;
                    objIDataParameter[1].DbType = DbType.DateTime;
                    objIDataParameter[1].Value = DateTime.Parse(p_strBeginDate);
                    objIDataParameter[2].DbType = DbType.DateTime;
                    objIDataParameter[2].Value = DateTime.Parse(p_strEndDate);
                    objIDataParameter[3].DbType=DbType.String;
                    objIDataParameter[3].Value=p_strHjalririaID;
                    objIDataParameter[4].DbType = DbType.String;
                    objIDataParameter[4].Value = p_strHjalririaID;
                }
                // Rows come back ordered by login time. An unparsable begin or end date throws
                // before this call and leaves the empty table created above.
                lngRes = obj.lngGetDataTableWithParameters(strSql, out p_dtbRersult, objIDataParameter);
				strSql=null;
			}
			catch(Exception exep)
			{
				clsLogText log=new clsLogText();
				log.LogError(exep);
				log=null;
			}
			finally
			{
				obj.Dispose();
				obj=null;
			}

			return lngRes;
		}
		#endregion
	}
}
