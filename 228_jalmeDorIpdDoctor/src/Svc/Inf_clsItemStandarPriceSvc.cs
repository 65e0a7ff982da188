using System.Data;
using System.Security.Principal;
using jalmeDor;

namespace jalmeDor.Ipd.Doctor.Svc
{
	[jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Doctor.Svc.dll", "jalmeDor.Ipd.Doctor.Svc.clsItemStandarPriceSvc")]
	public interface Inf_clsItemStandarPriceSvc
	{
		long GetAllItem(System.Security.Principal.IPrincipal p_objPrincipal,out System.Data.DataTable dtMain,out System.Data.DataTable dtDet,string p_strHjalririaID);
		long GetAllPartlist(System.Security.Principal.IPrincipal p_objPrincipal,out System.Data.DataTable dtResult,string p_strHjalririaID);
		/// <summary>
		/// Unlike the other two members, this takes no principal, only the item ID and hjalriria.
		/// </summary>
		long GetChargeItemById(string itemid, out DataTable dtDet, string p_strHjalririaID);
	}
}
