#region
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
#endregion

namespace Ipd.Charge.Rpt.Svc
{
	/// <summary>
	/// clsChargeClassifyStatQuerySvc.cs : Inf_clsChargeClassifyStatQuerySvc
	/// </summary>	
	[ComImport("Ipd.Charge.Rpt.Svc.dll","jalmeDor.Ipd.Charge.Rpt.Svc.clsChargeClassifyStatQuerySvc")]
	public interface Inf_clsChargeClassifyStatQuerySvc
	{
		///<summary>
		/// m_lngChargeClassifySata
		///</summary>
		long m_lngChargeClassifySata(IPrincipal p_objPrincipal, string p_strType, string p_strStartDate, string p_strEndDate, string p_strRptID, int p_intFlag, out DataTable p_dtbData, string p_strHjalririaID);

        ///<summary>
        /// m_lngChargeClassifySata_Drug
        ///</summary>
        long m_lngChargeClassifySata_Drug(IPrincipal p_objPrincipal, string p_strType, string p_strStartDate, string p_strEndDate, string p_strRptID, List<string> p_lstRptGroupID, int p_intFlag, out DataTable p_dtbData, string p_strHjalririaID);
	}
}
