/*
 * Declares the write contract for the order dictionary: deleting, stopping and saving orderdic
 * entries with their charge items, reading the maximum orderdic id, and editing modality data.
 */
namespace jalmeDor.Base.Dict.Gui {
	using System.Security.Principal;
	using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Base.ValueObject;
	[ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_Orderdic_Update")]
	public interface Inf_clsSvc_Orderdic_Update
	{
		long m_lngDeleteOrderdicByOrderdicid(IPrincipal p_objPrincipal, string p_strOrderdicid, string p_strHjalririaID);
        /// <summary>
        /// The orderdic VO is passed by ref, so the callee can replace the caller's reference. Pass
        /// a variable, not an expression.
        /// </summary>
        long m_lngSaveOrderdicChargeItem2(IPrincipal p_objPrincipal, clsT_aid_bih_orderdic_charge_VO[] objItem, ref clsT_bse_bih_orderdic_VO p_objResult, clsModifyOrderdic[] p_objModifyOrderdicArr, string p_strEmpID, int p_intFlag, string p_strHjalririaID);
        long m_lngGetMaxOrdericID(string p_strHjalririaID, out string MaxOrdericId);
		long m_lngDeleteOrderdic(IPrincipal p_objPrincipal, string p_strOrderdicid, string p_strHjalririaID);
		long m_lngStopItemsByOrderdicid(IPrincipal p_objPrincipal, string p_strOrderdicid, bool m_blUsed, string p_strEmpID, string p_strHjalririaID);
		long m_lngEditModalityData(string p_strModality, string p_strApplyList, string p_strHospiatlID);
	}
}
