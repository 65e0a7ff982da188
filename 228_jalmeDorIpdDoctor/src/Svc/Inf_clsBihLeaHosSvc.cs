/*
 * Declares the service contract for a registration's diagnoses and disease records. It covers
 * reading out-diagnoses as text or as key-value pairs and replacing them, looking up ICD
 * dictionaries, and saving and deleting the disease recorded against a registration ID. It also
 * covers maintaining disease type classes and the disease dictionary. Every member takes an
 * IPrincipal first and a hjalriria ID string last, and results come back through out parameters.
 * Every member returns long except m_blnShowDisease, which returns bool.
 */
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Ipd.ValueObject;
namespace jalmeDor.Ipd.Doctor.Svc
{ 
	/// <summary>
	/// The assembly file and class name are plain string literals. Renaming or moving the
	/// implementing class is not caught at compile time, so these strings must be edited to match.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Doctor.Svc.dll", "jalmeDor.Ipd.Doctor.Svc.clsBihLeaHosSvc")]
	public interface Inf_clsBihLeaHosSvc
	{
		long m_lngGetHighrisktype(System.Security.Principal.IPrincipal p_objPrincipal,out System.Data.DataTable dtbResult,string p_strHjalririaID);
		long m_lngGetDiagnoses(System.Security.Principal.IPrincipal p_objPrincipal,string p_strRegisterID,out string p_strDiag,out clsOutHosCertificateVO p_objOutHosVO,string p_strHjalririaID);
		/// <summary>
		/// m_lngGetDiagnoses hands back one string, while this method returns the diagnoses as a
		/// list of string pairs and takes an int type selector. Both also return a
		/// clsOutHosCertificateVO.
		/// </summary>
		long m_lngGetDiagnosesList(System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, int p_intType, out List<KeyValuePair<string, string>> p_lstDiag, out clsOutHosCertificateVO p_objOutHosVO, string p_strHjalririaID);
		long m_lngDisesaseName(System.Security.Principal.IPrincipal p_objPrincipal,string strDisesaseCode,out string strDisesaseName,string p_strHjalririaID);
		long m_lngGetICDDic(System.Security.Principal.IPrincipal p_objPrincipal,out System.Data.DataTable p_dtResult,string p_strHjalririaID);
		/// <summary>
		/// Adds a filter string to the overload above; both return their result as a DataTable.
		/// </summary>
		long m_lngGetICDDic(System.Security.Principal.IPrincipal p_objPrincipal,string filter,out System.Data.DataTable p_dtResult,string p_strHjalririaID);
		long m_lngGetYiBaoICD10(IPrincipal p_objPrincipal, out DataTable dtResult, string p_strHjalririaID);
		/// <summary>
		/// Deletes by registration ID. The overload at the end of this interface deletes by disease
		/// number, type mode and type ID instead, so which one runs depends only on the arguments
		/// passed.
		/// </summary>
		long m_lngDeleteDisease(System.Security.Principal.IPrincipal p_objPrincipal,string strRegisterID,string p_strHjalririaID);
        long UpdateRegisterOutDiagnose(IPrincipal p_objPrincipal, string p_RegisterId, List<KeyValuePair<string, string>> p_lstDiag, string p_strEmpID, string p_strEmpName, string p_strHjalririaID);
        /// <summary>
        /// Same as the overload above with an added bool p_blnDiseaseType. Both carry the employee
        /// ID and name alongside the register ID and the pair list.
        /// </summary>
        long UpdateRegisterOutDiagnose(IPrincipal p_objPrincipal, string p_RegisterId, List<KeyValuePair<string, string>> p_lstDiag, bool p_blnDiseaseType, string p_strEmpID, string p_strEmpName, string p_strHjalririaID);
		/// <summary>
		/// 保存疾病
		/// </summary>
		/// <param name="intFlag">1.主要 2.出院 </param>
		long m_lngSaveDisease(System.Security.Principal.IPrincipal p_objPrincipal,int intFlag,string strRegisterID,string strDiseaseID,string strDiseaseName,string strTypeid_chr,int type_mode,string p_strHjalririaID);
		long m_lngSaveIcd10(System.Security.Principal.IPrincipal p_objPrincipal, string strRegisterID,string strIcdID,string strIcdText, string p_strHjalririaID);
		long m_lngGetDiseaseReg(System.Security.Principal.IPrincipal p_objPrincipal,string strRegisterID,out string  strDiseaseID,out string strDiaseaseName,out int   intFlag,string p_strHjalririaID);
		/// <summary>
		/// Returns a DataTable, where the overload above returns the disease ID, name and flag as
		/// separate out values.
		/// </summary>
		long m_lngGetDiseaseReg(System.Security.Principal.IPrincipal p_objPrincipal,string strRegisterID,out DataTable dt,string p_strHjalririaID);
		long m_lngGetDiseaseType(System.Security.Principal.IPrincipal p_objPrincipal,out DataTable dtDiseaseType,string p_strHjalririaID);
		long m_lngGetDiseaseByType(System.Security.Principal.IPrincipal p_objPrincipal,string strType,out DataTable dtDisease,string p_strHjalririaID);
		/// <summary>
		/// 判断该病人是否记过疾病，如果有则返会true
		/// </summary>
		bool m_blnShowDisease(System.Security.Principal.IPrincipal p_objPrincipal,string strRegisterID,string p_strHjalririaID);
		long m_lngSaveTypeClass(System.Security.Principal.IPrincipal p_objPrincipal,string m_TypeClassIDStr,int m_TypeNumberInt,string m_TypeNameStr,int m_typeModeInt,string p_strHjalririaID);
		/// <summary>
		/// Takes the same arguments as the save and update members beside it, except the type
		/// number.
		/// </summary>
		long m_lngDeleteTypeClass(System.Security.Principal.IPrincipal p_objPrincipal,string m_TypeClassIDStr,string m_TypeNameStr,int m_typeModeInt,string p_strHjalririaID);
		long m_lngUpdateTypeClass(System.Security.Principal.IPrincipal p_objPrincipal,string m_TypeClassIDStr,int m_TypeNumberInt,string m_TypeNameStr,int m_typeModeInt,string p_strHjalririaID);
		/// <summary>
		/// Overloads the registration-level m_lngSaveDisease above by signature. m_lngUpdateDisease
		/// below takes exactly the same parameter list, including strLimitMoney as a string beside
		/// the int limit type.
		/// </summary>
		long m_lngSaveDisease(System.Security.Principal.IPrincipal p_objPrincipal,string strDiseaseNumber,string strDiseaseName,string strDiseaseBk,string strDiseasePYM,string strDiseaseWB,int intType_mode,string strTypeid_chr,int intLimitMoneyType,string strLimitMoney,int intSatus,string p_strHjalririaID);
		long m_lngUpdateDisease(System.Security.Principal.IPrincipal p_objPrincipal,string strDiseaseNumber,string strDiseaseName,string strDiseaseBk,string strDiseasePYM,string strDiseaseWB,int intType_mode,string strTypeid_chr,int intLimitMoneyType,string strLimitMoney,int intSatus,string p_strHjalririaID);
		long m_lngDeleteDisease(System.Security.Principal.IPrincipal p_objPrincipal,string strDiseaseNumber,int intType_mode,string strTypeid_chr,string p_strHjalririaID);
	}
}
