using System;
using System.Data;
using System.Security.Principal;

using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Base.Svc
{
	/// <summary>
	/// m_lngGetApplyInvoice takes the hjalriria ID before its out table, unlike the other member
	/// here, so positional callers must keep that order.
	/// </summary>
	[ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsChargeSvc")]
	public interface Inf_clsChargeSvc
	{
		// <summary>
		// 登记手术发票
		// </summary>
		long m_lngRegOperInvoNO(IPrincipal p_objPrincipal ,string OperID , string InvoNo , int Type,string p_strHjalririaID);

		/// <summary>
		/// 获取领取发票情况
		/// </summary>
		long m_lngGetApplyInvoice(IPrincipal p_objPrincipal,string p_strStartapply_dat,string p_strEndapply_dat,string p_strAppuserid_chr,int p_intInvType,string p_strHjalririaID,out DataTable p_dtResult);
	}
}
