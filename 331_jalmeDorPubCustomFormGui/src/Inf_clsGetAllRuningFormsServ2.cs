/*
 * Declares six write calls, all keyed by strings. There are save and delete pairs for GUI info and
 * its detail rows. IMR type items are deleted by form ID but saved one item at a time by type ID.
 */
using System;
namespace jalmeDor.Pub.CustomForm.Gui {



 [jalmeDor.Base.ObjectGenerator.ComImport("Pub.CustomForm.Svc.dll", "jalmeDor.Pub.CustomForm.Svc.clsGetAllRuningFormsServ2")]
 public interface Inf_clsGetAllRuningFormsServ2
 {
  long m_lngSaveGUI_Info(String p_strFormID,String p_strFormDesc,String p_hjalririaID);
  long m_lngSaveGUI_Info_Detail(String p_strFormID,String p_strControlDesc,String p_strControlID,String p_hjalririaID);
  long m_lngDelGUI_Info(String p_strFormID,String p_hjalririaID);
  long m_lngDelGUI_Info_Detail(String p_strFormID,String p_hjalririaID);
  long m_lngDel_IMR_Type_Item(String p_strFormID,String p_hjalririaID);
  long m_lngSaveIMR_Type_Item(String p_strTypeID,String p_strItemID,String p_strItemName,String p_strItemType,String p_hjalririaID);
 }
}
