/*
 * Declares the read contract for the order dictionary and its reference data: aid categories, lab
 * types and samples, check types and parts, departments, usages, frequencies, modalities, devices,
 * and order-to-charge-item links. Results come back as out DataTables, VO arrays or a single
 * clsSPECORDERCATE. Each member returns a long and takes the hjalriria id.
 */
namespace jalmeDor.Base.Dict.Gui {
	using System.Data;
	using Sybase.DataWindow;
	using System.Security.Principal;
	using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Base.ValueObject;
	
	[ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsSvc_Orderdic_Query")]
	public interface Inf_clsSvc_Orderdic_Query {		
		
		long m_lngGetAidOrderCate(IPrincipal p_objPrincipal ,string  p_strHjalririaID,  out DataTable p_dtbAidOrderCate);
		long m_lngGetLisType(IPrincipal p_objPrincipal,string p_strHjalririaID, out DataTable p_dtbLisType);
		long m_lngGetLisSample(IPrincipal p_objPrincipal,string p_strHjalririaID, out DataTable p_dtbLisSample);
		long m_lngGetCheckType(IPrincipal p_objPrincipal,string p_strHjalririaID, out DataTable p_dtbCheckType);
		long m_lngGetCheckPart(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable dtbCheckPart);
        /// <summary>
        /// The int comes first, then p_blnDisplayOnly50, then p_blnDisplayStopItems. The two bools
        /// are adjacent, so swapping them still compiles.
        /// </summary>
        long m_lngGetOrderdicByExedept(IPrincipal p_objPrincipal, string p_strDept, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult);
        /// <summary>
        /// Has the same signature as m_lngGetOrderdicByExedept. At the call site, the trailing 1 in
        /// the name is the only difference, and the same holds for the other 1-suffixed pairs
        /// below.
        /// </summary>
        long m_lngGetOrderdicByExedept1(IPrincipal p_objPrincipal, string p_strDept, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult);
        /// <summary>
        /// The out tables sit on both sides of the hjalriria id: two come before it and one after.
        /// Named arguments help keep them apart.
        /// </summary>
        long m_lngGetOrderdicChargeByOrderdicID(IPrincipal p_objPrincipal, string p_strOrderdicID, string p_strOPExecDeptID, out DataTable dtbResult, out DataTable dtbResult_ExecDept,string p_strHjalririaID, out DataTable dtbResult_ExecDeptZY);
		/// <summary>
		/// Returns a single clsSPECORDERCATE object through out rather than a table.
		/// </summary>
		long m_lngAddGetSPECORDERCATE(string p_strHjalririaID, out clsSPECORDERCATE m_objSpecateVo);
        long m_lngGetOrderdicByChargeItemCode(IPrincipal p_objPrincipal, string p_strUsercode, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult);
        long m_lngGetOrderdicByChargeItemCode1(IPrincipal p_objPrincipal, string p_strUsercode, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult);
        long m_lngGetChargeItemByName(IPrincipal p_objPrincipal, string p_strText, int m_intCondition, string p_strHjalririaID, out DataTable dtbResult);
		/// <summary>
		/// Takes no principal, just the orderdic id and the hjalriria id.
		/// </summary>
		long m_lngGetModifyOrderdicHistory(string p_strOrderdic, string p_strHjalririaID, out DataTable p_dtbResult);
		long m_lngGetRecipeFreq(string strCode, string p_strHjalririaID, out clsBaseAIDRecipeFreq[] arrFreq);
		long m_lngGetDeptInfo(string p_strHjalririaID, out clsDepart_VO[] arrDept);
		/// <summary>
		/// Differs from the overload above only in its out type, so an out var argument is
		/// ambiguous. Declare the variable as DataTable or clsDepart_VO[].
		/// </summary>
		long m_lngGetDeptInfo(string p_strHjalririaID, out DataTable dtDept);
		long m_lngGetOrderdicByName(IPrincipal p_objPrincipal, string p_strName, string p_strHjalririaID, out clsT_bse_bih_orderdic_VO[] p_objResultArr);
        /// <summary>
        /// This overload adds a category id, a count and display flags, and it returns a DataTable
        /// where the one above returns an array of VOs.
        /// </summary>
        long m_lngGetOrderdicByName(IPrincipal p_objPrincipal,string p_strOrderCateID,  string p_strName,int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult);
        long m_lngGetOrderdicByName1(IPrincipal p_objPrincipal, string p_strOrderCateID, string p_strName, int p_intConut, bool p_blnDisplayOnly50, bool p_blnDisplayStopItems, string p_strHjalririaID, out DataTable dtbResult);
		long m_lngGetHjalririaList(string strHjalririaId,out DataTable dtbHosp);
		long m_lngGetOpDept(string p_strHjalririaID, out DataTable dtOpDept);
		long m_lngGetZyDept(string p_strHjalririaID, out DataTable dtZyDept);
		/// <summary>
		/// ZY variant of m_lngGetOpDept with the same signature.
		/// </summary>
		long m_lngGetOpDeptZY(string p_strHjalririaID, out DataTable dtOpDept);
        
		long m_lngGetUsageType(string p_strHjalririaID, out DataTable p_dtbUsageType);
		long m_lngGetFreq(string p_strHjalririaID, out DataTable p_dtbFreq);
		/// <summary>
		/// The out table precedes the hjalriria id here and in the next member.
		/// </summary>
		long m_lngGetModalityData(out DataTable p_dtbResult, string p_strHjalririaID);
		long m_lngGetApplyList(out DataTable p_dtbResult, string p_strHjalririaID);
		/// <summary>
		/// The hjalriria id comes before the orderdic id here.
		/// </summary>
		long m_lngGetExecdept(string p_strHjalririaID, string p_strOrderdicId,out DataTable p_dtbExecdept);
		long m_lngGetDeviceCategory(string p_strHjalririaID, out DataTable p_dtbDeviceType);
	}
}
