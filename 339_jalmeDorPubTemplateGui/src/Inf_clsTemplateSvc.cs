// 模板的中间层接口（查询）：屏幕经 clsServiceProxyFactory.Create<Inf_clsTemplateSvc>() 调用，
// 实现类在 Pub.Template.Svc.dll。签名按本部件的调用写出。
namespace jalmeDor.Pub.Template.Gui {
 [jalmeDor.Base.ObjectGenerator.ComImport("Pub.Template.Svc.dll", "jalmeDor.Pub.Template.Svc.clsTemplateSvc")]
 public interface Inf_clsTemplateSvc
 {
  long m_lngGetControlList(string p_strFormID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsControl[] p_arrControl);
  long m_lngGetWardAttribute(string p_strDeptID, string p_strHjalririaID, out string p_strWardID);
  long m_lngGetAllInWardlist(string p_strWardID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsDepartment[] p_arrDept);
  long m_lngGetDepartmentList(string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsDepartment[] p_arrDept);
  long m_lngGetFormList(string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsForm[] p_arrForm);
  long m_lngGetFormListByEmployee(string p_strEmployeeID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsForm[] p_arrForm);
  string m_strGetEmployeeName(string p_strEmployeeID, string p_strHjalririaID);
  string m_strGetDeparementName(string p_strDeptID, string p_strHjalririaID);
  long m_lngGetAllTemplateSetList(string p_strFormID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsTemplateSet[] p_arrSet);
  long m_lngGetTemplateSetList(string p_strFormID, string p_strEmployeeID, string p_strDeptID, bool p_blnFlag, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsTemplateSet[] p_arrSet, bool p_blnIsPublic);
  long m_lngGetTemplateSetList(string p_strFormID, string p_strControlID, string p_strEmployeeID, string p_strDeptID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsTemplateSet[] p_arrSet, bool p_blnIsPublic);
  long m_lngGetTemplateSetList_Const(string p_strFormID, string p_strControlID, string p_strEmployeeID, string p_strDeptID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsTemplateSet[] p_arrSet);
  long m_lngGetAllTemplatePath(string p_strFormID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsTemplatePath[] p_arrPath);
  long m_lngGetTemplatePath(string p_strFormID, string p_strEmployeeID, string p_strDeptID, bool p_blnFlag, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsTemplatePath[] p_arrPath, bool p_blnIsPublic);
  long m_lngGetTemplatePath(string p_strFormID, string p_strControlID, string p_strEmployeeID, string p_strDeptID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsTemplatePath[] p_arrPath);
  long m_lngGetTemplatePath_Const(string p_strFormID, string p_strControlID, string p_strEmployeeID, string p_strDeptID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsTemplatePath[] p_arrPath);
  long m_lngGetTemplateArr(string p_strSetID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsTemplate[] p_arrTemplate);
  long m_lngGetTemplateSetDepartment(string p_strSetID, string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsDepartment[] p_arrDept);
  long m_lngTemplateGetPoint(string p_strFormID, string p_strEmployeeID, string p_strHjalririaID, out string p_strSetID, out int p_intCount);
 }
}
