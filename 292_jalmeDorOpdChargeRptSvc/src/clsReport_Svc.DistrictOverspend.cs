/*
 * Builds hospital charge report data by running parameterized Oracle-dialect SQL through
 * clsHRPTableService. The main method runs four queries for outpatient and inpatient money, visit
 * counts and bed days, and tags every row with flag 11 or 99 from the patient's district and age.
 * IN lists are written as the markers (#) and (*), which two private helpers expand into "?" lists
 * and then fill with values by position. Two further methods read the active quota districts and
 * sum unreconciled outpatient charges per operator. Each public method creates its own
 * clsHRPTableService, logs any exception from its query block through clsLogText, and returns the
 * service's long result code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using System.Data;
using jalmeDor.Pub.Utility;
using System.EnterpriseServices;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
	/// <summary>
	/// 报表功能服务类 
	/// </summary>
	public partial class clsReport_Svc : clsMiddleTierBase
	{
		#region 区属新政超支预结算相关

		/// <summary>
		/// [AutoComplete()]
		/// 区属新政超支预结算相关
		/// </summary>		
		/// <param name="strRptIDMZ">门诊RPTID</param>
		/// <param name="strRptIDZY">住院RPTID</param>
		/// <param name="p_strAreaSocializedIDArr">费用类型</param>
		/// <param name="p_strStartDate">统计开始日期</param>
		/// <param name="p_strEndDate">统计结束日期</param>
		/// <param name="p_strAreaArr">是否属于区属</param>
		/// <param name="dtMZ">汇总门诊</param>
		/// <param name="dtMZDetail">门诊明细</param>
		/// <param name="dtZY">汇总住院</param>
		/// <param name="dtZYDetail">住院明细</param>
		[AutoComplete()]
		public long m_lngQugongfeiMZZY(string strRptIDMZ, string strRptIDZY, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, string[] p_strAreaArr, string p_strHjalririaID , out DataTable dtMZ, out DataTable dtMZDetail, out DataTable dtZY, out DataTable dtZYDetail)
		{
			// Each query overwrites lngRes, so the method returns the result code of the last
			// query that ran. It stays 0 on the early return.
			long lngRes = 0;
			// The out tables start as null. A caller sees null for any query that was not reached,
			// for example all four when the input check fails.
			dtMZ = null;
			dtZY = null;
			dtZYDetail = null;
			dtMZDetail = null;
			string strSQL = string.Empty;
			// Returning here when a list is empty also keeps every expanded IN list non-empty. The
			// hjalriria ID and the report IDs are not checked, and a null one is bound as DBNull.
			if (p_strAreaSocializedIDArr == null || p_strAreaSocializedIDArr.Length <= 0 || string.IsNullOrEmpty(p_strStartDate) || string.IsNullOrEmpty(p_strEndDate) || p_strAreaArr == null || p_strAreaArr.Length <= 0)
			{
				
				return lngRes;
			}

			IDataParameter[] p_objIDataParameterArr = null;
			clsHRPTableService objHRPSvc = new clsHRPTableService();
			try
			{
				#region 门诊汇总
				// Parameters bind by position, so every list below must follow the order in which
				// its "?" marks appear in the SQL text. Here that is five hjalriria IDs (a, b, d,
				// c1, c2), the report ID, the districts for (*), the pay types for (#), then the
				// start and end dates.
				strSQL = @"select flag,groupid_chr,
       sum(totalsum_mny) as totalsum_mny,
       sum(acctsum_mny) as acctsum_mny
  from (select case
                 when d.district_vchr = '越秀区' and
                      ceil(a.operdate_dat - d.birth_dat) / 365 > 50 then
                  11
                 else
                  99
               end as flag,
               c.groupid_chr,
               sum(b.totalsum_mny) as totalsum_mny,
               sum(b.acctsum_mny) as acctsum_mny
          from  (select * from t_opr_charge where hjalririaid_chr = ?) a,
                (select * from t_opr_chargecat_plus where hjalririaid_chr = ?) b,
                (select * from t_bse_patient where hjalririaid_chr = ?) d,
               (select c1.groupid_chr, c1.groupname_chr, c2.typeid_chr
                  from  (select * from t_aid_rpt_gop_def where hjalririaid_chr = ?) c1,
                        (select * from t_aid_rpt_gop_rla where hjalririaid_chr = ?) c2
                 where c1.rptid_chr = c2.rptid_chr
                   and c1.groupid_chr = c2.groupid_chr
                   and c1.rptid_chr = ?) c
         where a.chargeno_chr = b.chargeno_chr
           and b.itemcatid_chr = c.typeid_chr(+)
           and a.patientid_chr = d.patientid_chr
           and d.district_vchr in (*)
           and a.paytypeid_chr in (#)
           and a.operdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by a.paytypeid_chr,
                  c.groupid_chr,
                  d.district_vchr,
                  a.operdate_dat,
                  d.birth_dat)
 group by flag,groupid_chr";
				// The inner query tags a row 11 when the district equals the literal in the CASE
				// and the age exceeds 50, and 99 otherwise. ceil runs on the day difference before
				// the division by 365, so 18251 days gives about 50.003 and flag 11, while 18250
				// days gives exactly 50 and flag 99. The (+) join keeps charge categories that
				// have no group row, and their groupid_chr comes back null.
				List<string> lstParm = null;

				// The replacement is plain text, so each marker must appear exactly once in that
				// form. Three pay types, for example, become "(?, ?, ?)".
				strSQL = strSQL.Replace("(#)", "(" + m_strGetInPlaceholders(p_strAreaSocializedIDArr.Length) + ")");
				strSQL = strSQL.Replace("(*)", "(" + m_strGetInPlaceholders(p_strAreaArr.Length) + ")");
				lstParm = new List<string>();
				for (int i = 0; i < 5; i++)
				{
					lstParm.Add(p_strHjalririaID);
				}
				lstParm.Add(strRptIDMZ);
				lstParm.AddRange(p_strAreaArr);
				lstParm.AddRange(p_strAreaSocializedIDArr);
				lstParm.Add(p_strStartDate);
				lstParm.Add(p_strEndDate);
				//参数化
				objHRPSvc.CreateDatabaseParameter(lstParm.Count, out p_objIDataParameterArr);
				// The parameter array is sized from the value list, so the SQL's "?" count and the
				// list have to be changed together.
				m_mthSetParameterValues(p_objIDataParameterArr, lstParm);
				// dtMZ gets one row per flag and group, with the summed totalsum_mny and
				// acctsum_mny.
				lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtMZ, p_objIDataParameterArr);
				#endregion

				#region 门诊计算人次

				// Counts outpatient visits per flag. A charge with type_int 1 or 3 adds 1 and any
				// other type subtracts 1, so three type-1 charges and one type-2 charge give
				// mzrenshu 2. This query does not use the report ID.
				strSQL = @"select flag,
       sum(case
             when type_int in (1, 3) then
              1
             else
              -1
           end) as mzrenshu
  from (select case
                 when d.district_vchr = '越秀区' and
                      ceil(a.operdate_dat - d.birth_dat) / 365 > 50 then
                  11
                 else
                  99
               end as flag,
               a.type_int
          from t_opr_charge a, t_bse_patient d
         where a.paytypeid_chr in (#)
           and a.patientid_chr = d.patientid_chr
           and d.district_vchr in (*)
           and a.hjalririaid_chr = ?
           and d.hjalririaid_chr = ?
           and a.operdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
 group by flag";

				strSQL = strSQL.Replace("(#)", "(" + m_strGetInPlaceholders(p_strAreaSocializedIDArr.Length) + ")");
				strSQL = strSQL.Replace("(*)", "(" + m_strGetInPlaceholders(p_strAreaArr.Length) + ")");
				// (#) comes before (*) in this WHERE clause, so the order here is pay types,
				// districts, the hjalriria IDs for a and then d, and finally the dates.
				lstParm = new List<string>();
				lstParm.AddRange(p_strAreaSocializedIDArr);
				lstParm.AddRange(p_strAreaArr);
				lstParm.Add(p_strHjalririaID);
				lstParm.Add(p_strHjalririaID);
				lstParm.Add(p_strStartDate);
				lstParm.Add(p_strEndDate);
				//参数化
				objHRPSvc.CreateDatabaseParameter(lstParm.Count, out p_objIDataParameterArr);
				m_mthSetParameterValues(p_objIDataParameterArr, lstParm);
				// dtMZDetail gets one row per flag holding mzrenshu.
				lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtMZDetail, p_objIDataParameterArr);

				#endregion

				#region 住院汇总

				// Age is measured at the admission date, using the birth date from the
				// registration detail. The date range applies to each charge entry's operdate_dat,
				// entries with discount_dec 100 are left out, and the plain join drops entries
				// whose calccateid_chr has no group row.
				strSQL = @"select flag,
       groupid_chr,
       sum(totalmoney_dec) as totalmoney_dec,
       sum(acctmoney_dec) as acctmoney_dec
  from (select case
                 when b.district_vchr = '越秀区' and
                      ceil(b.inpatient_dat - d.birth_dat) / 365 > 50 then
                  11
                 else
                  99
               end as flag,
               a.groupid_chr,
               sum(t.totalmoney_dec) as totalmoney_dec,
               sum(t.acctmoney_dec) as acctmoney_dec
          from t_opr_bih_chargeitementry t,
               t_aid_rpt_gop_rla         a,
               t_opr_bih_register        b,
               t_opr_bih_registerdetail  d
         where t.calccateid_chr = a.typeid_chr
           and b.registerid_chr = d.registerid_chr
           and a.rptid_chr = ?
           and t.registerid_chr = b.registerid_chr
           and b.district_vchr in (*)
           and b.paytypeid_chr in (#)
           and t.hjalririaid_chr = ?
           and a.hjalririaid_chr = ?
           and b.hjalririaid_chr = ?
           and d.hjalririaid_chr = ?
           and t.discount_dec <> 100
           and t.operdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by b.district_vchr,
                  a.groupid_chr,
                  b.inpatient_dat,
                  d.birth_dat)
 group by flag, groupid_chr";

				strSQL = strSQL.Replace("(#)", "(" + m_strGetInPlaceholders(p_strAreaSocializedIDArr.Length) + ")");
				strSQL = strSQL.Replace("(*)", "(" + m_strGetInPlaceholders(p_strAreaArr.Length) + ")");
				lstParm = new List<string>();
				// The report ID comes first because its "?" is the first one in the WHERE clause.
				// The four hjalriria IDs follow the district and pay type lists.
				lstParm.Add(strRptIDZY);
				lstParm.AddRange(p_strAreaArr);
				lstParm.AddRange(p_strAreaSocializedIDArr);
				// These four IDs match t, a, b and d, in the order their conditions appear.
				for (int i = 0; i < 4; i++)
				{
					lstParm.Add(p_strHjalririaID);
				}
				lstParm.Add(p_strStartDate);
				lstParm.Add(p_strEndDate);
				//参数化
				objHRPSvc.CreateDatabaseParameter(lstParm.Count, out p_objIDataParameterArr);
				m_mthSetParameterValues(p_objIDataParameterArr, lstParm);
				// dtZY gets one row per flag and group, with the summed totalmoney_dec and
				// acctmoney_dec.
				lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtZY, p_objIDataParameterArr);

				#endregion

				#region 住院计算人次和天数
				// A stay counts only when its register has status 1 and pstatus 3 and it has a
				// leave record with status 1 and pstatus 1. The latest class-2, type-1 charge date
				// for one of its charge numbers must also fall in the range. Days are
				// ceil(discharge minus admission) plus 1, so a noon admission with a 09:00
				// discharge two days later gives ceil(1.875) plus 1, which is 3. zyrenci counts
				// joined rows, not distinct registrations.
				strSQL = @"select flag, sum(zyrenci) as zyrenci, sum(zytianshu) as zytianshu
  from (select case
                 when a.district_vchr = '越秀区' and
                      ceil(a.inpatient_dat - b.birth_dat) / 365 > 50 then
                  11
                 else
                  99
               end as flag,
               count(a.paytypeid_chr) zyrenci,
               sum(ceil(c.outhjalriria_dat - a.inpatient_dat) + 1) as zytianshu
          from  (select * from t_opr_bih_register where hjalririaid_chr = ?) a
         inner join  (select * from t_opr_bih_registerdetail where hjalririaid_chr = ?) b on a.registerid_chr =
                                                  b.registerid_chr
                                              and b.status_int = 1
         inner join  (select * from t_opr_bih_leave where hjalririaid_chr = ?) c on a.registerid_chr = c.registerid_chr
                                     and c.status_int = 1
                                     and c.pstatus_int = 1
        
         inner join (select t1.registerid_chr,
                           max(t2.operdate_dat) chargedate,
                           t2.chargeno_chr
                      from  (select * from t_opr_bih_register where hjalririaid_chr = ?) t1,
                            (select * from t_opr_bih_charge where hjalririaid_chr = ?) t2
                     where t1.registerid_chr = t2.registerid_chr
                       and t1.status_int = 1
                       and t1.pstatus_int = 3
                       and t2.status_int = 1
                       and t2.class_int = 2
                       and t2.type_int = 1
                     group by t1.registerid_chr, t2.chargeno_chr) d on d.registerid_chr =
                                                                       a.registerid_chr
         inner join  (select * from t_opr_bih_charge where hjalririaid_chr = ?) e on e.registerid_chr =
                                          a.registerid_chr
                                      and e.chargeno_chr = d.chargeno_chr
                                      and e.status_int = 1
         where a.status_int = 1
           and a.pstatus_int = 3
           and a.paytypeid_chr in (#)
           and a.district_vchr in (*)
           and d.chargedate between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by a.district_vchr, a.inpatient_dat, b.birth_dat)
 group by flag";

				strSQL = strSQL.Replace("(#)", "(" + m_strGetInPlaceholders(p_strAreaSocializedIDArr.Length) + ")");
				strSQL = strSQL.Replace("(*)", "(" + m_strGetInPlaceholders(p_strAreaArr.Length) + ")");
				lstParm = new List<string>();
				// Six hjalriria IDs, one for each filtered subquery in text order (a, b, c, t1, t2,
				// e). After them come pay types and then districts, matching the order of (#) and
				// (*).
				for (int i = 0; i < 6; i++)
				{
					lstParm.Add(p_strHjalririaID);
				}
				lstParm.AddRange(p_strAreaSocializedIDArr);
				lstParm.AddRange(p_strAreaArr);
				lstParm.Add(p_strStartDate);
				lstParm.Add(p_strEndDate);
				//参数化
				objHRPSvc.CreateDatabaseParameter(lstParm.Count, out p_objIDataParameterArr);
				m_mthSetParameterValues(p_objIDataParameterArr, lstParm);
				// dtZYDetail gets one row per flag with zyrenci and zytianshu.
				lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtZYDetail, p_objIDataParameterArr);

				#endregion
			}
			catch (Exception ex)
			{
				// The exception is logged and not rethrown. Tables filled before the failure stay
				// set, later ones stay null, and lngRes keeps the last completed result.
				clsLogText objLogText = new clsLogText();
				objLogText.LogDetailError(ex, true);
			}
			finally
			{
				objHRPSvc = null;
				p_strAreaSocializedIDArr = null;
				p_strAreaArr = null;
				p_strStartDate = null;
				p_strEndDate = null;
			}
			return lngRes;
		}

		/// <summary>
		/// 生成IN子句的参数占位符
		/// </summary>
		/// <param name="p_intCount">参数个数</param>
		private static string m_strGetInPlaceholders(int p_intCount)
		{
			// Returns "?, ?, ?" for 3 and an empty string for 0. The main method's input check
			// keeps its counts above 0.
			StringBuilder sbPlaceholders = new StringBuilder();
			for (int i = 0; i < p_intCount; i++)
			{
				if (i > 0)
				{
					sbPlaceholders.Append(", ");
				}
				sbPlaceholders.Append("?");
			}
			return sbPlaceholders.ToString();
		}

		/// <summary>
		/// 按顺序给参数赋值
		/// </summary>
		/// <param name="p_objParameterArr">参数</param>
		/// <param name="p_lstValues">参数值</param>
		private static void m_mthSetParameterValues(IDataParameter[] p_objParameterArr, List<string> p_lstValues)
		{
			// The loop runs over the values, not the array, so the array must be at least as long
			// as the list. A null value is stored as DBNull.Value because the provider does not
			// accept a plain null.
			for (int i = 0; i < p_lstValues.Count; i++)
			{
				p_objParameterArr[i].Value = (object)p_lstValues[i] ?? DBNull.Value;
			}
		}
		#endregion

        #region 个统相关
        /// <summary>
		/// 获取区域
		/// [AutoComplete()]
		/// </summary>
		/// <param name="p_strHjalririaID">医院编码</param>
		/// <param name="p_dtDistrict">区域</param>
		[AutoComplete()]
		public long m_lngGetDistrict(string p_strHjalririaID, out DataTable p_dtDistrict)
		{
			// lngRes stays -1 when the query throws. The table is created up front, so the caller
			// never receives null.
			long lngRes = -1;
			p_dtDistrict = new DataTable();
			clsHRPTableService objHRPTableService = new clsHRPTableService();
			try
			{
				// Returns only quota rows where flag_int and status_int are both 1 for the given
				// hospital code.
				string strSql = @"select a.pcqcode_vchr, a.pcqname_vchr, a.quotamoney_dec, a.flag_int,
                                             a.status_int
                                        from t_aid_prochargesquota a
                                       where a.flag_int = 1 and a.status_int = 1 and a.hjalririaid_chr = ?";
				IDataParameter[] idParms = null;
				objHRPTableService.CreateDatabaseParameter(1, out idParms);
				// A null hospital code is bound as DBNull.
				idParms[0].Value = (object)p_strHjalririaID ?? DBNull.Value;
				lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtDistrict, idParms);
			}
			catch (Exception ex)
			{
				string strErr = ex.Message;
				clsLogText objLogText = new clsLogText();
				bool blnIsSucceed = objLogText.LogError(ex);
			}
			finally
			{
				// Disposes the service whether or not the query succeeded.
				objHRPTableService.Dispose();
				objHRPTableService = null;
			}
			return lngRes;
		}

		/// <summary>
		/// Sums totalsum_mny per operator's last name over charges in the range with recflag_int 0
		/// and no recdate_dat. The left join keeps charges whose operator has no employee row, and
		/// they are grouped under a null name.
		/// </summary>
		[AutoComplete()]
		public long m_lngGetChargeNoBalance(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult)
		{
			long lngRes = 0;
			p_dtResult = new DataTable();

			// The text goes through string.Format, so it must hold no braces other than {0}.
			string strSql = @"select c.lastname_vchr as empname, sum(a.totalsum_mny) as total
                              from t_opr_charge a left join  t_bse_employee c on a.operemp_chr = c.empid_chr and c.hjalririaid_chr = ?
                             where a.hjalririaid_chr = ?
                               and a.recflag_int = 0
                               and a.recdate_dat is null
                               and (a.operdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss'))
                                {0}
                             group by c.lastname_vchr";

			string filterSQL = string.Empty;
			List<string> parms = new List<string>();
			// These two values bind the employee join condition and then the charge table
			// condition, in text order.
			parms.Add(p_strHjalririaId);
			parms.Add(p_strHjalririaId);
			// Adding day-bound times makes date-only input cover whole days, so equal begin and
			// end dates span 00:00:00 to 23:59:59. The input must be a bare yyyy-mm-dd date to
			// match the to_date mask.
			parms.Add(p_strBeginDate + " 00:00:00");
			parms.Add(p_strEndDate + " 23:59:59");

			//医院
			if (!string.IsNullOrEmpty(p_strHjalririaId))
			{
				filterSQL += " and a.hjalririaid_chr = ? ";
				parms.Add(p_strHjalririaId);
			}
			// Format runs after the filter is chosen, so the final parameter count equals
			// parms.Count.
			strSql = string.Format(strSql, filterSQL);

			clsHRPTableService objHRPTableService = new clsHRPTableService();
			try
			{
				IDataParameter[] idParms = null;
				objHRPTableService.CreateDatabaseParameter(parms.Count, out idParms);
				for (int i = 0; i < parms.Count; i++)
				{
					// Null values are bound as DBNull, the same as in m_mthSetParameterValues.
					idParms[i].Value = (object)parms[i] ?? DBNull.Value;
				}

				//执行查询
				lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, idParms);
			}
			catch (Exception ex)
			{
				// A failure is logged, and the return value keeps its starting 0 with an empty
				// table.
				clsLogText objLog = new clsLogText();
				objLog.LogError(ex);
			}
			finally
			{
				
				objHRPTableService.Dispose();
				objHRPTableService = null;
			}
			return lngRes;
		}
		#endregion
		
	}
}
