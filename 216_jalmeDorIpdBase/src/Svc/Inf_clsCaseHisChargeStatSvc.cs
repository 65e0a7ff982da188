/*
 * Declares one call that takes a register ID, a patient ID, the caller's IPrincipal and the
 * hjalriria ID, and gives back only a long, with no out data.
 */
using System.Security.Principal;

using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Base.Svc
{
	[ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsCaseHisChargeStatSvc")]
	public interface Inf_clsCaseHisChargeStatSvc
	{
		/// <param name="p_objPrincipal"></param>
		/// <param name="registerId">住院登记ID</param>
		/// <param name="patientId">病人ID</param>
		long m_lngSynchronizeCalcHisCharge(IPrincipal p_objPrincipal, string registerId,string patientId,string p_strHjalririaID);
	}
}
