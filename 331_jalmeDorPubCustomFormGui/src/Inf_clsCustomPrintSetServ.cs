/*
 * Declares a one-method read call that returns a print set for an app form ID.
 */
namespace jalmeDor.Pub.CustomForm.Gui {
 [jalmeDor.Base.ObjectGenerator.ComImport("Pub.CustomForm.Svc.dll", "jalmeDor.Pub.CustomForm.Svc.clsCustomPrintSetServ")]
 public interface Inf_clsCustomPrintSetServ
 {
  long m_lngGetCustomPrintSet(string m_strAppForm_ID,out jalmeDor.Base.ValueObject.clsCustom_Print_Set p_objData);
 }
}
