/*
 * Declares service calls tied to order dictionary charges. They update order check status, list
 * order tables, change an execution department, send patch orders singly or in a list, and read
 * medicine stock figures. Each call returns a long status and takes an IPrincipal first and the
 * hjalriria ID last.
 */
#region
	using System;using System.Collections.Generic;using System.Text;
	using System.Data;
	using System.Security.Principal;using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Ipd.ValueObject;
#endregion
namespace jalmeDor.Ipd.Nurse.Svc
{
	[ComImport("Ipd.Nurse.Svc.dll","jalmeDor.Ipd.Nurse.Svc.clsOrderdicChargeSvc")]
	public interface Inf_clsOrderdicChargeSvc
	{
		long m_lngUpdateOrderCheckageStatus(IPrincipal p_objPrincipal, List<clsBIHOrder> p_lstBIHOrder, string p_strHjalririaID);
		long m_lngGetOrderListTable(IPrincipal p_objPrincipal ,out DataTable dtListName , string p_strHjalririaID);
		/// <summary>
		/// The integer parameter is named p_strType even though it is an int. It is passed with a
		/// sequence ID, an execution department ID and an order ID.
		/// </summary>
		long m_lngUpdateExeDeptID(IPrincipal p_objPrincipal, int p_strType, string p_strSeq, string p_strExeDeptID, string m_strOrderId , string p_strHjalririaID);
		long m_lngSendPatchOrder(IPrincipal p_objPrincipal, clsOrgPChargeAmount objAmount, string EmpID , string p_strHjalririaID);
		/// <summary>
		/// The list form of m_lngSendPatchOrder: it takes many amounts with one employee ID.
		/// </summary>
		long m_lngSendPatchOrderList(IPrincipal p_objPrincipal, List<clsOrgPChargeAmount> m_glstAmount, string EmpID , string p_strHjalririaID);
		/// <summary>
		/// Takes a string-keyed map of medicine ID lists and an integer tagged 1131. It returns
		/// string-keyed double values together with an array of storage records.
		/// </summary>
		long m_lngGetMedicineKC(IPrincipal p_objPrincipal, Dictionary<string , List<string>> p_dtnMedID, int p_int1131 ,out Dictionary<string , double> p_dtnKCL ,out clsDsStorageVO[] p_objDsStorageVOArr , string p_strHjalririaID);
	}
}
