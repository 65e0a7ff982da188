/*
 * Declares one call that takes an employee ID and a register ID and reports back through a bool
 * and a message string as out parameters.
 */
using System.Security.Principal;

using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Base.Svc
{
	[ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsContinuousChargeSvc")]
	public interface Inf_clsContinuousChargeSvc
	{
		/// <summary>
		/// 对所有项目自动计算
		/// </summary>
		long m_lngChargeContinueItem(IPrincipal p_objPrincipal, string p_strEmpID, string p_strRegID, out bool blnSuss, out string p_strMessage, string p_strHjalririaID);
	}
}
