/*
 * Declares the service contract for order groups and their detail rows: adding, modifying,
 * deleting and reading groups (clsT_aid_bih_ordergroup_VO) and details
 * (clsT_aid_bih_ordergroup_detail_VO). Most reads are offered both as a DataTable and as typed
 * value objects. Details are reached by their own ID or by group ID. Every member takes an
 * IPrincipal first and a hjalriria ID last.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Doctor.Svc
{
	/// <summary>
	/// The named assembly and class sit under a Dict.Svc namespace, not under
	/// jalmeDor.Ipd.Doctor.Svc where this interface lives.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Doctor.Dict.Svc.dll", "jalmeDor.Ipd.Doctor.Dict.Svc.clsDoctorAdviceSvc")]
	public interface  Inf_clsDoctorAdviceSvc
	{
        /// <summary>
        /// p_objResult is passed by ref, so the caller's group object may be replaced or changed by
        /// the call. Detail data arrives as a DataTable alongside an array of department IDs.
        /// </summary>
        long m_lngSaveOrderGroupDetail(System.Security.Principal.IPrincipal p_objPrincipal, System.Data.DataTable p_dtDataName, ref clsT_aid_bih_ordergroup_VO p_objResult, string[] strDepArr, string p_strHjalririaID);
	    /// <summary>
	    /// Takes the group and its details as value objects instead of a DataTable, with no ref
	    /// parameter and no department array.
	    /// </summary>
	    long m_lngSaveOrderGroupDetailNew(IPrincipal p_objPrincipal, clsT_aid_bih_ordergroup_VO p_objRecord, clsT_aid_bih_ordergroup_detail_VO[] m_objGroupVoList, string p_strHjalririaID);
		/// <summary>
		/// Has the same parameter list as m_lngDeleteOrderGroupByID below; the two differ only by
		/// name.
		/// </summary>
		long m_lngDeleteOrderGroup(System.Security.Principal.IPrincipal p_objPrincipal,string p_strID,string p_strHjalririaID);
		long m_lngGetOrderGroup(System.Security.Principal.IPrincipal p_objPrincipal,out System.Data.DataTable p_dtResult,string p_strHjalririaID);
		long m_lngGetOrderGroupByName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strName, out DataTable p_dtbResult, string p_strHjalririaID);
		long m_lngGetOrderGroupByName(System.Security.Principal.IPrincipal p_objPrincipal,string p_strName,out clsT_aid_bih_ordergroup_VO[] p_objResultArr,string p_strHjalririaID);
		long m_lngGetOrderGroupByID(System.Security.Principal.IPrincipal p_objPrincipal,string p_strID,out clsT_aid_bih_ordergroup_VO p_objResult, string p_strHjalririaID);
		/// <summary>
		/// The new record's ID comes back through p_strRecordID.
		/// </summary>
		long m_lngAddNewOrderGroup(System.Security.Principal.IPrincipal p_objPrincipal,out string p_strRecordID,clsT_aid_bih_ordergroup_VO p_objRecord,string p_strHjalririaID);
		long m_lngModifyOrderGroupByID(System.Security.Principal.IPrincipal p_objPrincipal,string p_strRecordID,clsT_aid_bih_ordergroup_VO p_objRecord,string p_strHjalririaID);
		long m_lngDeleteOrderGroupByID(System.Security.Principal.IPrincipal p_objPrincipal,string p_strID,string p_strHjalririaID);

		long m_lngGetOrderGroupDetailByGroupID(System.Security.Principal.IPrincipal p_objPrincipal,string p_strGroupID,out System.Data.DataTable p_dtResult,string p_strHjalririaID);
		long m_lngGetOrderGroupDetailByGroupID(System.Security.Principal.IPrincipal p_objPrincipal,string p_strGroupID,out clsT_aid_bih_ordergroup_detail_VO[] p_objResultArr,string p_strHjalririaID);
        /// <summary>
        /// Adds bool m_bltemp to the first DataTable overload above.
        /// </summary>
        long m_lngGetOrderGroupDetailByGroupID(IPrincipal p_objPrincipal, string p_strGroupID, out DataTable dtbResult, bool m_bltemp, string p_strHjalririaID);
		long m_lngGetOrderGroupDetailByID(System.Security.Principal.IPrincipal p_objPrincipal,string p_strID,out System.Data.DataTable p_dtResult,string p_strHjalririaID);
		long m_lngGetOrderGroupDetailByID(System.Security.Principal.IPrincipal p_objPrincipal,string p_strID,out clsT_aid_bih_ordergroup_detail_VO p_objResult,string p_strHjalririaID);
		long m_lngAddNewOrderGroupDetail(System.Security.Principal.IPrincipal p_objPrincipal,out string p_strRecordID,clsT_aid_bih_ordergroup_detail_VO p_objRecord,string p_strHjalririaID);
		long m_lngModifyOrderGroupDetailByID(System.Security.Principal.IPrincipal p_objPrincipal,string p_strRecordID,clsT_aid_bih_ordergroup_detail_VO p_objRecord,string p_strHjalririaID);
		long m_lngDeleteOrderGroupDetailByID(System.Security.Principal.IPrincipal p_objPrincipal,string p_strID,string p_strHjalririaID);
		/// <summary>
		/// Takes a group ID, where m_lngDeleteOrderGroupDetailByID above takes a single detail ID.
		/// </summary>
		long m_lngDeleteOrderGroupGroupID(System.Security.Principal.IPrincipal p_objPrincipal,string p_strGroupID,string p_strHjalririaID);



	}
}
