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
	/// clsControlGroupworkloadnewQuerySvc : Inf_clsControlGroupworkloadnewQuerySvc
	/// </summary>	
	[ComImport("Ipd.Charge.Rpt.Svc.dll","jalmeDor.Ipd.Charge.Rpt.Svc.clsControlGroupworkloadnewQuerySvc")]
	public interface Inf_clsControlGroupworkloadnewQuerySvc
	{
        ///<summary>
        /// m_lngGetDeptInfo
        ///</summary>
        long m_lngGetDeptInfo(IPrincipal p_objPrincipal, out DataTable m_dtDept, string strINTERNALFLAG, string p_strHjalririaID);

        ///<summary>
        /// m_lngGetCheckMan
        ///</summary>
        long m_lngGetCheckMan(IPrincipal p_objPrincipal, out DataTable dtEmpAll, string strINTERNALFLAG, string p_strHjalririaID);
	}
}
