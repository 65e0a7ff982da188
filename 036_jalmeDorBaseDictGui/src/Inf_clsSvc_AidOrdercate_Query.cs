/*
 * Declares the two read calls for aid order categories. Both take the caller's IPrincipal and a
 * hjalriria id.
 */
namespace jalmeDor.Base.Dict.Gui {
	using System.Data;
	using System.Security.Principal;
	using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Base.ValueObject;
	[ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_AidOrdercate_Query")]
	public interface Inf_clsSvc_AidOrdercate_Query
	{
		long m_lngGetAidOrderCate(IPrincipal p_objPrincipal, string p_strText, string p_strHjalririaID, out DataTable dtbResult);
		/// <summary>
		/// Returns one clsBaseT_aid_bih_ordercate_VO for an id. m_lngGetAidOrderCate returns a
		/// DataTable for search text instead.
		/// </summary>
		long m_lngGetAidOrderCateByID(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID, out clsBaseT_aid_bih_ordercate_VO p_objResult);
	}
}
