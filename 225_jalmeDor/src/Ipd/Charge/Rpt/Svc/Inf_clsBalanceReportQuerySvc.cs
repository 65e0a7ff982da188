#region
using System.Data.Common;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
#endregion

namespace Ipd.Charge.Rpt.Svc
{
	/// <summary>
	/// clsBalanceReportQuerySvc : Inf_clsBalanceReportQuerySvc
	/// </summary>	
	[ComImport("Ipd.Charge.Rpt.Svc.dll","jalmeDor.Ipd.Charge.Rpt.Svc.clsBalanceReportQuerySvc")]
	public interface Inf_clsBalanceReportQuerySvc
	{
		///<summary>
		/// m_lngGetPreBalanceReport
		///</summary>
		long m_lngGetPreBalanceReport(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbData, string p_strHjalririaID);
		///<summary>
		/// lngGetIncomeBalanceReport
		///</summary>
		long lngGetIncomeBalanceReport(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbCharge, out DataTable p_dtbPayment, string p_strHjalririaID);
	}
}
