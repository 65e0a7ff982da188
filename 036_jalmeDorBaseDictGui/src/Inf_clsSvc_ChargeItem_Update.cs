/*
 * Declares the write contract for charge items: add, update and delete, category changes,
 * order-dictionary and insurance-discount updates, external control, and YB matching and item
 * info. Each member returns a long. Several come as pairs with a single-id form and a List<string>
 * form.
 */
namespace jalmeDor.Base.Dict.Gui {
	using System.Data;
	using System.Security.Principal;
	using System.Collections.Generic;
	using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Base.ValueObject;
	[ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_ChargeItem_Update")]
	public interface Inf_clsSvc_ChargeItem_Update
	{
		/// <summary>
		/// The new record's id comes back through p_strID, which follows the hjalriria id here.
		/// </summary>
		long m_lngDoAddNewChargeItem(IPrincipal p_objPrincipal, clsBaseChargeItem_VO objResult, clsBaseAlias_VO objAlias, string strHjalririaId, out string p_strID);
		/// <summary>
		/// strOperatorID sits between the alias VO and the hjalriria id. Both are positional
		/// strings, so swapping them still compiles.
		/// </summary>
		long m_lngDoUpdChargeItemByID( IPrincipal p_objPrincipal, clsBaseChargeItem_VO objResult, clsBaseAlias_VO objAlias, string strOperatorID, string p_strHjalririaID );
		long m_lngDeleteChargeItemByID( IPrincipal p_objPrincipal, string strID, string p_strHjalririaID ) ;
		long m_mthChangeCat(IPrincipal p_objPrincipal , string strID, string strType, string p_strHjalririaID);
		/// <summary>
		/// List overload. The type of the second argument, string or List&lt;string&gt;, picks the
		/// form, as with the m_lngUpdateInsDiscount pair.
		/// </summary>
		long m_mthChangeCat(IPrincipal p_objPrincipal , List<string> p_lstID, string strType, string p_strHjalririaID);
		long m_lngUpdateOrderDicByChargeItemId( IPrincipal p_objPrincipal ,clsBaseChargeItem_VO clsVO, string p_strHjalririaID);
		long m_lngUpdateInsDiscount(IPrincipal p_objPrincipal, string strItemID, string strCopayID, string strValue, string p_strHjalririaID);
		long m_lngUpdateInsDiscount(IPrincipal p_objPrincipal, List<string> p_lstItemID, string strCopayID, string strValue, string p_strHjalririaID);
		/// <summary>
		/// Only a List&lt;string&gt; form exists here, so a single id must be wrapped in a list.
		/// </summary>
		long m_mthUpdatExternCtrl(IPrincipal p_objPrincipal, List<string> p_lstID, string strType, string p_strHjalririaID);
		/// <summary>
		/// From here down the members take no principal, only the hjalriria id and the data.
		/// </summary>
		long m_lngSaveMatchingItem(string p_rowid, string p_ybbm, string p_itemid, string p_strHjalririaId);
		/// <summary>
		/// Seven string parameters in a row, so the compiler cannot catch a misordered argument.
		/// </summary>
		long m_lngSaveDictMatching(string p_groupid, string p_code, string p_codename, string p_type, string p_hiscode, string p_hiscodename, string p_strHjalririaId);
		long m_lngSaveYBItemInfo_fs(string p_strHjalririaId, DataTable dt);
		/// <summary>
		/// Unlike m_lngSaveYBItemInfo_fs, the hjalriria id comes second here, after p_strOraYPBM.
		/// </summary>
		long m_lngModifyYBItemInfo_fs(string p_strOraYPBM, string p_strHjalririaId, DataTable dt);
		long m_lngDelYBItemInfo_fs(string p_strYPBM, string p_strHjalririaId);
		
	}
}
