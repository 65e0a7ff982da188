/*
 * Declares the write side that goes with the nurse confirmation queries and names the same dll.
 * Its calls record confirmers, stop, withdraw or send back orders, refund medicine, update
 * put-medicine amounts, and add, change or end order feel records and their charges. Batches of
 * order IDs arrive as an ArrayList in some calls and as a List<string> in others.
 * m_lngUpdateBihOrderBack takes a single string even though its parameter name ends in Arr. Each
 * call returns a long status; only m_lngAddNewOrderFeel has an out parameter.
 */
#region
	using System;using System.Collections.Generic;using System.Text;
	using System.Data;using System.Collections;
	using System.Security.Principal;using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Ipd.ValueObject;
#endregion
namespace jalmeDor.Ipd.Nurse.Svc
{
	/// <summary>
	/// The second attribute string names an update class, which is different from the query class,
	/// in the same dll.
	/// </summary>
	[ComImport("Ipd.Nurse.Svc.dll","jalmeDor.Ipd.Nurse.Svc.clsOrderNurseConfirmSvc_Update")]
	public interface Inf_clsOrderNurseConfirmSvc_Update
	{
		/// <summary>
		/// Takes a List&lt;string&gt; of order IDs plus a confirmer ID and name.
		/// </summary>
		long m_lngUpdateLeaveConfiemer(IPrincipal p_objPrincipal, List<string> p_lstOrderID, string confirmerid, string confirmer , string p_strHjalririaID);
		long m_lngUpdateBihOrderConfirmer(IPrincipal p_objPrincipal, ArrayList m_strORDERID_Arr, string CONFIRMERID_CHR, string CONFIRMER_VCHR , string p_strHjalririaID);
		/// <summary>
		/// Besides the ArrayList of order IDs and the confirmer, it carries three lists: refund
		/// charges, PCharge amounts, and order dictionary IDs tagged 3058. The first two have the
		/// same types that m_lngRefundmentMed and m_lngUpdatePutMed take.
		/// </summary>
		long m_lngStopBihOrderConfirmer(IPrincipal p_objPrincipal, ArrayList m_strORDERID_Arr, string CONFIRMERID_CHR, string CONFIRMER_VCHR, List<clsBihRefCharge_VO> m_glsBihRefCharge , List<clsOrgPChargeAmount> p_glsPChargeAmount , List<string> p_lstOrderDicIDFor3058 , string p_strHjalririaID);
		/// <summary>
		/// The bool flag is the only input that separates a refund made during an order stop from
		/// any other refund.
		/// </summary>
		long m_lngRefundmentMed(IPrincipal p_objPrincipal, List<clsBihRefCharge_VO> p_glsRefCharge, string m_strEmpID, string strEmpName , bool blnStopOrderFlag , string p_strHjalririaID);
		/// <summary>
		/// Takes the same clsOrgPChargeAmount list type that m_lngGetPChargeID in the query
		/// interface returns as a dictionary.
		/// </summary>
		long m_lngUpdatePutMed(IPrincipal p_objPrincipal, List<clsOrgPChargeAmount> p_glsPChargeAmount, string EmpID, string EmpName , string p_strHjalririaID);
		/// <summary>
		/// This takes no principal. Every parameter except the amount and the hjalriria ID is ref.
		/// Callers must pass assigned values and may get the maps, the list and both strings back
		/// replaced or changed.
		/// </summary>
		long m_lngCutMedStore(decimal dclNewAmount, ref Dictionary<int , decimal> p_DicRef, ref List<clsMedGross> M_glstGross, ref Dictionary<int , decimal> M_gdicGrossCut, ref string m_strDSSERIESID, ref string m_strIPREALGROSS , string p_strHjalririaID);
		/// <summary>
		/// Takes an ArrayList of order IDs plus the ID and name of the person who withdrew them.
		/// </summary>
		long m_lngUpdateBihOrderRedraw(IPrincipal p_objPrincipal, ArrayList m_strORDERID_Arr, string RETRACTORID_CHR, string RETRACTOR_CHR , string p_strHjalririaID);
		/// <summary>
		/// Takes one order ID string with the sender's ID, name and a reason text.
		/// </summary>
		long m_lngUpdateBihOrderBack(IPrincipal p_objPrincipal, string m_strORDERID_Arr, string SENDBACKID_CHR, string SENDBACKER_CHR, string m_strBACKREASON , string p_strHjalririaID);
		long m_lngDellORDERCHARGEDEPT(IPrincipal p_objPrincipal, string m_strSeq_int , string p_strHjalririaID);
		long m_lngModifyOrderFeel(IPrincipal p_objPrincipal, clsT_Opr_Bih_OrderFeel_VO p_objRecord , string p_strHjalririaID);
		/// <summary>
		/// 添加新感受时将上次停止的感受恢复
		/// </summary>
		/// <param name="p_objPrincipal"></param>
		/// <param name="p_objRecord"></param>
		/// <param name="p_strHjalririaID"></param>
		/// <returns></returns>
		long m_lngModifyOrderFeelEnd(IPrincipal p_objPrincipal, clsT_Opr_Bih_OrderFeel_VO p_objRecord , string p_strHjalririaID);
		/// <summary>
		/// The out record ID comes second, before the record itself. The new ID only exists once
		/// this call returns, so use it for any later modify call.
		/// </summary>
		long m_lngAddNewOrderFeel(IPrincipal p_objPrincipal ,out string p_strRecordID, clsT_Opr_Bih_OrderFeel_VO p_objRecord , string p_strHjalririaID);
		long m_lngDeleteFeelCharge(IPrincipal p_objPrincipal, string strOrderID , string p_strHjalririaID);
		/// <summary>
		/// Works from a register ID and recipe number plus a charge item and an integer execute
		/// type. It also needs the current area, bed and confirmer ID.
		/// </summary>
		long m_lngFeelCharge(IPrincipal p_objPrincipal, string strRegID , int intRecipeno , string strChargeItemID , int ExecuteType_Int , string CURAREAID_CHR , string CURBEDID_CHR , string CONFIRMERID_CHR , string p_strHjalririaID);
		/// <summary>
		/// Keys the stored count by register ID and recipe number, the same pair
		/// m_lngSaveTheEntrust uses.
		/// </summary>
		long m_lngSaveTheATTACHTIMES_INT(IPrincipal p_objPrincipal, string m_strRegisterID, int m_intRecipenNo, int ATTACHTIMES_INT , string p_strHjalririaID);
		long m_lngSaveTheEntrust(IPrincipal p_objPrincipal, string m_strRegisterID, int m_intRecipenNo, string m_strEntrust , string p_strHjalririaID);
		/// <summary>
		/// Records one area message with a put time, the putter's ID and name, a medicine store ID,
		/// a comment and an insurance put string.
		/// </summary>
		long m_lngAreaMessage(IPrincipal p_objPrincipal, string p_strAreaId , System.DateTime p_dtPutTime, string p_strPuterId, string p_strPuterName, string p_strMedstoreId, string p_strComment, string p_strInsuput , string p_strHjalririaID);
	}
}
