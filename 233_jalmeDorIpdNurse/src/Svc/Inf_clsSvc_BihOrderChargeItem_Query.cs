/*
 * Declares lookups for order charge items and their departments. Calls fetch one charge item,
 * default and listed departments, the charge and order linked to an index order ID, and charge
 * items searched by code and category IDs. Results come back as value objects, arrays, or arrays
 * of string lists. m_lngGetDeptListByDeptId differs from the rest in shape and takes no principal.
 */
#region
	using System;using System.Collections.Generic;using System.Text;
	using System.Security.Principal;using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Ipd.ValueObject;
#endregion
namespace jalmeDor.Ipd.Nurse.Svc
{
	[ComImport("Ipd.Nurse.Svc.dll","jalmeDor.Ipd.Nurse.Svc.clsSvc_BihOrderChargeItem_Query")]
	public interface Inf_clsSvc_BihOrderChargeItem_Query
	{
		long m_lngGetChargeItem(IPrincipal p_objPrincipal, string strItemID ,out clsBIHChargeItem objItem , string p_strHjalririaID);
		/// <summary>
		/// Takes a create area and item ID and returns a flat list of strings.
		/// </summary>
		long m_lngGetDEPTDefault(IPrincipal p_objPrincipal, string CREATEAREA_CHR, string ItemID_Chr ,out List<string> arrItem , string p_strHjalririaID);
		/// <summary>
		/// Returns an array of string lists, and its bool tag comes after the out parameter.
		/// </summary>
		long m_lngGetDEPTList(IPrincipal p_objPrincipal, string strFindCode, string p_strChangeItemCode ,out List<string>[] arrItem, bool m_blNewTag , string p_strHjalririaID);
		/// <summary>
		/// Takes only a find code and returns the same array-of-lists shape as m_lngGetDEPTList.
		/// </summary>
		long m_lngGetDeptListAll(IPrincipal p_objPrincipal, string p_strFindCode ,out List<string>[] p_lstDeptItemArr , string p_strHjalririaID);
		/// <summary>
		/// 通过用作索引的医嘱ID获得收费项目和医嘱(父类)的信息，只需要获得其中关键字即可。
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_strSeq_int">用作索引的医嘱ID</param>
		/// <param name="objResult">收费项目信息</param>
		/// <param name="order">医嘱基类信息</param>
		/// <param name="p_strHjalririaID"></param>
		/// <returns></returns>
		long m_lngGetORDERCHARGEDEPT(IPrincipal p_objPrincipal, string p_strSeq_int ,out clsBIHChargeItem objResult ,out clsBIHExecOrder order , string p_strHjalririaID);
		/// <summary>
		/// Searches by code within several item category IDs and returns an array of charge items.
		/// </summary>
		long m_mthFindChargeItemWithYB(IPrincipal p_objPrincipal, string strCode, string[] p_strItemCatID ,out clsBIHChargeItem[] arrItem , string p_strHjalririaID);
		/// <summary>
		/// This takes no principal and puts the hjalriria ID before the out parameter, unlike the
		/// other calls here.
		/// </summary>
		long m_lngGetDeptListByDeptId(string[] arrDeptId, string strHjalririaId ,out List<string>[] p_lstDeptItemArr);
		/// <summary>
		/// Has the same parameters and output as m_mthFindChargeItemWithYB and differs only in
		/// name.
		/// </summary>
		long m_mthDclFindChargeItemWithAppendMed(IPrincipal p_objPrincipal, string strCode, string[] p_strItemCatID ,out clsBIHChargeItem[] arrItem , string p_strHjalririaID);
	}
}
