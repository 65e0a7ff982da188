/*
 * Declares the contract for order-group services. Most members take the caller's IPrincipal first,
 * return a long, and hand their data back through out parameters such as arrays, DataTables,
 * ArrayLists, flags or strings. The two void charge-item members take no principal and return
 * nothing, so their only output is the out array. Callers code against this interface and never
 * name the implementing class.
 */
using System.Collections;
using System.Data;
using System.Collections.Generic;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Cp.ValueObject;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Doctor.Svc
{
	/// <summary>
	/// The attribute names the assembly file and the full type name of the class that implements
	/// this contract. Every member takes the hjalriria ID as its last parameter.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Doctor.Svc.dll", "jalmeDor.Ipd.Doctor.Svc.clsBIHOrderGroupService")]
public interface Inf_clsBIHOrderGroupService
	{
		/// <summary>
		/// Besides the search text, the call takes an employee ID, a department ID, an integer
		/// class value and the blnIsGroup flag, and fills the out array of groups.
		/// </summary>
		long m_lngFindGroup(IPrincipal p_objPrincipal, string p_strFindString, string strEmpID, string strDeptID, int m_intClass, bool blnIsGroup, out clsBIHOrderGroup[] arrGroup, string p_strHjalririaID);
		/// <summary>
		/// Differs from m_lngFindGroup in taking an order category ID in place of the employee ID
		/// and in having no blnIsGroup flag.
		/// </summary>
		long m_lngFindGroup_apply(IPrincipal p_objPrincipal, string p_strFindString, string p_strOrderCateId, string strDeptID, int m_intClass, out clsBIHOrderGroup[] arrGroup, string p_strHjalririaID);
		long m_lngGetGroupItems(IPrincipal p_objPrincipal, string strGroupID, out clsBIHOrder[] arrOrder, string p_strHjalririaID);
		/// <summary>
		/// The value comes back as an int through max, separate from the long the method returns.
		/// </summary>
		long getMaxValue(IPrincipal p_objPrincipal, string EMPID_CHR, out int max, string p_strHjalririaID);
		long m_lngCheckMoneyByorderdicid(IPrincipal p_objPrincipal, string orderdicid_chr, double m_dblMax, double get_dec, out DataTable m_dtOrder, string p_strHjalririaID);
		long m_lngCheckGroupMoney(IPrincipal p_objPrincipal, string p_strGroupID, double m_dblMax, out DataTable m_dtOrder, string p_strHjalririaID);
		long m_lngCheckIsSameNOByGroupID(IPrincipal p_objPrincipal, string p_strGroupID, out bool p_blnIsSameNO, string p_strHjalririaID);
		long m_lngGetOrderGroupByID(IPrincipal p_objPrincipal, string p_strID, out clsT_aid_bih_ordergroup_VO p_objResult, string p_strHjalririaID);
		/// <summary>
		/// Shares the m_bltemp and p_intMulitInput pair with m_lngGetOrderCpDetailByCpNode; both
		/// return their rows in a DataTable.
		/// </summary>
		long m_lngGetOrderGroupDetailByGroupID(IPrincipal p_objPrincipal, string p_strGroupID, out DataTable dtbResult, bool m_bltemp, int p_intMulitInput, string p_strHjalririaID);
		long m_lngGetChargeListByGroupDetail(IPrincipal p_objPrincipal, clsBIHOrder order, out ArrayList m_arrChargeList, string p_strHjalririaID);
		/// <summary>
		/// The caller gets results only from m_arrOrderDic, because the method returns void.
		/// </summary>
		void GetOrderDicChargeItem(clsBIHOrder order, out clsORDERCHARGEDEPT_VO[] m_arrOrderDic, string p_strHjalririaID);
		void GetOrderDicUsageChargeItem(clsBIHOrder order, out clsORDERCHARGEDEPT_VO[] m_arrOrderDic, string p_strHjalririaID);
		/// <summary>
		/// Takes an untyped ArrayList and returns another, so the element types are not fixed by
		/// this signature.
		/// </summary>
		long m_lngGetFeelListbyOrderDic(IPrincipal p_objPrincipal, ArrayList m_arrOrderDic, out ArrayList m_arrFeelList, string p_strHjalririaID);
		long m_lngGetTheOrderGroupName(IPrincipal p_objPrincipal, string m_strNAME_CHR, string p_strEmpID, out bool m_blSame, string p_strHjalririaID);
		/// <summary>
		/// Sends the group header and all of its detail records in a single call.
		/// </summary>
		long m_lngSaveOrderGroupDetailNew(IPrincipal p_objPrincipal, clsT_aid_bih_ordergroup_VO p_objRecord, clsT_aid_bih_ordergroup_detail_VO[] m_objGroupVoList, string p_strHjalririaID);
		long m_lngAddOrderNornal(IPrincipal p_objPrincipal, clsComuseorderdic[] m_arrOrderdic, string p_strHjalririaID);
		long m_lngFindCpGroup(IPrincipal p_objPrincipal, string p_strCpId, out List<clsCpBihOrder> lstCpGroup, string p_strHjalririaID);
		long m_lngGetOrderCpDetailByCpNode(IPrincipal p_objPrincipal, string p_strCpId, int intCpNode, out DataTable dtbResult, bool m_bltemp, int p_intMulitInput, string p_strHjalririaID);
		long m_lngGetmedproperty(IPrincipal p_objPrincipal, string chrgitemid, out DataTable dtRecord, string p_strHjalririaID);
		long m_lngGetBasicInfo(IPrincipal p_objPrincipal, string Registerid, out DataTable dtRecord, string p_strHjalririaID);
		long m_lngGetTypeClass(IPrincipal p_objPrincipal, out DataTable dtDiseaseType, string p_strHjalririaID);
		long m_lngGetDisease(IPrincipal p_objPrincipal, int intType_mode, out DataTable dt, string p_strHjalririaID);
		/// <summary>
		/// Keeps intType_mode from the shorter overload and adds a type ID, a disease number and a
		/// disease name.
		/// </summary>
		long m_lngGetDisease(IPrincipal p_objPrincipal, int intType_mode, string strTypeid_chr, string strDiseaseNumber, string strDiseaseName, out DataTable dt, string p_strHjalririaID);
		long m_lngGetPaytypeid(IPrincipal p_objPrincipal, string m_strRegisterId, out string m_strPaytypeid, string p_strHjalririaID);
	}
}
