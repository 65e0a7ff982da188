namespace jalmeDor.Base.Dict.Gui {
	using System.Security.Principal;
	using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Base.ValueObject;
	[ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_AidOrdercate_Update")]
	public interface Inf_clsSvc_AidOrdercate_Update
	{
		/// <summary>
		/// The new id comes back through the out parameter before the hjalriria id. The VO is last
		/// here, but it is second in m_lngModifyAidOrderCate.
		/// </summary>
		long m_lngAddNewAidOrderCate(IPrincipal p_objPrincipal, out string p_strRecordID,string p_strHjalririaID ,clsBaseT_aid_bih_ordercate_VO p_objRecord);
		long m_lngModifyAidOrderCate(IPrincipal p_objPrincipal, string p_strID, clsBaseT_aid_bih_ordercate_VO p_objRecord, string p_strHjalririaID);
		long m_lngDeleteAidOrderCate(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID);

	}
}
