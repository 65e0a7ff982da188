/*
 * Declares calls for default values and for paragraph templates and their categories, both keyed
 * by a form class name. Default values use value objects and take an IPrincipal. The paragraph
 * calls pass plain strings and return DataTables through out parameters, often with the hjalriria
 * ID first. Add, update and delete come in matching sets for templates and for categories.
 */
using System;
using System.Data;
namespace jalmeDor.Pub.CustomForm.Gui {



 [jalmeDor.Base.ObjectGenerator.ComImport("Pub.CustomForm.Svc.dll", "jalmeDor.Pub.CustomForm.Svc.clsDefaultValueService2")]
 public interface Inf_clsDefaultValueService2
 {
  long m_lngSaveDefaultValue(System.Security.Principal.IPrincipal p_objPrincipal,jalmeDor.Base.ValueObject.clsDefaultValue_VO p_objValue, String p_HjalririaID);
  /// <summary>
  /// The default value is keyed by department, area, form name and page ID together.
  /// </summary>
  long m_lngGetDefaultValue(System.Security.Principal.IPrincipal p_objPrincipal,String p_strDeptID,String p_strAreaID,String p_strFormName,String p_strPageID,out jalmeDor.Base.ValueObject.clsDefaultValue_VO p_objValue, String p_HjalririaID);
  /// <summary>
  /// Puts the hjalriria ID first and the out DataTable last, the reverse of the save and get calls
  /// above.
  /// </summary>
  long m_lngGetParagraphTemplateSG(String p_strHjalririaID ,String m_strclsformname,out DataTable dtobjValue);
  long m_lngAddParagraphTemplateSG(string m_strParagraphId,string m_strDept,string m_strClsFormname,string m_strContent,string m_strCreator,string m_strDescription,string m_strHjalririaid);
  long m_lngDeletParagraphTemplateSG(String m_strIdVchr ,String m_strHjalririaid );
  long m_lngGetComboboxlateSG(String m_strHJALRIRIAID_CHR ,String m_strEMPID_CHR ,out DataTable dtobjLodCobx);
  long m_lngGetParagraphManageSG(String m_strHJALRIRIAID_CHR ,String m_strClsformname,out DataTable dtobjTplArr);
  long m_lngAddParagraphManageSG(String m_strParagraphname,string m_strClsformname,int m_intType,string m_strHjalririaid);
  long m_lngDelteParagraphManageSG(String m_strParagraphId ,String    m_strHJALRIRIAID_CHR);
  /// <summary>
  /// The type is an Int32 here and an int in the add call, which is the same type.
  /// </summary>
  long m_lngUpdateParagraphManageSG(String m_strParagraphName,Int32 m_intTtpe,string m_strParagraphId ,string m_strClsformname,string m_strHjalririaid);
  long m_lngUpdateParagraphTemplateSG(String m_strIdVchr,String m_strCreator,String m_strDept,String m_strContent,String m_strDescription,String m_strParagraphid,string m_strClsformname,string m_strHjalririaid);
 }
}
