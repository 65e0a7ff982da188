/*
 * Declares template calls. They save element values and apply info, and they create, update, halt,
 * copy and list templates. Visibility is given as an int level plus an array of department IDs,
 * passed on save, update and copy and read back by m_lngGetDeptVisble. Results return through out
 * arrays or through ref value objects. Most calls end with the hjalriria ID;
 * m_lngGetTemplateXmlById does not.
 */
using System;
namespace jalmeDor.Pub.CustomForm.Gui {
 [jalmeDor.Base.ObjectGenerator.ComImport("Pub.CustomForm.Svc.dll", "jalmeDor.Pub.CustomForm.Svc.clsMinElementColServ2")]
 public interface Inf_clsMinElementColServ2
 {
  long m_lngSaveTemplateData(jalmeDor.Base.ValueObject.clsMinElementValues p_objElementValue,String p_hjalririaID);
  long m_lngSaveApplyInfo(jalmeDor.Base.ValueObject.clsTextTemplate p_objTextTemplate,String p_hjalririaID);
  /// <summary>
  /// The new template's ID comes back as a string through strID, so a caller that needs it must
  /// read it after the call.
  /// </summary>
  long m_lngSaveTemplate(jalmeDor.Base.ValueObject.clsTemplateInfo objTIVO,int p_intVisbleLevel,string[] p_strDeptArr,out string strID,String p_hjalririaID);
  long m_lngUpdateTemplate(jalmeDor.Base.ValueObject.clsTemplateInfo objTIVO,int p_intVisbleLevel,string[] p_strDeptArr,String p_hjalririaID);
  long m_lngHaltTemplate(string p_strTemplate_ID,String p_hjalririaID);
  long m_lngCopyTemplate(jalmeDor.Base.ValueObject.clsTemplateInfo objTemplate,int intVisbleLevel,string[] strDeptArr,String p_hjalririaID);
  /// <summary>
  /// The longer overload adds department IDs and an isUseAll flag before the out array; the shorter
  /// one has neither.
  /// </summary>
  long m_lngGetTemplates(string strFormID,string strControlID,string p_strDoctor_ID,string[] p_strDeptArr,out jalmeDor.Base.ValueObject.clsTemplateInfo[] arrTemplate,bool isUseAll,String p_hjalririaID);
  long m_lngGetTemplates(string strFormID,string strControlID,string p_strDoctor_ID,out jalmeDor.Base.ValueObject.clsTemplateInfo[] arrTemplate,String p_hjalririaID);
  long m_lngGetTemplateControls(string p_strTemplateID,out jalmeDor.Base.ValueObject.clsTemplateControlValue[] arrItems,String p_hjalririaID);
  long m_lngSaveTemplateDesc(jalmeDor.Base.ValueObject.clsTextTemplate p_objTextTemplate,String p_hjalririaID);
  long m_lngFindPatientTemplateText(string[] arrGuiID,string[] arrCtrlName,string[] arrCtrlValue,out jalmeDor.Base.ValueObject.clsTextTemplate[] arrValue,String p_hjalririaID);
  /// <summary>
  /// The element value object is passed by ref, so the same variable carries the keys in and the
  /// result out.
  /// </summary>
  long m_lngGetValue(ref jalmeDor.Base.ValueObject.clsMinElementValues p_objElementValue,String p_hjalririaID);
  long m_lngGetTemplateName(string strFormID,string strControlID,out jalmeDor.Base.ValueObject.clsTemplateInfo[] arrTemplate,String p_hjalririaID);
  /// <summary>
  /// The visibility level is ref and the departments are out, so the caller must initialise the int
  /// but not the array.
  /// </summary>
  long m_lngGetDeptVisble(string p_strTemplateID,ref int p_intVisble,out string[] p_strDeptArr,String p_hjalririaID);
  /// <summary>
  /// Returns the next value for a named sequence as a string.
  /// </summary>
  long m_lngGetNextValueId(string p_strSeqName,out string p_strId,String p_hjalririaID);
  long m_lngUpdateTemplateName(string p_strTempId,string p_strTemplateName,String p_hjalririaID);
  /// <summary>
  /// The hjalriria ID comes before the out parameter here, unlike the rest of this interface.
  /// </summary>
  long m_lngGetTemplateXmlById(String p_templateid,String p_hjalririaID,out String p_strTemplateXML);
 }
}
