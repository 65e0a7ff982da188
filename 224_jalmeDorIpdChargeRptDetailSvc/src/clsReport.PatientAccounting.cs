/*
 * Builds and runs three report queries for the hospital charge module. The first is an inpatient
 * accounting list, split into discharged and still-admitted patients. The second is a breakdown of
 * the medication share of fees, by department or by doctor, for outpatient or inpatient charges.
 * The third is a surgery list naming the staff signed for each role. Each public method first
 * calls the base-class m_lngCheckCallPrivilege and returns -1 when it is refused; it then
 * assembles Oracle-style SQL, fills a clsHRPTableService parameter array whose order must match
 * the '?' markers in the text, and hands back the service's status with the table through an out
 * argument. Exceptions are logged with clsLogText and not rethrown, and any service object that
 * was created is disposed in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Svc
{
	/// <summary>
	/// HIS报表-费用管理
	/// </summary>
	public partial class clsReport : clsMiddleTierBase
	{
		/// <summary>
		/// 住院病人记账查询
		/// </summary>
		/// <param name="p_objPrincipal">当前的认证对象</param>
		/// <param name="p_blnIsOutHos">状态</param>
		/// <param name="p_strInPatientId">住院号</param>
		/// <param name="p_strInPatDate_Start">入院起始日期</param>
		/// <param name="p_strInPatDate_End">入院截止日期</param>
		/// <param name="p_strInPatDeptId">入院科室</param>
		/// <param name="p_strInPatPayTypeId">病人类型</param>
		/// <param name="p_dtResult"></param>
		/// <returns></returns>
		[AutoComplete()]
		public long m_lngRptPatientAccountingQuery(IPrincipal p_objPrincipal, Boolean p_blnIsOutHos, String p_strInPatientId, String p_strInPatDate_Start, String p_strInPatDate_End, String p_strInPatDeptId, String p_strInPatPayTypeId, out DataTable p_dtResult, string p_strHjalririaID)
		{
			// The out table starts as null and stays null when the privilege check fails, when no
			// filter is given, or when an exception occurs before the service fills it.
			p_dtResult = null;

			Int64 m_lngRes = -1;
			// The check is made against this class and method name, and any negative result ends
			// the call with -1.
			m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngRptPatientAccountingQuery");
			if (m_lngRes < 0)
			{
				return -1;
			}

			// Collects every bound value in the exact order its '?' marker appears in the final
			// SQL text, because the markers are filled by position and not by name.
			List<String> lstQryParams = new List<String>();
			// The hjalriria ID is written straight into the SQL text as {3}, not bound as a
			// parameter, so single quotes are doubled to keep the literal closed. A null ID
			// becomes an empty literal.
			string strHjalririaID = (p_strHjalririaID ?? "").Replace("'", "''");

			string strSQL = "";
			// True reports registrations in discharged state (t.pstatus_int = 3) together with
			// their leave record; false reports every other active registration, with current
			// transfer data and a balance.
			if (p_blnIsOutHos == true)
			{
				// The text has four slots: {0} sits inside prepay subquery h, {1} inside charge
				// subquery i, {2} in the outer where clause, and {3} is the hjalriria ID literal.
				// Any literal brace added later must be doubled for String.Format. Subquery c
				// takes the earliest transfer per registration as the admission department, and g
				// takes the leave record with status and pstatus 1. The day count shows a same-day
				// discharge as 1天 and a four-day difference as 4天. The 年龄 column carries the
				// formatted birth date, not a computed age.
				strSQL = @"select t.inpatientid_chr as 住院号,
       a.lastname_vchr as 病人姓名,
       a.sex_chr as 性别,
       to_char(a.birth_dat, 'yyyy-mm-dd hh24:mi:ss') as 年龄,
       b.paytypename_vchr as 病人类型,
       to_char(t.inpatient_dat, 'yyyy-mm-dd') as 入院日期,
       c.deptname_vchr as 入院科室,
       decode(t.state_int, 1, '危', 2, '急', 3, '普通', '') as 入院情况,
       d.lastname_vchr as 主治医师,
       round(t.limitrate_mny, 2) as 报警线,
       f.guarantor_vchr as 担保人,
       '' as 包干类型,
       to_char(g.modify_dat, 'yyyy-mm-dd') as 出院登记日期,
       to_char(g.modify_dat, 'yyyy-mm-dd') as 出院日期,
       g.deptname_vchr as 出院科室,
       i.totalmny as 费用合计,
       h.totalmny as 预交合计,
       decode(trunc(g.modify_dat) - trunc(t.inpatient_dat),
              0,
              1,
              trunc(g.modify_dat) - trunc(t.inpatient_dat)) || '天' as 住院天数,
       g.lastname_vchr as 出院申请人员,
       t.mzdiagnose_vchr as 门诊诊断,
       t.diagnose_vchr as 入院诊断,
       g.diagnose_vchr as 出院诊断
  from t_opr_bih_register t,
       t_bse_patient a,
       t_bse_patientpaytype b,
       (select c1.registerid_chr,
               c1.targetdeptid_chr as deptid_chr,
               c2.deptname_vchr
          from t_opr_bih_transfer c1, t_bse_deptdesc c2
         where c1.targetdeptid_chr = c2.deptid_chr(+) and c1.hjalririaid_chr(+)='{3}' and c2.hjalririaid_chr(+)='{3}'
           and c1.modify_dat =
               (select min(c11.modify_dat)
                  from t_opr_bih_transfer c11
                 where c11.registerid_chr = c1.registerid_chr
                 group by c11.registerid_chr)
        
        ) c,
       t_bse_employee d,
       t_bse_employee e,
       (select f1.registerid_vchr, f1.guarantor_vchr
          from t_opr_bih_overdraftextend f1
         where f1.status_int = 1 and f1.hjalririaid_chr(+)='{3}'
           and rownum = 1) f,
       (select g1.registerid_chr,
               g1.modify_dat,
               g1.diagnose_vchr,
               g2.lastname_vchr,
               g3.deptname_vchr
          from t_opr_bih_leave g1, t_bse_employee g2, t_bse_deptdesc g3
         where g1.operatorid_chr = g2.empid_chr(+)
           and g1.outdeptid_chr = g3.deptid_chr(+)
           and g1.status_int = 1 and g1.hjalririaid_chr(+)='{3}' and g2.hjalririaid_chr(+)='{3}' and g3.hjalririaid_chr='{3}'
           and g1.pstatus_int = 1) g,
       (select h1.registerid_chr, sum(nvl(h1.money_dec, 0)) as totalmny
          from t_opr_bih_prepay h1, t_opr_bih_register t
         where h1.registerid_chr = t.registerid_chr
           and h1.status_int = 1
           and t.status_int = 1 and h1.hjalririaid_chr(+)='{3}' and t.hjalririaid_chr(+)='{3}' 
           {0}
         group by h1.registerid_chr) h,
       (select i1.registerid_chr,
               sum(round(i1.unitprice_dec * i1.amount_dec, 2)) as totalmny
          from t_opr_bih_patientcharge i1, t_opr_bih_register t
         where i1.registerid_chr = t.registerid_chr
           and (i1.pstatus_int = 1 or i1.pstatus_int = 2)
           and i1.status_int = 1 
           and t.status_int = 1 and i1.hjalririaid_chr(+)='{3}' and t.hjalririaid_chr(+)='{3}'
           {1}
         group by i1.registerid_chr) i
 where t.patientid_chr = a.patientid_chr
   and t.paytypeid_chr = b.paytypeid_chr
   and t.registerid_chr = c.registerid_chr(+)
   and t.casedoctor_chr = d.empid_chr(+)
   and t.operatorid_chr = e.empid_chr(+)
   and t.registerid_chr = f.registerid_vchr(+)
   and t.registerid_chr = g.registerid_chr(+)
   and t.registerid_chr = h.registerid_chr(+)
   and t.registerid_chr = i.registerid_chr(+)
   and t.status_int = 1
   and t.pstatus_int = 3 
 and t.hjalririaid_chr='{3}' and a.hjalririaid_chr='{3}' and b.hjalririaid_chr='{3}' 
 and d.hjalririaid_chr(+)='{3}' and e.hjalririaid_chr(+)='{3}'
   {2}
 order by t.inpatient_dat";
				// Each fragment is paired with its own value list for {0}, {1} and {2}, and a
				// fragment gains one value for each '?' it gains. Inside h and i the alias t is
				// the register table joined there, so the same " and t.... = ? " text is valid in
				// all three places.
				string strWhere1 = "";
				string strWhere2 = "";
				string strWhere3 = "";
				List<String> lstQryParams1 = new List<String>();
				List<String> lstQryParams2 = new List<String>();
				List<String> lstQryParams3 = new List<String>();

				// The patient number is applied at all three levels, so the prepay and charge
				// totals are summed only for matching registrations.
				if (!String.IsNullOrEmpty(p_strInPatientId))
				{
					string strTemp = "";
					strTemp = " and t.inpatientid_chr = ? ";
					strWhere1 += strTemp;
					lstQryParams1.Add(p_strInPatientId);

					strWhere2 += strTemp;
					lstQryParams2.Add(p_strInPatientId);

					strWhere3 += strTemp;
					lstQryParams3.Add(p_strInPatientId);
				}

				// The date range is used only when both ends are given; one date alone is ignored.
				// Here it tests the leave date g.modify_dat, and only in the outer query, so h and
				// i are not narrowed by date. The strings must fit the 'yyyy-mm-dd hh24:mi:ss'
				// mask, and between includes both ends.
				if (!String.IsNullOrEmpty(p_strInPatDate_Start)
					&& !String.IsNullOrEmpty(p_strInPatDate_End))
				{
					string strTemp = "";
					strTemp = " and g.modify_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
					strWhere3 += strTemp;
					lstQryParams3.Add(p_strInPatDate_Start);
					lstQryParams3.Add(p_strInPatDate_End);
				}

				// The department test goes only into the outer query, because alias c, the
				// admission department subquery, exists only there.
				if (!String.IsNullOrEmpty(p_strInPatDeptId))
				{
					string strTemp = "";
					strTemp = " and c.deptid_chr = ? ";
					strWhere3 += strTemp;
					lstQryParams3.Add(p_strInPatDeptId);
				}

				// The pay type narrows all three levels, like the patient number.
				if (!String.IsNullOrEmpty(p_strInPatPayTypeId))
				{
					string strTemp = "";
					strTemp = " and t.paytypeid_chr = ? ";
					strWhere1 += strTemp;
					lstQryParams1.Add(p_strInPatPayTypeId);

					strWhere2 += strTemp;
					lstQryParams2.Add(p_strInPatPayTypeId);

					strWhere3 += strTemp;
					lstQryParams3.Add(p_strInPatPayTypeId);
				}

				// Unused fragments stay empty, so their slots vanish from the text; {3} is
				// repeated many times and each occurrence receives the same escaped ID.
				strSQL = String.Format(strSQL, strWhere1, strWhere2, strWhere3, strHjalririaID);

				// The lists are joined in the order h, i, outer, which is the order their slots
				// appear in the text. With a patient number and a pay type both given, each list
				// holds [id, type] and the combined list is [id, type, id, type, id, type],
				// matching six markers.
				lstQryParams.AddRange(lstQryParams1);
				lstQryParams.AddRange(lstQryParams2);
				lstQryParams.AddRange(lstQryParams3);
			}
			else
			{
				// In this query subquery g is the latest transfer per registration (max
				// modify_dat), supplying the current department, bed and doctor. 余额 is prepay
				// minus charges, so 1000 prepaid against 350 charged shows 650; if either total is
				// null, Oracle arithmetic makes the balance null. 出院诊断 is always blank here.
				strSQL = @"select t.inpatientid_chr as 住院号,
       a.lastname_vchr as 病人姓名,
       a.sex_chr as 性别,
       to_char(a.birth_dat, 'yyyy-mm-dd hh24:mi:ss') as 年龄,
       b.paytypename_vchr as 病人类型,
       to_char(t.inpatient_dat, 'yyyy-mm-dd') as 入院日期,
       c.deptname_vchr as 入院科室,
       '一般' as 入院状态,
       d.lastname_vchr as 主治医师,
       i.totalmny as 当前费用,
       h.totalmny as 当前预交,
       h.totalmny - i.totalmny as 余额,
       g.deptname_vchr as 当前科室,
       g.code_chr as 当前床号,
       g.lastname_vchr as 当前医生,
       round(t.limitrate_mny, 2) as 报警线,
       f.guarantor_vchr as 担保人,
       '' as 包干类型,
       e.lastname_vchr as 录入人员,
       decode(t.nursing_class,
              -1,
              '无护理',
              0,
              '特级护理',
              1,
              '一级护理',
              2,
              '二级护理',
              3,
              '三级护理',
              '') as 护理等级,
       '' as 饮食情况,
       t.mzdiagnose_vchr as 门诊诊断,
       t.diagnose_vchr as 入院诊断,
       '' as 出院诊断,
       decode(t.state_int, 1, '危', 2, '急', 3, '普通', '') as 病情
  from t_opr_bih_register t,
       t_bse_patient a,
       t_bse_patientpaytype b,
       (select c1.registerid_chr, c1.targetdeptid_chr as deptid_chr, c2.deptname_vchr
          from t_opr_bih_transfer c1, t_bse_deptdesc c2
         where c1.targetdeptid_chr = c2.deptid_chr(+) and c1.hjalririaid_chr='{3}' and c2.hjalririaid_chr(+)='{3}'
           and c1.modify_dat =
               (select min(c11.modify_dat)
                  from t_opr_bih_transfer c11
                 where c11.registerid_chr = c1.registerid_chr and c11.hjalririaid_chr='{3}'
                 group by c11.registerid_chr)
        
        ) c,
       t_bse_employee d,
       t_bse_employee e,
       (select f1.registerid_vchr, f1.guarantor_vchr
          from t_opr_bih_overdraftextend f1
         where f1.status_int = 1 and f1.hjalririaid_chr='{3}'
           and rownum = 1) f,
       (select g1.registerid_chr,
               g2.deptname_vchr,
               g3.lastname_vchr,
               g4.code_chr
          from t_opr_bih_transfer g1,
               t_bse_deptdesc     g2,
               t_bse_employee     g3,
               t_bse_bed          g4
         where g1.targetdeptid_chr = g2.deptid_chr(+)
           and g1.doctorid_chr = g3.empid_chr(+)
           and g1.targetbedid_chr = g4.bedid_chr(+) 
 and g1.hjalririaid_chr='{3}' and g2.hjalririaid_chr(+)='{3}' and g3.hjalririaid_chr(+)='{3}'
 and g4.hjalririaid_chr(+)='{3}'
           and g1.modify_dat =
               (select max(g11.modify_dat)
                  from t_opr_bih_transfer g11
                 where g11.registerid_chr = g1.registerid_chr and g11.hjalririaid_chr='{3}'
                 group by g11.registerid_chr)
        
        ) g,
       (select h1.registerid_chr, sum(nvl(h1.money_dec, 0)) as totalmny
          from t_opr_bih_prepay h1, t_opr_bih_register t
         where h1.registerid_chr = t.registerid_chr
           and h1.status_int = 1
           and t.status_int = 1 and h1.hjalririaid_chr='{3}' and t.hjalririaid_chr='{3}'
           {0}
         group by h1.registerid_chr) h,
       (select i1.registerid_chr,
               sum(round(i1.unitprice_dec * i1.amount_dec, 2)) as totalmny
          from t_opr_bih_patientcharge i1, t_opr_bih_register t
         where i1.registerid_chr = t.registerid_chr
           and (i1.pstatus_int = 1 or i1.pstatus_int = 2)
           and i1.status_int = 1
           and t.status_int = 1 and i1.hjalririaid_chr='{3}' and t.hjalririaid_chr='{3}'
            {1}
         group by i1.registerid_chr) i
 where t.patientid_chr = a.patientid_chr
   and t.paytypeid_chr = b.paytypeid_chr
   and t.registerid_chr = c.registerid_chr(+)
   and t.casedoctor_chr = d.empid_chr(+)
   and t.operatorid_chr = e.empid_chr(+)
   and t.registerid_chr = f.registerid_vchr(+)
   and t.registerid_chr = g.registerid_chr(+)
   and t.registerid_chr = h.registerid_chr(+)
   and t.registerid_chr = i.registerid_chr(+)
   and t.status_int = 1
   and t.pstatus_int <> 3 and t.hjalririaid_chr='{3}' and a.hjalririaid_chr='{3}' and b.hjalririaid_chr='{3}'
 and d.hjalririaid_chr(+)='{3}' and e.hjalririaid_chr(+)='{3}'
    {2}
 order by t.inpatient_dat";
				// The fragments and lists are built the same way as in the discharged branch,
				// except for the date rule below.
				string strWhere1 = "";
				string strWhere2 = "";
				string strWhere3 = "";
				List<String> lstQryParams1 = new List<String>();
				List<String> lstQryParams2 = new List<String>();
				List<String> lstQryParams3 = new List<String>();

				if (!String.IsNullOrEmpty(p_strInPatientId))
				{
					string strTemp = "";
					strTemp = " and t.inpatientid_chr = ? ";
					strWhere1 += strTemp;
					lstQryParams1.Add(p_strInPatientId);

					strWhere2 += strTemp;
					lstQryParams2.Add(p_strInPatientId);

					strWhere3 += strTemp;
					lstQryParams3.Add(p_strInPatientId);
				}

				if (!String.IsNullOrEmpty(p_strInPatDate_Start)
					&& !String.IsNullOrEmpty(p_strInPatDate_End))
				{
					string strTemp = "";
					// For current patients the range tests the admission date t.inpatient_dat at
					// all three levels, so a date-only query binds [start, end, start, end, start,
					// end].
					strTemp = " and t.inpatient_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss') ";
					strWhere1 += strTemp;
					lstQryParams1.Add(p_strInPatDate_Start);
					lstQryParams1.Add(p_strInPatDate_End);

					strWhere2 += strTemp;
					lstQryParams2.Add(p_strInPatDate_Start);
					lstQryParams2.Add(p_strInPatDate_End);

					strWhere3 += strTemp;
					lstQryParams3.Add(p_strInPatDate_Start);
					lstQryParams3.Add(p_strInPatDate_End);
				}

				// As in the other branch, the department test appears only in the outer query,
				// where c is defined.
				if (!String.IsNullOrEmpty(p_strInPatDeptId))
				{
					string strTemp = "";
					strTemp = " and c.deptid_chr = ? ";
					strWhere3 += strTemp;
					lstQryParams3.Add(p_strInPatDeptId);
				}

				if (!String.IsNullOrEmpty(p_strInPatPayTypeId))
				{
					string strTemp = "";
					strTemp = " and t.paytypeid_chr = ? ";
					strWhere1 += strTemp;
					lstQryParams1.Add(p_strInPatPayTypeId);

					strWhere2 += strTemp;
					lstQryParams2.Add(p_strInPatPayTypeId);

					strWhere3 += strTemp;
					lstQryParams3.Add(p_strInPatPayTypeId);
				}

				strSQL = String.Format(strSQL, strWhere1, strWhere2, strWhere3, strHjalririaID);

				lstQryParams.AddRange(lstQryParams1);
				lstQryParams.AddRange(lstQryParams2);
				lstQryParams.AddRange(lstQryParams3);
			}

			// When no filter argument is filled, nothing is queried. The method returns the
			// non-negative privilege result, and p_dtResult remains null.
			if (lstQryParams.Count == 0)
			{
				return m_lngRes;
			}

			clsHRPTableService objHRPSvc = null;
			try
			{
				// The service is created inside try so that a failure while building it is logged
				// as well, and the finally block disposes it only when it is non-null.
				objHRPSvc = new clsHRPTableService();
				IDataParameter[] objFilterParms = null;
				int intParmLen = lstQryParams.Count;

				// The array gets exactly one slot per collected value, and the loop assigns the
				// values by index; every value is passed as a string, including the date text.
				objHRPSvc.CreateDatabaseParameter(intParmLen, out objFilterParms);
				for (int i = 0; i < intParmLen; i++)
				{
					objFilterParms[i].Value = lstQryParams[i];
				}

				// The service's return code becomes the method's result, and the table arrives
				// through the out argument.
				m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtResult, objFilterParms);
			}
			catch (Exception objEx)
			{
				// The exception is logged and swallowed, so the method returns whatever m_lngRes
				// last held.
				string strErrorMsg = objEx.Message;

                clsLogText objLogger = new clsLogText();
				objLogger.LogError(objEx);
			}
			finally
			{
				// Disposing and nulling in finally releases the service on success and on failure
				// alike.
				if (objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}

			return m_lngRes;
		}

		/// <summary>
		/// 2013-03-27 药占比统计与查询
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_dteStart"></param>
		/// <param name="p_dteEnd"></param>
		/// <param name="p_strDeptId"></param>
		/// <param name="p_intRptType"></param>
		/// <param name="p_lstMedCalcType"></param>
		/// <param name="p_lstOperDeptId"></param>
		/// <param name="dtbResult"></param>
		/// <returns></returns>
		[AutoComplete()]
		public long m_lngGetMedScale_Obdatix(IPrincipal p_objPrincipal,
            DateTime p_dteStart,
            DateTime p_dteEnd,
            string p_strDeptId,
            int p_intRptType,
            List<string> p_lstMedCalcType,  
            List<string> p_lstOperDeptId,     
            out DataTable dtbResult, string p_strHjalririaID)
		{
			// dtbResult stays null if the privilege check fails or the query throws before the
			// service fills it.
			dtbResult = null;
			long m_lngRes = -1;
			string strSql = "";
			clsHRPTableService objHRPSvc = null;
			IDataParameter[] objFilterParms = null;

			// A refused call returns -1 before any SQL is built.
			m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetMedScale_Obdatix");
			if (m_lngRes < 0)
			{
				return -1;
			}
			try
			{
				// Builds the medication category IN list as spliced text, not as bound values.
				// Each entry is quoted with inner quotes doubled, and null entries become empty
				// literals, so ["A", "B'C"] gives 'A', 'B''C'. A null or empty list yields the
				// single literal '' so the IN clause stays syntactically valid.
				StringBuilder sb = new StringBuilder();
				if (p_lstMedCalcType != null && p_lstMedCalcType.Count > 0)
				{
					foreach (string strMedType in p_lstMedCalcType)
					{
						if (sb.Length > 0)
						{
							sb.Append(", ");
						}
						sb.Append("'").Append((strMedType ?? "").Replace("'", "''")).Append("'");
					}
				}
				else
				{
					sb.Append("''");
				}
				string strMedTypeList = sb.ToString().Trim();

				// The builder is cleared and reused for the operating-department list, which
				// follows the same quoting rules and is read only by report types 3 and 4.
				sb.Clear();
				if (p_lstOperDeptId != null && p_lstOperDeptId.Count > 0)
				{
					foreach (string strOperDeptId in p_lstOperDeptId)
					{
						if (sb.Length > 0)
						{
							sb.Append(", ");
						}
						sb.Append("'").Append((strOperDeptId ?? "").Replace("'", "''")).Append("'");
					}
				}
				else
				{
					sb.Append("''");
				}
				string strOperDeptList = sb.ToString().Trim();

				// Type 1 groups outpatient fees by department; type 2 groups them by doctor within
				// p_strDeptId; type 3 groups inpatient charges by department; type 4 groups them
				// by doctor within p_strDeptId. Any other value falls into the type 1 branch, so
				// the service object is always created before the shared query call.
				switch (p_intRptType)
				{
					case 1:
					default:
						// medmny counts a fee only when its item category is in the medication
						// list, while totalmny counts every fee; both are summed per item name. In
						// subquery c, a nurse unit with exactly one active department link reports
						// under that department's name, and any other department keeps its own
						// name. The group by therefore merges such a nurse unit into its
						// department's row.
						strSql = @"select t_out.item,
       sum(t_out.medmny) as medmny,
       sum(t_out.totalmny) as totalmny
  from (select c.deptname_vchr as item,
               case
                 when t.itemcatid_chr in ({0}) then
                  t.tolfee_mny
                 else
                  0
               end as medmny,
               t.tolfee_mny as totalmny
          from t_opr_outpatientrecipesumde t,
               t_opr_outpatientrecipeinv a,
               (select d1.deptid_chr,
                       nvl(d2.deptname_vchr, d1.deptname_vchr) as deptname_vchr
                  from t_bse_deptdesc d1,
                       (select t1.nurseunitid_chr, t2.deptname_vchr
                          from t_bse_nurseunit_dept_ref t1, t_bse_deptdesc t2
                         where t1.deptid_chr = t2.deptid_chr
                           and t1.t_status_int = 1 and t1.hjalririaid_chr=? and t2.hjalririaid_chr=?
                           and not exists
                         (select 1
                                  from t_bse_nurseunit_dept_ref t3
                                 where t3.nurseunitid_chr = t1.nurseunitid_chr
                                   and t3.t_status_int = 1 and t3.hjalririaid_chr=?
                                 group by t3.nurseunitid_chr
                                having count(1) > 1)) d2
                 where d1.deptid_chr = d2.nurseunitid_chr(+) and d1.hjalririaid_chr(+)=?) c
         where t.seqid_chr = a.seqid_chr
           and a.deptid_chr = c.deptid_chr(+) and t.hjalririaid_chr=? and a.hjalririaid_chr=?
           and a.invdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t_out
 group by t_out.item";
						// Only {0} exists in this text, so the operating-department list and
						// p_strDeptId play no part in type 1.
						strSql = String.Format(strSql, strMedTypeList);

						objHRPSvc = new clsHRPTableService();
						// The eight markers appear in this order: four hjalriria IDs inside
						// subquery c (t1, t2, t3, d1), then t and a, then the two invoice dates.
						objHRPSvc.CreateDatabaseParameter(8, out objFilterParms);
						objFilterParms[0].Value = p_strHjalririaID;
						objFilterParms[1].Value = p_strHjalririaID;
						objFilterParms[2].Value = p_strHjalririaID;
						objFilterParms[3].Value = p_strHjalririaID;
						objFilterParms[4].Value = p_strHjalririaID;
						objFilterParms[5].Value = p_strHjalririaID;
						// The .NET pattern uses HH, a 24-hour clock, to match the hh24 mask.
						// Because between includes both ends, an end time of 23:59:59 covers the
						// whole last day.
						objFilterParms[6].Value = p_dteStart.ToString("yyyy-MM-dd HH:mm:ss");
						objFilterParms[7].Value = p_dteEnd.ToString("yyyy-MM-dd HH:mm:ss");
						break;
					case 2:
						// Rows are grouped by the invoicing doctor's name. The department test
						// keeps invoices booked to p_strDeptId itself or to a nurse unit actively
						// linked to it. Invoices whose doctor has no employee row still count,
						// grouped under a null name through the outer join.
						strSql = @"select t_out.item,
       sum(t_out.medmny) as medmny,
       sum(t_out.totalmny) as totalmny
  from (select b.lastname_vchr as item,
               case
                 when t.itemcatid_chr in ({0}) then
                  t.tolfee_mny
                 else
                  0
               end as medmny,
               t.tolfee_mny as totalmny
          from t_opr_outpatientrecipesumde t,
               t_opr_outpatientrecipeinv a,
               t_bse_employee b
         where t.seqid_chr = a.seqid_chr
           and a.doctorid_chr = b.empid_chr(+)
 and t.hjalririaid_chr=?  and a.hjalririaid_chr=?  and b.hjalririaid_chr(+)=? 
           and (a.deptid_chr = ? or exists
                (select 1
                   from t_bse_nurseunit_dept_ref r
                  where r.nurseunitid_chr = a.deptid_chr
                    and r.t_status_int = 1 and r.hjalririaid_chr=? 
                    and r.deptid_chr = ?))
           and a.invdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t_out
 group by t_out.item";
						strSql = String.Format(strSql, strMedTypeList);

						objHRPSvc = new clsHRPTableService();
						// The marker order is three hjalriria IDs (t, a, b), the department, the
						// hjalriria ID inside exists, the department again, then the two dates.
						objHRPSvc.CreateDatabaseParameter(8, out objFilterParms);
						objFilterParms[0].Value = p_strHjalririaID;
						objFilterParms[1].Value = p_strHjalririaID;
						objFilterParms[2].Value = p_strHjalririaID;
						objFilterParms[3].Value = p_strDeptId;
						objFilterParms[4].Value = p_strHjalririaID;
						objFilterParms[5].Value = p_strDeptId;
						objFilterParms[6].Value = p_dteStart.ToString("yyyy-MM-dd HH:mm:ss");
						objFilterParms[7].Value = p_dteEnd.ToString("yyyy-MM-dd HH:mm:ss");
						break;
					case 3:
						// Inpatient charges use calccateid_chr as the category and totalmoney_dec
						// as the fee, and only rows with status 1, a nonzero pstatus and a
						// chargeactive_dat in range are kept. A charge whose createarea_chr is in
						// the operating list is credited to that creating area, and any other
						// charge to curareaid_chr. So a charge created in listed area X for a
						// patient now in ward W counts under X, while one from an unlisted area
						// counts under W.
						strSql = @"select t_out.item,
       sum(t_out.medmny) as medmny,
       sum(t_out.totalmny) as totalmny
  from (select b.deptname_vchr as item,
               case
                 when t.calccateid_chr in ({0}) then
                  t.totalmoney_dec
                 else
                  0
               end as medmny,
               t.totalmoney_dec as totalmny
          from t_opr_bih_patientcharge t,
               (select d1.deptid_chr,
                       nvl(d2.deptname_vchr, d1.deptname_vchr) as deptname_vchr
                  from t_bse_deptdesc d1,
                       (select t1.nurseunitid_chr,
                               t2.deptname_vchr
                          from t_bse_nurseunit_dept_ref t1, t_bse_deptdesc t2
                         where t1.deptid_chr = t2.deptid_chr
                           and t1.t_status_int = 1 and t1.hjalririaid_chr=? and t2.hjalririaid_chr=?
                           and not exists
                         (select 1
                                  from t_bse_nurseunit_dept_ref t3
                                 where t3.nurseunitid_chr = t1.nurseunitid_chr
                                   and t3.t_status_int = 1 and t3.hjalririaid_chr=?
                                 group by t3.nurseunitid_chr
                                having count(1) > 1)) d2
                 where d1.deptid_chr = d2.nurseunitid_chr(+) and d1.hjalririaid_chr=?) b
         where (case when t.createarea_chr in ({1}) then t.createarea_chr else t.curareaid_chr end) = b.deptid_chr(+)
           and t.status_int = 1
           and t.pstatus_int <> 0 and t.hjalririaid_chr=?
           and t.chargeactive_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t_out
 group by t_out.item";
						// Both lists are spliced into the text here: medication categories into
						// {0}, operating departments into {1}.
						strSql = String.Format(strSql, strMedTypeList, strOperDeptList);

						objHRPSvc = new clsHRPTableService();
						// The seven markers are four hjalriria IDs inside subquery b, the hjalriria
						// ID for t, then the two charge-active dates.
						objHRPSvc.CreateDatabaseParameter(7, out objFilterParms);
						objFilterParms[0].Value = p_strHjalririaID;
						objFilterParms[1].Value = p_strHjalririaID;
						objFilterParms[2].Value = p_strHjalririaID;
						objFilterParms[3].Value = p_strHjalririaID;
						objFilterParms[4].Value = p_strHjalririaID;
						objFilterParms[5].Value = p_dteStart.ToString("yyyy-MM-dd HH:mm:ss");
						objFilterParms[6].Value = p_dteEnd.ToString("yyyy-MM-dd HH:mm:ss");
						break;
					case 4:
						// Charges are grouped by the charging doctor, and the same area rule
						// decides which department a charge belongs to before it is compared with
						// p_strDeptId or a nurse unit linked to it. Inside the exists clause the
						// alias a names the nurse-unit link table and hides the employee alias a
						// of the outer query.
						strSql = @"select t_out.item,
       sum(t_out.medmny) as medmny,
       sum(t_out.totalmny) as totalmny
  from (select a.lastname_vchr as item,
               case
                 when t.calccateid_chr in ({0}) then
                  t.totalmoney_dec
                 else
                  0
               end as medmny,
               t.totalmoney_dec as totalmny
          from t_opr_bih_patientcharge t, t_bse_employee a
         where t.chargedoctorid_chr = a.empid_chr(+) and t.hjalririaid_chr=? and a.hjalririaid_chr(+)=?
           and ((case when t.createarea_chr in ({1}) then t.createarea_chr else t.curareaid_chr end) = ? or exists
                (select 1
                   from t_bse_nurseunit_dept_ref a
                  where a.nurseunitid_chr = (case when t.createarea_chr in ({1}) then t.createarea_chr else t.curareaid_chr end)
                    and a.t_status_int = 1 and a.hjalririaid_chr=?
                    and a.deptid_chr = ?))
           and t.status_int = 1
           and t.pstatus_int <> 0
           and t.chargeactive_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t_out
 group by t_out.item";
						// {1} occurs twice in this text, and String.Format fills every occurrence
						// with the same operating-department list.
						strSql = String.Format(strSql, strMedTypeList, strOperDeptList);
						objHRPSvc = new clsHRPTableService();
						// The marker order is hjalriria ID (t), hjalriria ID (a), the department,
						// the hjalriria ID inside exists, the department again, then the two dates.
						objHRPSvc.CreateDatabaseParameter(7, out objFilterParms);
						objFilterParms[0].Value = p_strHjalririaID;
						objFilterParms[1].Value = p_strHjalririaID;
						objFilterParms[2].Value = p_strDeptId;
						objFilterParms[3].Value = p_strHjalririaID;
						objFilterParms[4].Value = p_strDeptId;
						objFilterParms[5].Value = p_dteStart.ToString("yyyy-MM-dd HH:mm:ss");
						objFilterParms[6].Value = p_dteEnd.ToString("yyyy-MM-dd HH:mm:ss");
						break;
				}
				// A single call runs whichever statement and parameter array the switch prepared,
				// and returns the service status along with the table.
				m_lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objFilterParms);
			}
			catch (Exception e)
			{
                // The error is logged and swallowed, so the method returns the last value held by
                // m_lngRes.
                clsLogText objLogger = new clsLogText();
				objLogger.LogError(e);
			}
			finally
			{
				// The service is disposed here whether the query succeeded or threw.
				if (objHRPSvc != null)
				{
					objHRPSvc.Dispose();
					objHRPSvc = null;
				}
			}
			return m_lngRes;
		}

		#region 手术项目统计表
		/// <summary>
		/// 手术项目统计表
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_strBeginTime"></param>
		/// <param name="p_strEndTime"></param>
		/// <param name="p_dtbResult"></param>
		/// <returns></returns>
        [AutoComplete()]
        public long m_lngGetOPSItemData_Obdatix(IPrincipal p_objPrincipal, string p_strBeginTime, string p_strEndTime, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long lngRes = -1;
            p_dtbResult = null;
            // The check uses this method's own name, and a negative result returns -1 with a null
            // table.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsReport", "m_lngGetOPSItemData_Obdatix");
            if (lngRes < 0)
            {
                return -1;
            }
            string strSql ="";
            // Each staff column is a scalar subquery that gathers the names signed under one tag
            // for the requisition's signsequence_int. wm_concat joins them with commas, and
            // replace turns those commas into spaces, so two anesthetists appear as "X Y" and a
            // role with no signer gives null. Inner joins to the register detail and the
            // department drop requisitions lacking either row, and only requisitions and
            // departments with status 1 are kept. The result columns carry these aliases exactly
            // as spelled.
            strSql = @"select b.lastname_vchr,
                                   a.patientid_chr,
                                   c.deptname_vchr,
                                   a.bedno_vchr,
                                   a.operationname_chr,
                                   a.operationdate_dat,
                                   a.anamode_chr,
                                   (select replace(wmsys.wm_concat(t.employeename_chr), ',', ' ')
                                      from t_ana_sign t
                                     where t.sequenceid_int = a.signsequence_int
                                       and t.tag_chr = '麻醉医师' and t.hjalririaid_chr=?
                                     group by t.sequenceid_int) as anadcotor,
                                   (select replace(wmsys.wm_concat(t.employeename_chr), ',', ' ')
                                      from t_ana_sign t
                                     where t.sequenceid_int = a.signsequence_int
                                       and t.tag_chr = '主刀医师' and t.hjalririaid_chr=?
                                     group by t.sequenceid_int) as opsdcotor,
                                   (select replace(wmsys.wm_concat(t.employeename_chr), ',', ' ')
                                      from t_ana_sign t
                                     where t.sequenceid_int = a.signsequence_int
                                       and t.tag_chr = '一助' and t.hjalririaid_chr=?
                                     group by t.sequenceid_int) firstaid,
                                   (select replace(wmsys.wm_concat(t.employeename_chr), ',', ' ')
                                      from t_ana_sign t
                                     where t.sequenceid_int = a.signsequence_int
                                       and t.tag_chr = '二助' and t.hjalririaid_chr=?
                                     group by t.sequenceid_int) as secondaid,
                                   (select replace(wmsys.wm_concat(t.employeename_chr), ',', ' ')
                                      from t_ana_sign t
                                     where t.sequenceid_int = a.signsequence_int
                                       and t.tag_chr = '三助' and t.hjalririaid_chr=?
                                     group by t.sequenceid_int ) as thridlyaid
                              from t_ana_requisition a, t_opr_bih_registerdetail b, t_bse_deptdesc c
                             where a.registerid_chr = b.registerid_chr
                               and a.deptid_chr = c.deptid_chr
                               and c.status_int = 1
                               and a.status_int = 1
 and a.hjalririaid_chr=? and b.hjalririaid_chr=? and c.hjalririaid_chr=?
                               and a.operationdate_dat between
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
            // Both are declared outside try so the finally block can reach the service.
            clsHRPTableService objHRPSvc = null;
            IDataParameter[] objFilterParms = null;
            try
            {
                // The service is created inside try so that a construction failure is logged
                // instead of escaping.
                objHRPSvc = new clsHRPTableService();
                // The ten markers are five hjalriria IDs for the role subqueries, three for a, b
                // and c, then the begin and end times. The times are passed through as text, so
                // they must already match 'yyyy-mm-dd hh24:mi:ss'.
                objHRPSvc.CreateDatabaseParameter(10, out objFilterParms);
                objFilterParms[0].Value = p_strHjalririaID;
                objFilterParms[1].Value = p_strHjalririaID;
                objFilterParms[2].Value = p_strHjalririaID;
                objFilterParms[3].Value = p_strHjalririaID;
                objFilterParms[4].Value = p_strHjalririaID;
                objFilterParms[5].Value = p_strHjalririaID;
                objFilterParms[6].Value = p_strHjalririaID;
                objFilterParms[7].Value = p_strHjalririaID;
                objFilterParms[8].Value = p_strBeginTime;
                objFilterParms[9].Value = p_strEndTime;
                // The service status becomes the method's result, and p_dtbResult receives the
                // surgery rows.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out p_dtbResult, objFilterParms);
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, so lngRes keeps the privilege-check value
                // when the failure happens before the query returns.
                string strErrorMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // The service is disposed on every exit once it has been created.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
            }
            // The result is negative only when the privilege check refuses the call or the service
            // itself reports a negative status.
            return lngRes;
        }	
	#endregion
	}
}
