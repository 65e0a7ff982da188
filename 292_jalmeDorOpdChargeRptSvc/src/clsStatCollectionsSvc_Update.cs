/*
 * Rebuilds three outpatient income report tables for one hjalririaid and date range: one by
 * department group, one by diagnosis group and one by doctor. Each public method follows the same
 * two-step pattern. It deletes the report rows already stored for the range, then runs one INSERT
 * ... SELECT that re-aggregates charge records from t_opr_charge and related tables into the
 * report table. All three methods open their own clsHRPTableService, bind positional parameters in
 * the exact order of the ? placeholders, and dispose the service in a finally block. No state is
 * shared between calls, so the methods can be called in any order.
 */
using System.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using System;
using System.EnterpriseServices;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// COM+ serviced component. TransactionOption.Required runs each call inside a distributed
    /// transaction, so a method's delete and insert commit or roll back together. Because every
    /// method is [AutoComplete], a normal return votes to commit and an escaping exception votes to
    /// abort. ObjectPooling lets instances be reused, which works only because the class keeps no
    /// fields between calls.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(true)]
	public class clsStatCollectionsSvc_Update : clsMiddleTierBase
    {		
	
		/// <summary>
		/// Rebuilds his_rpt_deptgroup for the range. It sums each day's fees by the charging
		/// doctor's current diagnosis group and by the executing department's group, then stores
		/// the sums with the hjalririaid. It returns the result of the last SQL call it ran, which
		/// is the insert when the delete result was positive and the delete otherwise.
		/// </summary>
		[AutoComplete]
		public long m_lngSaveEcoIncomeReport(string  strBeginDate, string  strEndDate,string p_strHjalririaId)
		{
			long lngRes= 0;
			// Doubles every single quote so the id can sit inside the quoted literals built into
			// the SQL below. A null id stays null and is concatenated as an empty string. The
			// unescaped p_strHjalririaId is still used for the bound parameters.
			string strHjalririaId = (p_strHjalririaId == null) ? null : p_strHjalririaId.Replace("'", "''");
			// Clears the range before it is rebuilt. The end bound is to_date of a bare date, so
			// it is that day at midnight, and the stored recdate_dat values are also whole days.
			// Both the bound ? and the embedded literal filter hjalririaid_chr.
			string strDelete = "delete from his_rpt_deptgroup a\r\n where a.hjalririaid_chr = ? and a.recdate_dat between\r\n       to_date(?, 'yyyy-mm-dd') and\r\n       to_date(?, 'yyyy-mm-dd')\r\n" +
				"and a.hjalririaid_chr = '" + strHjalririaId + "'";
			// The INSERT has no column list, so the select's nine columns must match the table's
			// column order. The innermost query sums fee lines per doctor, day and department
			// group. It looks up the doctor's open group membership (end_dat is null, first row
			// only) and outer-joins departments to their group mapping of grouptype 0. Missing
			// groups fall back to '0000', a sort of 0 and fixed names. The outer query then sums
			// again across doctors.
			string strInsert ="insert into his_rpt_deptgroup\r\n  select tx.recdate_dat,\r\n         sum(tx.tolfee_mny) as tolfee_mny,\r\n         tx.diaggroupid_chr,\r\n         tx.group_name as diaggroupname_vchr,\r\n         tx.sort as sort_int,\r\n         tx.groupid_chr,\r\n         tx.execdeptgroup as execdeptgroup_vchr,\r\n         tx. pagecount_int,\r\n         ?\r\n    from (select to_date(aa.balance_dat, 'yyyy-mm-dd') as recdate_dat,\r\n                 aa.tolfee_mny,\r\n                 nvl(aa.groupid_vchr,'0000') diaggroupid_chr,\r\n                 nvl(cc.groupname_vchr, '充公x') group_name,\r\n                 nvl(cc.sort_int, 0) sort,\r\n                 aa.groupid_chr,\r\n                 nvl(aa.groupname_chr, '充公') execdeptgroup,\r\n                 aa.pagecount_int\r\n            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,\r\n                         sum(b.tolfee_mny) as tolfee_mny,\r\n                         (select f.groupid_chr\r\n                            from (select * from t_bse_groupemp where hjalririaid_chr = '" + strHjalririaId + "') f\r\n                           where a.doctorid_chr = f.empid_chr(+)\r\n                             and f.end_dat is null\r\n                             and rownum = 1) as groupid_vchr,\r\n                         dd.groupid_chr,\r\n                         dd.groupname_chr,\r\n                         dd.pagecount_int\r\n                    from (select * from t_opr_charge where hjalririaid_chr = '" + strHjalririaId + "')          a,\r\n                         (select * from t_opr_outpatientrecipesumde where hjalririaid_chr = '" + strHjalririaId + "') b,                        \r\n                         (select k.groupid_chr, k.groupname_chr, k.pagecount_int,\r\n                        k.grouptype_int, d.deptid_chr\r\n                   from (select * from t_aid_deptgroup where hjalririaid_chr = '" + strHjalririaId + "') k,\r\n                        (select * from t_aid_deptmapping where hjalririaid_chr = '" + strHjalririaId + "') d\r\n                  where k.groupid_chr = d.groupid_chr\r\n                    and k.grouptype_int = 0) dd                   \r\n                   where a.chargeno_chr = b.chargeno_chr\r\n                     and a.status_int = 1\r\n                     and a.hjalririaid_chr = ?\r\n                     and a.recdate_dat between\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                     and b.deptid_chr = dd.deptid_chr(+)\r\n                   group by a.doctorid_chr,                            \r\n                            to_char(a.recdate_dat, 'yyyy-mm-dd'),\r\n                            dd.groupid_chr,\r\n                            dd.groupname_chr,\r\n                            dd.pagecount_int) aa,\r\n                 (select * from t_bse_groupdesc where hjalririaid_chr = '" + strHjalririaId + "') cc\r\n           where aa.groupid_vchr = cc.groupid_chr(+)) tx\r\n   group by tx.recdate_dat,\r\n            tx.diaggroupid_chr,\r\n            tx.group_name,\r\n            tx.sort,\r\n            tx.groupid_chr,\r\n            tx.execdeptgroup,\r\n            tx. pagecount_int";
			// Owned by this call and disposed in the finally block, even when an exception is
			// thrown.
			clsHRPTableService objHRPSvc = new clsHRPTableService();
			try
			{
				try
				{
					IDataParameter[] objDPArray=null;
					// Three parameters for the three ? placeholders of the delete, in this order:
					// hjalririaid, begin date, end date.
					objHRPSvc.CreateDatabaseParameter(3,out objDPArray);
					objDPArray[0].Value = p_strHjalririaId;
					objDPArray[1].Value = strBeginDate;
					objDPArray[2].Value = strEndDate;
					long lngRowsAffect =-1;
					lngRes= objHRPSvc.lngExecuteParameterSQL(strDelete,ref lngRowsAffect,objDPArray);
					// The insert runs only when the delete call returns a positive value.
					// Otherwise lngRes keeps the delete's result and nothing is reinserted.
					if(lngRes > 0)
					{	objDPArray=null;
						// Four placeholders in text order: the hjalririaid value selected into the
						// last column, the charge filter on hjalririaid, then the two to_date
						// bounds of recdate_dat.
						objHRPSvc.CreateDatabaseParameter(4, out objDPArray);
						objDPArray[0].Value = p_strHjalririaId;
						objDPArray[1].Value = p_strHjalririaId;
						// Appending times widens the whole-day range to full timestamps. With
						// begin and end both on day D, the charges from D 00:00:00 through D
						// 23:59:59 are included.
						objDPArray[2].Value = strBeginDate+" 00:00:00";
						objDPArray[3].Value = strEndDate+" 23:59:59";
						lngRowsAffect=-1;
						lngRes= objHRPSvc.lngExecuteParameterSQL(strInsert,ref lngRowsAffect,objDPArray);
					}
				}
				catch(Exception objEx)
				{
					// Logs the error and rethrows the same exception. The rethrow lets
					// [AutoComplete] abort the transaction, so a failed insert also undoes the
					// delete.
					clsLogText objLog = new clsLogText();
					objLog.LogError(objEx);
					throw;
				}
			}
			finally
			{
				// Runs on success and failure alike, releasing the service created for this call.
				if(objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}
			// Only reached when no exception was thrown.
			return lngRes;
		}

		/// <summary>
		/// Rebuilds his_rpt_groupincome for the range and report definition strReportID. For each
		/// day and diagnosis group, it stores each report category's fee total, the visit count,
		/// the day's total charge amount and the fee for the categories listed in strSumGroupID.
		/// </summary>
		[AutoComplete]
		public long m_lngSaveGroupIncomeReport(string strBeginDate, string strEndDate, string strReportID,string strSumGroupID,string p_strHjalririaId)
		{
			long lngRes= 0;
			// Same quote doubling as in the department report. strSumGroupID and strReportID are
			// not escaped here.
			string strHjalririaId = (p_strHjalririaId == null) ? null : p_strHjalririaId.Replace("'", "''");
			// Deletes by hjalririaid and whole-day range only, so every report id stored for those
			// days is removed.
			string strDelete ="delete from his_rpt_groupincome a\r\n where a.hjalririaid_chr = ? and a.recdate_dat between\r\n       to_date(?, 'yyyy-mm-dd') and\r\n       to_date(?, 'yyyy-mm-dd')\r\n" +
				"and a.hjalririaid_chr = '" + strHjalririaId + "'";
			// Five derived tables are joined. aa counts visits per day and group, adding 1 when
			// type_int is 1 and -1 otherwise, so a charge and its reversal net to 0. bb holds the
			// fees per report category. cc sums totalsum_mny. dd sums fees only for the categories
			// named in strSumGroupID, which is put between one pair of quotes, so several ids must
			// arrive already joined as a','b. bb drives the outer joins, so each row is one bb
			// category, and its visit count and totals repeat on every category row of that day
			// and group.
			string strInsert = "insert into his_rpt_groupincome\r\n  (recdate_dat,\r\n   diaggroupid_chr,\r\n   diaggroupname_vchr,\r\n   diagtimes,\r\n   grouptol_mny,\r\n   medicine_mny,\r\n   typeid_chr,\r\n   typename_vchr,\r\n   tolfee_mny,\r\n   sort_int,\r\n   hjalririaid_chr)\r\n  select to_date(bb.balance_dat, 'yyyy-mm-dd') as recdate_dat,\r\n         aa.kd_groupid_chr,\r\n         nvl(ee.groupname_vchr, '充公') as diaggroupname_vchr,\r\n         aa.zfs,\r\n         cc.alltotalsum_mny,\r\n         nvl(dd.yptolfee_mny, 0) as medicine_mny,\r\n         bb.groupid_chr,\r\n         bb.groupname_chr,\r\n         bb.tolfee_mny,\r\n         nvl(ee.sort_int, '0') as sort_int,\r\n         ?\r\n    from (select a.balance_dat, a.kd_groupid_chr, sum(a.zfs) zfs\r\n            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,\r\n                         nvl((select g.groupid_chr\r\n                               from t_bse_groupemp g\r\n                              where g.empid_chr = a.doctorid_chr\r\n                                and g.end_dat is null\r\n                                and rownum = 1),\r\n                             '0000') as kd_groupid_chr,\r\n                         decode(a.type_int, 1, 1, -1) as zfs\r\n                    from t_opr_charge           a,\r\n                         t_opr_reciperelation   f,\r\n                         t_opr_outpatientrecipe c\r\n                   where a.chargeno_chr = f.chargeno_chr\r\n                     and a.status_int = 1\r\n                     and c.outpatrecipeid_chr = f.outpatrecipeid_chr\r\n                     and a.hjalririaid_chr = ?\r\n                     and f.hjalririaid_chr = '" + strHjalririaId + "'\r\n                     and c.hjalririaid_chr = '" + strHjalririaId + "'\r\n                     and a.recdate_dat between\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                     and a.recdate_dat between ? and ?) a\r\n           group by a.kd_groupid_chr, a.balance_dat) aa,\r\n         (select balance_dat,\r\n                 kd_groupid_chr,\r\n                 groupname_chr,\r\n                 groupid_chr,\r\n                 sum(tolfee_mny) tolfee_mny\r\n            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,\r\n                         nvl((select g.groupid_chr\r\n                               from  (select * from t_bse_groupemp where hjalririaid_chr = '" + strHjalririaId + "') g\r\n                              where g.empid_chr = a.doctorid_chr\r\n                                and g.end_dat is null\r\n                                and rownum = 1),\r\n                             '0000') as kd_groupid_chr,\r\n                         c.groupid_chr,\r\n                         rtrim(c.groupname_chr) groupname_chr,\r\n                         b.tolfee_mny tolfee_mny\r\n                    from t_opr_charge                a,\r\n                         t_opr_outpatientrecipesumde b,\r\n                         t_aid_rpt_gop_def           c,\r\n                         t_aid_rpt_gop_rla           d\r\n                   where a.chargeno_chr = b.chargeno_chr\r\n                     and a.status_int = 1\r\n                     and c.rptid_chr = d.rptid_chr\r\n                     and c.groupid_chr = d.groupid_chr\r\n                     and c.rptid_chr = ?\r\n                     and d.typeid_chr = b.itemcatid_chr\r\n                     and a.hjalririaid_chr = ?\r\n                     and b.hjalririaid_chr = '"+strHjalririaId+"'\r\n                     and c.hjalririaid_chr = '"+strHjalririaId+"'\r\n                     and d.hjalririaid_chr = '"+strHjalririaId+"'\r\n                     and a.recdate_dat between\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                     and a.recdate_dat between ? and ? )\r\n           group by balance_dat, groupid_chr, kd_groupid_chr, groupname_chr) bb,\r\n         (select balance_dat,\r\n                 kd_groupid_chr,\r\n                 sum(totalsum_mny) alltotalsum_mny\r\n            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,\r\n                         nvl((select g.groupid_chr\r\n                               from  (select * from t_bse_groupemp where hjalririaid_chr = '" + strHjalririaId + "') g\r\n                              where g.empid_chr = a.doctorid_chr\r\n                                and g.end_dat is null\r\n                                and rownum = 1),\r\n                             '0000') as kd_groupid_chr,\r\n                         a.totalsum_mny\r\n                    from t_opr_charge a\r\n                   where a.status_int = 1\r\n                     and a.hjalririaid_chr = ?\r\n                     and a.recdate_dat between\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                     and a.recdate_dat between ? and ?)\r\n           group by balance_dat, kd_groupid_chr) cc,\r\n         (select balance_dat, kd_groupid_chr, sum(tolfee_mny) yptolfee_mny\r\n            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,\r\n                         nvl((select g.groupid_chr\r\n                               from  (select * from t_bse_groupemp where hjalririaid_chr = '" + strHjalririaId + "') g\r\n                              where g.empid_chr = a.doctorid_chr\r\n                                and g.end_dat is null\r\n                                and rownum = 1),\r\n                             '0000') as kd_groupid_chr,\r\n                         b.tolfee_mny tolfee_mny\r\n                    from t_opr_charge                a,\r\n                         t_opr_outpatientrecipesumde b,\r\n                         t_aid_rpt_gop_def           c,\r\n                         t_aid_rpt_gop_rla           d\r\n                   where a.chargeno_chr = b.chargeno_chr\r\n                     and a.status_int = 1\r\n                     and c.rptid_chr = d.rptid_chr\r\n                     and c.groupid_chr = d.groupid_chr\r\n                     and c.rptid_chr = ?\r\n                     and c.groupid_chr in ('" + strSumGroupID + "')\r\n                     and d.typeid_chr = b.itemcatid_chr\r\n                     and a.hjalririaid_chr = ?\r\n                     and b.hjalririaid_chr = '"+strHjalririaId+"'\r\n                     and c.hjalririaid_chr = '"+strHjalririaId+"'\r\n                     and d.hjalririaid_chr = '"+strHjalririaId+"'\r\n                     and a.recdate_dat between\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                     and a.recdate_dat between ? and ?)\r\n           group by balance_dat, kd_groupid_chr) dd,\r\n          (select * from t_bse_groupdesc where hjalririaid_chr = '" + strHjalririaId + "') ee\r\n   where bb.kd_groupid_chr = aa.kd_groupid_chr(+)\r\n     and bb.balance_dat = aa.balance_dat(+)\r\n     and bb.kd_groupid_chr = cc.kd_groupid_chr(+)\r\n     and bb.balance_dat = cc.balance_dat(+)\r\n     and bb.kd_groupid_chr = dd.kd_groupid_chr(+)\r\n     and bb.balance_dat = dd.balance_dat(+)\r\n     and bb.kd_groupid_chr = ee.groupid_chr(+)";
			clsHRPTableService objHRPSvc = new clsHRPTableService();
			try
			{
				try
				{
					IDataParameter[] objDPArray=null;
					// Same three delete parameters as the department report: hjalririaid, begin
					// date, end date.
					objHRPSvc.CreateDatabaseParameter(3,out objDPArray);
					objDPArray[0].Value = p_strHjalririaId;
					objDPArray[1].Value = strBeginDate;
					objDPArray[2].Value = strEndDate;
					long lngRowsAffect =-1;
					lngRes= objHRPSvc.lngExecuteParameterSQL(strDelete,ref lngRowsAffect,objDPArray);
					// As above, the insert is attempted only after a positive delete result.
					if(lngRes > 0)
					{	objDPArray =null;
						// The 23 placeholders are, in text order, the selected hjalririaid value
						// and then four subquery groups. aa takes hjalririaid, two string bounds
						// and two DateTime bounds (1 to 5). bb and dd each start with strReportID
						// and then repeat that five-value pattern (6 to 11 and 17 to 22). cc uses
						// only the five-value pattern (12 to 16). Any edit to the SQL text must
						// keep this order.
						objHRPSvc.CreateDatabaseParameter(23, out objDPArray);
						objDPArray[0].Value = p_strHjalririaId;
						objDPArray[1].Value = p_strHjalririaId;
						objDPArray[2].Value = strBeginDate+" 00:00:00";			
						objDPArray[3].Value = strEndDate+" 23:59:59";
						// The second range check on each subquery compares recdate_dat directly
						// with ? and ?, so these bounds are typed DateTime rather than left as
						// strings for to_date. Convert.ToDateTime throws a FormatException when
						// the date string cannot be parsed.
						objDPArray[4].DbType = DbType.DateTime;
						objDPArray[4].Value = Convert.ToDateTime(strBeginDate+" 00:00:00");
						objDPArray[5].DbType = DbType.DateTime;
						objDPArray[5].Value = Convert.ToDateTime(strEndDate+" 23:59:59");
						// Restricts bb to the categories defined for this report.
						objDPArray[6].Value = strReportID;
						objDPArray[7].Value = p_strHjalririaId;
						objDPArray[8].Value = strBeginDate+" 00:00:00";			
						objDPArray[9].Value = strEndDate+" 23:59:59";
						objDPArray[10].DbType = DbType.DateTime;
						objDPArray[10].Value = Convert.ToDateTime(strBeginDate+" 00:00:00");
						objDPArray[11].DbType = DbType.DateTime;
						objDPArray[11].Value = Convert.ToDateTime(strEndDate+" 23:59:59");
						objDPArray[12].Value = p_strHjalririaId;
						objDPArray[13].Value = strBeginDate+" 00:00:00";			
						objDPArray[14].Value = strEndDate+" 23:59:59";
						objDPArray[15].DbType = DbType.DateTime;
						objDPArray[15].Value = Convert.ToDateTime(strBeginDate+" 00:00:00");
						objDPArray[16].DbType = DbType.DateTime;
						objDPArray[16].Value = Convert.ToDateTime(strEndDate+" 23:59:59");
						// Restricts dd to the same report's definitions before it is narrowed by
						// strSumGroupID.
						objDPArray[17].Value = strReportID;
						objDPArray[18].Value = p_strHjalririaId;
						objDPArray[19].Value = strBeginDate+" 00:00:00";			
						objDPArray[20].Value = strEndDate+" 23:59:59";
						objDPArray[21].DbType = DbType.DateTime;
						objDPArray[21].Value = Convert.ToDateTime(strBeginDate+" 00:00:00");
						objDPArray[22].DbType = DbType.DateTime;
						objDPArray[22].Value = Convert.ToDateTime(strEndDate+" 23:59:59");
						lngRowsAffect=-1;
						// A failure here, as in the delete, reaches the catch below and aborts the
						// transaction.
						lngRes= objHRPSvc.lngExecuteParameterSQL(strInsert,ref lngRowsAffect,objDPArray);
					}
				}
				catch(Exception objEx)
				{
					// Logging and rethrowing keep the [AutoComplete] abort path.
					clsLogText objLog = new clsLogText();
					objLog.LogError(objEx);
					throw;
				}
			}
			finally
			{
				// The service is disposed whether the insert ran, was skipped or failed.
				if(objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}
			// Returns the insert's result when it ran, otherwise the delete's result.
			return lngRes;
		
		}

		/// <summary>
		/// Rebuilds his_rpt_docincome for the range and strReportID, writing one row per day,
		/// doctor and report category. Each row carries the doctor's group, name and expert flag,
		/// the visit count and the doctor's day total.
		/// </summary>
		[AutoComplete]
		public long m_lngSaveDocIncomeReport(string strBeginDate, string strEndDate, string strReportID,string p_strHjalririaId)
		{
			long lngRes= 0;
			// Same quote doubling as in the other two methods.
			string strHjalririaId = (p_strHjalririaId == null) ? null : p_strHjalririaId.Replace("'", "''");
			// Deletes by hjalririaid and whole-day range, with the same midnight end bound as the
			// other reports.
			string strDelete = "delete from his_rpt_docincome a\r\n where a.hjalririaid_chr = ? and a.recdate_dat between\r\n       to_date(?, 'yyyy-mm-dd') and\r\n       to_date(?, 'yyyy-mm-dd')\r\n" +
				"and a.hjalririaid_chr = '" + strHjalririaId + "'";
			// bb drives the query again, here with fees per day, doctor and report category, and
			// aa, cc, the group table dd and the employee table ee are outer-joined to it. aa
			// counts a visit only for recipes with recipeflag_int 1, adding 1 for charge type 1
			// and -1 for other types, and counting 0 for other recipe flags. The doctor's group
			// comes from the open membership lookup, falling back to '0000', a fixed name and a
			// sort of 0 when none is found.
			string strInsert ="insert into his_rpt_docincome\r\n  (recdate_dat,\r\n   diaggroupid_chr,\r\n   diaggroupname_vchr,\r\n   diagdr_chr,\r\n   doctorname_chr,\r\n   isexternalexpert_chr,\r\n   diagtimes,\r\n   doctol_mny,\r\n   typeid_chr,\r\n   typename_vchr,\r\n   tolfee_mny,\r\n   sort_int,\r\n   hjalririaid_chr)\r\n  select to_date(bb.balance_dat, 'yyyy-mm-dd') as recdate_dat,\r\n         nvl(dd.groupid_chr, '0000') as diaggroupid_chr,\r\n         nvl(dd.groupname_vchr, '充公') as groupname,\r\n         ee.empid_chr,\r\n         ee.lastname_vchr,\r\n         ee.isexternalexpert_chr,\r\n         aa.zfs,\r\n         cc.alltotalsum_mny,\r\n         bb.groupid_chr,\r\n         bb.groupname_chr,\r\n         bb.tolfee_mny,\r\n         nvl(dd.sort_int, 0) as sort_int,\r\n         ?\r\n    from (select z.balance_dat, z.doctorid_chr, sum(z.zfs) zfs\r\n            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,\r\n                         a.doctorid_chr,\r\n                         decode(c.recipeflag_int, 1, (case a.type_int when 1 then 1 else -1 end), 0) as zfs\r\n                    from t_opr_charge           a,\r\n                         t_opr_reciperelation   f,\r\n                         t_opr_outpatientrecipe c\r\n                   where a.chargeno_chr = f.chargeno_chr\r\n                     and a.status_int = 1\r\n                     and c.outpatrecipeid_chr = f.outpatrecipeid_chr\r\n                     and a.hjalririaid_chr = ?\r\n   and f.hjalririaid_chr = '"+ strHjalririaId +"'\r\n   and c.hjalririaid_chr = '"+ strHjalririaId +"'\r\n                     and a.recdate_dat between\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                     and a.recdate_dat between ? and ?) z\r\n           group by z.balance_dat, z.doctorid_chr) aa,\r\n         (select balance_dat,\r\n                 kd_groupid_chr,\r\n                 doctorid_chr,\r\n                 groupname_chr,\r\n                 groupid_chr,\r\n                 sum(tolfee_mny) tolfee_mny\r\n            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,\r\n                         nvl((select r.groupid_chr\r\n                               from  (select * from t_bse_groupemp where hjalririaid_chr = '" + strHjalririaId + "') r\r\n                              where r.empid_chr = a.doctorid_chr\r\n                                and r.end_dat is null\r\n                                and rownum = 1),\r\n                             '0000') as kd_groupid_chr,\r\n                         a.doctorid_chr,\r\n                         rtrim(c.groupname_chr) groupname_chr,\r\n                         c.groupid_chr,\r\n                         b.tolfee_mny tolfee_mny\r\n                    from t_opr_charge                a,\r\n                         t_opr_outpatientrecipesumde b,\r\n                         t_aid_rpt_gop_def           c,\r\n                         t_aid_rpt_gop_rla           d\r\n                   where a.chargeno_chr = b.chargeno_chr\r\n                     and a.status_int = 1\r\n                     and c.rptid_chr = d.rptid_chr\r\n                     and c.groupid_chr = d.groupid_chr\r\n                     and c.rptid_chr = ?\r\n                     and d.typeid_chr = b.itemcatid_chr\r\n                     and a.hjalririaid_chr = ?\r\n                     and b.hjalririaid_chr = '" + strHjalririaId + "'\r\n                     and c.hjalririaid_chr = '" + strHjalririaId + "'\r\n                     and d.hjalririaid_chr = '" + strHjalririaId + "'\r\n                     and a.recdate_dat between\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                     and a.recdate_dat between ? and ?)\r\n           group by balance_dat,\r\n                    kd_groupid_chr,\r\n                    groupid_chr,\r\n                    groupname_chr,\r\n                    doctorid_chr) bb,\r\n         (select balance_dat,\r\n                 doctorid_chr,\r\n                 sum(totalsum_mny) alltotalsum_mny\r\n            from (select to_char(a.recdate_dat, 'yyyy-mm-dd') as balance_dat,\r\n                         a.doctorid_chr,\r\n                         a.totalsum_mny\r\n                    from t_opr_charge a\r\n                   where a.status_int = 1\r\n                     and a.hjalririaid_chr = ?\r\n                     and a.recdate_dat between\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                         to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n                     and a.recdate_dat between ? and ?)\r\n           group by balance_dat, doctorid_chr) cc,\r\n          (select * from t_bse_groupdesc where hjalririaid_chr = '" + strHjalririaId + "') dd,\r\n          (select * from t_bse_employee where hjalririaid_chr = '" + strHjalririaId + "') ee\r\n   where bb.doctorid_chr = aa.doctorid_chr(+)\r\n     and bb.balance_dat = aa.balance_dat(+)\r\n     and bb.doctorid_chr = cc.doctorid_chr(+)\r\n     and bb.balance_dat = cc.balance_dat(+)\r\n     and bb.kd_groupid_chr = dd.groupid_chr(+)\r\n     and bb.doctorid_chr = ee.empid_chr(+)";
			clsHRPTableService objHRPSvc = new clsHRPTableService();
			try
			{
				try
				{
					IDataParameter[] objDPArray=null;
					// Three delete parameters in placeholder order.
					objHRPSvc.CreateDatabaseParameter(3,out objDPArray);
					objDPArray[0].Value = p_strHjalririaId;
					objDPArray[1].Value = strBeginDate;
					objDPArray[2].Value = strEndDate;
					long lngRowsAffect =-1;
					lngRes= objHRPSvc.lngExecuteParameterSQL(strDelete,ref lngRowsAffect,objDPArray);
					// The insert is skipped unless the delete call returned a positive value.
					if(lngRes > 0)
					{	objDPArray=null;
						// The 17 placeholders are the selected hjalririaid value, then aa (1 to 5:
						// hjalririaid, two string bounds, two DateTime bounds), then bb (6 to 11:
						// strReportID first), then cc (12 to 16). There is no dd block here, so
						// the count is 17 rather than 23.
						objHRPSvc.CreateDatabaseParameter(17, out objDPArray);
						objDPArray[0].Value = p_strHjalririaId;
						objDPArray[1].Value = p_strHjalririaId;
						objDPArray[2].Value = strBeginDate+" 00:00:00";			
						objDPArray[3].Value = strEndDate+" 23:59:59";
						// As in the group report, DateTime typing is needed for the direct between
						// ? and ? comparison, and an unparsable date string throws before the
						// insert runs.
						objDPArray[4].DbType = DbType.DateTime;
						objDPArray[4].Value = Convert.ToDateTime(strBeginDate+" 00:00:00");
						objDPArray[5].DbType = DbType.DateTime;
						objDPArray[5].Value = Convert.ToDateTime(strEndDate+" 23:59:59");
						// Only categories of this report definition become rows.
						objDPArray[6].Value = strReportID;
						objDPArray[7].Value = p_strHjalririaId;
						objDPArray[8].Value = strBeginDate+" 00:00:00";			
						objDPArray[9].Value = strEndDate+" 23:59:59";
						objDPArray[10].DbType = DbType.DateTime;
						objDPArray[10].Value = Convert.ToDateTime(strBeginDate+" 00:00:00");
						objDPArray[11].DbType = DbType.DateTime;
						objDPArray[11].Value = Convert.ToDateTime(strEndDate+" 23:59:59");
							objDPArray[12].Value = p_strHjalririaId;
						objDPArray[13].Value = strBeginDate+" 00:00:00";			
						objDPArray[14].Value = strEndDate+" 23:59:59";
						objDPArray[15].DbType = DbType.DateTime;
						objDPArray[15].Value = Convert.ToDateTime(strBeginDate+" 00:00:00");
						objDPArray[16].DbType = DbType.DateTime;
						objDPArray[16].Value = Convert.ToDateTime(strEndDate+" 23:59:59");
						lngRowsAffect=-1;
						// Replaces lngRes with the insert's result, which is what the caller
						// receives.
						lngRes= objHRPSvc.lngExecuteParameterSQL(strInsert,ref lngRowsAffect,objDPArray);
					}
				}
				catch(Exception objEx)
				{
					// The rethrow keeps the [AutoComplete] rollback of the delete when any step
					// fails.
					clsLogText objLog = new clsLogText();
					objLog.LogError(objEx);
					throw;
				}
			}
			finally
			{
				// Releases this call's service on every path.
				if(objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}
			// Returns the last SQL result, as in the other methods.
			return lngRes;
		}
    }
}
