/*
 * Declares the write side of print sets: add and update, each taking one clsCustom_Print_Set and
 * no hjalriria ID.
 */
namespace jalmeDor.Pub.CustomForm.Gui {
 [jalmeDor.Base.ObjectGenerator.ComImport("Pub.CustomForm.Svc.dll", "jalmeDor.Pub.CustomForm.Svc.clsCustomPrintSetServ_modify")]
 public interface Inf_clsCustomPrintSetServ_modify
 {
  long m_lngAddCustomPrintSet(jalmeDor.Base.ValueObject.clsCustom_Print_Set p_objData);
  long m_lngUpdateCustomPrintSet(jalmeDor.Base.ValueObject.clsCustom_Print_Set p_objData);
 }
}
