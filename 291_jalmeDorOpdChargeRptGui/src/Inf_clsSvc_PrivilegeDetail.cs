/*
 * Declares three lookups, each returning one DataTable. One fetches payment types, and two fetch
 * departments, either by a single employee ID or by a list of nurse IDs.
 */
using System.Data;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using System.Security.Permissions;
using com.obsania.Utility;
using jalmeDor.Opd.ValueObject;
using System.Data.SqlClient;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
	[jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.clsSvc_PrivilegeDetail")]
	public interface Inf_clsSvc_PrivilegeDetail
	{

		/// <summary>
		/// Takes only the hjalriria ID, so it has no filter input.
		/// </summary>
		long m_lngGetPayType(string p_strHjalririaID, out DataTable dtPayType);

		/// <summary>
		/// Takes one employee ID string, whereas m_lngGetDeptByNurseId takes a list of IDs.
		/// </summary>
		long m_lngGetEmpAllDeptInfo(string p_strEmpID, string p_strHjalririaID, out DataTable p_dtbResult);

		/// <summary>
		/// 根据护理人员的优惠工号查询护理人员的科室信息
		/// </summary>
		long m_lngGetDeptByNurseId(List<string> p_lstNurseId,string p_strHjalririaID, out DataTable p_dtbResult);


	}
}
