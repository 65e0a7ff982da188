/*
 * Assorted doctor-assist lookups tagged with one assembly and class name. Each returns an Int64
 * and mostly hands data back through out parameters, though parameter order and whether an
 * IPrincipal is required vary call by call.
 */
namespace jalmeDor.Opd.Doctor.Gui
{
	using System;
	using System.Data;
	using System.Security.Principal;
	
	using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Opd.ValueObject;
	
	[ComImport("Opd.Doctor.Svc.dll","jalmeDor.Opd.Doctor.Svc.clsSvc_DoctorAssist_Query")]
	public interface Inf_clsSvc_DoctorAssist_Query
	{		
		Int64 m_lngGetAnaphylaxisMed(string strFindVal,string p_strHjalririaID,out DataTable dt);
		
		Int64 m_mthCheckCodeIsUsed(IPrincipal p_objPrincipal, string strCode, string strID, string strFLAG, string p_strHjalririaID);
		Int64 m_lngGetPublic(IPrincipal p_objPrincipal,string strID, string p_strHjalririaID, out Boolean isPublic);
		/// <summary>
		/// Takes two hospital id strings whose names differ only in letter case, one third and one
		/// last, alongside both ID and strID, so arguments must be matched by position.
		/// </summary>
		Int64 m_mthFindRecipeNoByPatientID(IPrincipal objPri,string p_strHjalririaId,string ID, Boolean p_blnHistory, out clsRecipeInfo_VO[] objRI_VO, string strID, int flag, string p_strHjalririaID);
		Int64 m_mthGetUsingMedicineByPatientID(out DataTable dt, string strID, string strEx, string p_strHjalririaID);
		
		Int64 m_mthGetCaseHistoryInfo3(string strCaseID, string p_strHjalririaID, out DataTable dt);
		/// <summary>
		/// Because dtResult is passed by ref, the caller must assign the variable, even to null,
		/// before the call.
		/// </summary>
		Int64 m_lngGetNoDeptByRecipeID(string recipeid, string empid, string p_strHjalririaID, ref DataTable dtResult);
        Int64 m_lngGetDeptByConcertreCipeID(IPrincipal p_objPrincipal,string strReciptID, string p_strHjalririaID, out DataTable dtbResult);
        Int64 m_lngGetIfRecordByRecipeID(IPrincipal p_objPrincipal,string p_strRecipeID,string p_strHjalririaID, out Boolean blnResult);
        Int64 m_lngGetChargeInfoByRecipeID(string p_strHjalririaId, string RecipeID, 
                    out clsInvoice_VO objInvoice_VO,out DataTable dtMain, out DataTable dtMedDet,
                    out DataTable dtOrder, out DataTable dtPayment);
        Int64 m_lngQueryReturnApply(string p_strBegin, string p_strEnd, string p_strCard, string p_strRecipeid, string p_strHjalririaId, out DataTable dt);
	}
}
