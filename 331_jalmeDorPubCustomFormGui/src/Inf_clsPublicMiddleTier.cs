/*
 * Declares shared middle-tier calls for signs, sequence values, last-modify info, record deletion,
 * allergic info and an occupation dictionary. Signs are stored and read by a long sequence number,
 * which m_lngGetSequenceValue can supply.
 */
namespace jalmeDor.Pub.CustomForm.Gui {



 [jalmeDor.Base.ObjectGenerator.ComImport("Pub.CustomForm.Svc.dll", "jalmeDor.Pub.CustomForm.Svc.clsPublicMiddleTier")]
 public interface Inf_clsPublicMiddleTier
 {
  long m_lngGetSign(long p_lngSequence,string p_strHjalririaID,out jalmeDor.Emr.ValueObject.clsEmrSigns_VO[] p_objSignsArr);
  long m_lngAddSign(jalmeDor.Emr.ValueObject.clsEmrSigns_VO[] p_objSigns,long p_lngSequence,string hjalririaid_chr);
  /// <summary>
  /// The out value is a long despite the name strReturn.
  /// </summary>
  long m_lngGetSequenceValue(string p_strName,out long strReturn,string p_hjalririaID);
  /// <summary>
  /// Returns the last modify date and user ID through two out strings; the open date is passed as a
  /// string.
  /// </summary>
  long m_lngGetLastModifyDateAndUser2(System.Security.Principal.IPrincipal p_objPrincipal,string p_strMasterTable,string p_strContentTable,string p_strRegisterID,string p_strOpenDate,out string p_strLastModifyDate,out string p_strLastModifyUserID,string hjalririaid_chr);
  long m_lngDeleteRecord2(System.Security.Principal.IPrincipal p_objPrincipal,string p_strTableName,string p_strRegisterID,string p_strOpenDate,string p_strOperatorID,int p_intStatus,string p_hjalririaID);
  long m_lngGetAllergicInfo(string p_strRegisterID,out jalmeDor.Emr.ValueObject.clsPatientAllergicInfo[] p_objAllergicArr,string hjalririaid_chr);
  long m_lngGetOccupationDict(out System.Data.DataTable p_dtbValue,string p_hjalririaID);
 }
}
