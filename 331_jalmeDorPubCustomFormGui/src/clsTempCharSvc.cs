/*
 * Declares two enums with explicit values, character kinds 0 to 3 and print modes 0 to 2. It also
 * declares an interface whose attribute names a different DLL from the custom-form services. Both
 * of that interface's methods return a DataTable through an out parameter.
 */
using System.Data;
namespace jalmeDor.Pub.CustomForm.Gui {
 public enum enmCharType
 {
  Normal=0,//正常字符
  Punctuation=1,//标点
  Letter=2,//字母
  Number=3//数字
 }
}
namespace jalmeDor.Pub.CustomForm.Gui {
 public enum enmPrintType
 {
  AllCorrect=0,//已审
  CorrectBefore=1,
  None=2//不打印
 }
}
namespace jalmeDor.Pub.CustomForm.Gui
{
 [jalmeDor.Base.ObjectGenerator.ComImport("Pub.TempCharTool.Svc.dll", "jalmeDor.Pub.TempCharTool.Svc.clsTempCharSvc")]
 public interface Inf_clsTempCharSvc
 {
  long m_lngGetAreaByEmp(string p_strHjalririaID,System.Security.Principal.IPrincipal p_objPrincipal,string p_strEmpID,bool p_blnJustInPatient,out DataTable p_dtbValue);
  long m_lngGetTempCharDataByPatientSequence(string p_strPatientSequence,out DataTable p_TempCharData,string p_strHjalririaID);
 }
}
