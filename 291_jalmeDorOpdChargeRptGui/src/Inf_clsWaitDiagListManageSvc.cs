/*
 * Declares the contract for doctor workload and related counts. Workload and recipe counts are
 * asked for over a DateTime range, and invoice counts over a string range. The department, doctor
 * and recipe-count lookups also take the caller's IPrincipal. Results come back through out
 * DataTables, except m_mthGetSingleWorkLoad, which fills an array of clsSingleWorkLoadSubItem_VO.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using System.Security.Permissions;
using com.obsania.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsWaitDiagListManageSvc")]
    public interface Inf_clsWaitDiagListManageSvc
    {
		#region 取医生工作量报表
		/// <summary>
		/// Despite the str prefix, the range bounds are DateTime values.
		/// </summary>
		long m_mthGetCheckManWorkLoad(System.DateTime strBeginDate, System.DateTime strEndDate, string p_strHjalririaID, out System.Data.DataTable dt);
		#endregion

		#region 获取与医嘱书写时间无关的时间统计详细清单
		long m_lngGetCheckinvoicenums(string BeginDate, string EndDate, string p_strHjalririaID, out DataTable dt);
		#endregion

		/// <summary>
		/// Takes two hjalriria strings whose names differ only in letter case, p_strHjalririaId
		/// first and p_strHjalririaID fourth. Callers must supply both by position.
		/// </summary>
		long m_lngGetChargeNoBalance(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, out DataTable p_dtResult);

		/// <summary>
		/// Same signature as m_mthReportColumns in Inf_clsSvc_GroupWorkLoadReportcs, with the out
		/// table between the hjalriria ID and strEx.
		/// </summary>
		long m_mthReportColumns(string p_strHjalririaID, out DataTable dt, string strEx);

		/// <summary>
		/// Takes the caller's IPrincipal in addition to the hjalriria ID, as do m_mthGetDocByDepID
		/// and m_lngGetRecipeCountByIDAndDate.
		/// </summary>
		long m_mthGetDepartmentByID(System.Security.Principal.IPrincipal p_objPrincipal, string strEmpID, string p_strHjalririaID, out DataTable p_dt);

		long m_mthGetDocByDepID(System.Security.Principal.IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable p_dt);

		/// <summary>
		/// Uses the same int flag and out array type as m_mthGetGroupWorkLoad, with m_strFlag and
		/// strID in place of the check-man and department strings.
		/// </summary>
		long m_mthGetSingleWorkLoad(string m_strFlag, string strID, System.DateTime strBeginDate, System.DateTime strEndDate, int flag, string p_strHjalririaID, out clsSingleWorkLoadSubItem_VO[] objSubArr);

        long m_lngGetRecipeCountByIDAndDate(System.Security.Principal.IPrincipal p_objPrincipal, string m_strFlag, string m_strID, DateTime m_strBeginDate, DateTime m_strEndDate, string p_strHjalririaID, out DataTable m_objTable);
	}

}
