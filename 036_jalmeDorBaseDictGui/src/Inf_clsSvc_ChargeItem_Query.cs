/*
 * Declares the read contract for charge items and their surrounding dictionaries: categories,
 * extended types, units, usages, frequencies, execution and order types, discounts, price changes
 * and insurance item matching. Each member returns a long and hands results back through an out
 * DataTable or VO array. Most members take an IPrincipal first and the hjalriria id near the end,
 * though several break that order.
 */
namespace jalmeDor.Base.Dict.Gui {
	using System.Data;
	using System.Security.Principal;
	using System.Collections.Generic;
	using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Base.ValueObject;
	
	[ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_ChargeItem_Query")]
	public interface Inf_clsSvc_ChargeItem_Query
	{
		long m_getZALRANEXTYPE(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dt);
        /// <summary>
        /// Has no out data, so any answer comes back only through the long.
        /// </summary>
        long m_mthItemIsUsed(string strCode, string strItemID, string p_strHjalririaID);

		long m_lngFindChargeItemCatList(IPrincipal p_objPrincipal, string  p_strHjalririaID , out clsBaseCharegeItemCat_VO[] objResult);
		/// <summary>
		/// The flag parameter is a string despite its name, so pass it as text.
		/// </summary>
		long m_lngFindChargeItemEXTypeListByFlag(IPrincipal p_objPrincipal, string intFlag, string p_strHjalririaID, out clsBaseChargeItemEXType_VO[] objResult);
		long m_GetItemByUsageIDAndItemID(IPrincipal p_objPrincipal, string p_strITEMID_CHR, string p_strUSAGEID_CHR, string p_strHjalririaID, out clsBaseChargeItem_VO[] objResult);
		/// <summary>
		/// Filters on a list of category ids plus a type and a content string. The bool comes
		/// first.
		/// </summary>
		long m_mthFindBaseChargeItem(bool blnShowStop, List<string> p_glstCatID, string strType, string strContent, string p_strHjalririaID, out DataTable dt);
		long m_lngGetChargeItemInfoByItmeID(string p_strItemID, string p_strHjalririaID, out DataTable dt); 
		/// <summary>
		/// List form of the previous member, for many item ids in one call.
		/// </summary>
		long m_lngGetChargeItemInfoByItmeIDList(List<string> p_glstItemIDs, string p_strHjalririaID, out DataTable dt);

		/// <summary>
		/// Argument order differs from most members. The out table comes before the extra filter
		/// and the hjalriria id, so check positions when calling.
		/// </summary>
		long m_mthFindApplyType(IPrincipal p_objPrincipal, out DataTable dt, string p_strEx, string p_strHjalririaID);
		long m_mthFindRecipeFreq(IPrincipal p_objPrincipal, string m_strFindText, string p_strHjalririaID, out DataTable dt);
		/// <summary>
		/// Takes no principal and puts the out table first, like m_mthFindApplyType.
		/// </summary>
		long m_mthLoadCheckType(out DataTable dt,string strEx, string p_strHjalririaID);
		long m_mthFindExeType(IPrincipal p_objPrincipal, string m_strFindText, int m_intFlag, string p_strHjalririaID, out DataTable dt);
		/// <summary>
		/// Overload of the previous member without the int flag. The presence of the flag alone
		/// selects which one is called.
		/// </summary>
		long m_mthFindExeType(IPrincipal p_objPrincipal, string m_strFindText, string p_strHjalririaID, out DataTable dt);
		long m_mthFindOrderType(IPrincipal p_objPrincipal, string m_strFindText, string p_strHjalririaID, out DataTable dt);
		long m_mthGetUnit(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsBaseUnit_VO[] p_objResultArr);
		/// <summary>
		/// strEx comes after the out array, the reverse of most members.
		/// </summary>
		long m_mthGetUsage(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsBaseUsageType_VO[] p_objResultArr,string strEx);


		long m_lngGetAllBihCate(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtResult);
		long m_mthFindChargeItem1(IPrincipal p_objPrincipal, string strCatID, string strType, string strContent, string p_strHjalririaID, out DataTable dt); 

		long m_mthSelectOrderCate(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable m_objTable);
		long m_lngFindPayTypeChargeScale(string p_strHjalririaID, out DataTable dtRecord);
		long m_mthFindDiscountByID(IPrincipal p_objPrincipal, string ID, string p_strHjalririaID, out DataTable dt);
		/// <summary>
		/// List overload of the one above, taking many item ids instead of one ID string.
		/// </summary>
		long m_mthFindDiscountByID(IPrincipal p_objPrincipal, List<string> p_lstItemID, string p_strHjalririaID, out DataTable dt);
		long m_mthGetChangePriceInfo(string strID, out DataTable dt, string strEx, string p_strHjalririaID);
		/// <summary>
		/// Has the same signature as m_mthGetChangePriceInfo. Only the name picks the variant, so
		/// check which one a caller uses.
		/// </summary>
		long m_mthGetChangePriceInfoWithParentHjalririaID(string strID, out DataTable dt, string strEx, string p_strHjalririaID);
 
		long m_GetUsageIDByItemID(IPrincipal p_objPrincipal,  string p_strITEMID_CHR, string p_strHjalririaID,out DataTable dtbResult);
		long m_mthFindInsChargeItemMatching(List<string> p_glstCatID, string p_strHjalririaID, out DataTable dt);
		long m_mthFindInsItems(string p_strHjalririaID, out DataTable dt);
		long m_lngGetInsDicMatching(string p_strType, string p_strHjalririaId,out DataTable dtResult);
		/// <summary>
		/// This member takes neither a hjalriria identifier nor a principal, unlike the rest of this
		/// contract.
		/// </summary>
		long m_lngGetInsDicBySqlParam(string p_strParam, out DataTable dtResult);

		long m_lngGetYBItemInfo_fs(string p_strContent, string p_strHjalririaID, out DataTable dt);
		long m_lngGetYBItemInfoByYPBM_fs(string p_strYPBM, string p_strHjalririaID, out DataTable dt);

	}
}
