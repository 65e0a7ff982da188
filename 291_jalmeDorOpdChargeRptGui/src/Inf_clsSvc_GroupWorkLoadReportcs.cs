/*
 * Declares the client-side contract for a group workload report service. The attribute pairs this
 * interface with Opd.Charge.Rpt.Svc.dll and a full type name. Each method returns a long and hands
 * its data back only through out parameters.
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
	[jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_GroupWorkLoadReportcs")]
	public interface Inf_clsSvc_GroupWorkLoadReportcs
	{

		/// <summary>
		/// BeginDate and EndDate are strings here, unlike the DateTime range taken by
		/// m_mthGetGroupWorkLoad.
		/// </summary>
		long m_lngGetSeeDoctorPersonNums(string m_strCheckManID, string m_strDeptID, string BeginDate, string EndDate, string p_strHjalririaID, out DataTable dt);

		long m_mthGetGroupWorkLoad(string strCheckManID, string strDeptID, DateTime strBeginDate, DateTime strEndDate, int flag, string p_strHjalririaID, out clsSingleWorkLoadSubItem_VO[] objSubArr);

		/// <summary>
		/// The out table sits between the hjalriria ID and strEx, so arguments must follow this
		/// order.
		/// </summary>
		long m_mthReportColumns(string p_strHjalririaID, out DataTable dt, string strEx);
   
		/// <summary>
		/// Fills two separate tables, m_dtZFS and m_dtFFS, in one call.
		/// </summary>
		long m_mthGetCount(string m_strCheckManID, string m_strDeptID, string BeginDate, string EndDate, string p_strHjalririaID, out DataTable m_dtZFS, out DataTable m_dtFFS);
         
		long m_lngGetDeptInfo(string p_strHjalririaID, out System.Data.DataTable m_dtDept, string strINTERNALFLAG);

		/// <summary>
		/// Differs from the overload above only by lacking the trailing strINTERNALFLAG string.
		/// </summary>
		long m_lngGetDeptInfo(string p_strHjalririaID, out System.Data.DataTable m_dtDept );

		long m_lngGetCheckMan(string p_strHjalririaID, out System.Data.DataTable dtEmpAll ,string strINTERNALFLAG);
		long m_lngGetDataByWebDisplay(string strSql, out DataTable dtResult);

	}

}
