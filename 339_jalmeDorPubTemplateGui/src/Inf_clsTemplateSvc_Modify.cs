// 模板的中间层接口（维护）：屏幕经 clsServiceProxyFactory.Create<Inf_clsTemplateSvc_Modify>() 调用，
// 实现类在 Pub.Template.Svc.dll。签名按本部件的调用写出。
namespace jalmeDor.Pub.Template.Gui {
 [jalmeDor.Base.ObjectGenerator.ComImport("Pub.Template.Svc.dll", "jalmeDor.Pub.Template.Svc.clsTemplateSvc_Modify")]
 public interface Inf_clsTemplateSvc_Modify
 {
  long m_lngCreateTemplatePath(string p_strKeyword, string p_strHjalririaID);
  long m_lngCreateTemplateSet(jalmeDor.Base.ValueObject.clsTemplateSet p_objSet, string p_strHjalririaID, out string p_strSetID);
  long m_lngModifyTemplateSet(jalmeDor.Base.ValueObject.clsTemplateSet p_objSet, string p_strHjalririaID);
  long m_lngSetTemplateSetDepartment(string p_strSetID, jalmeDor.Base.ValueObject.clsDepartment[] p_arrDept, string p_strHjalririaID);
  long m_lngSetTemplateSetValidDate(string p_strSetID, int p_intDays, string p_strHjalririaID);
  long m_lngAddTemplate(jalmeDor.Base.ValueObject.clsTemplate p_objTemplate, string p_strHjalririaID);
  long m_lngModifyTemplate(jalmeDor.Base.ValueObject.clsTemplate p_objTemplate, string p_strHjalririaID);
  long m_lngDeleteTemplate(string p_strSetID, string p_strHjalririaID);
  long m_lngDeleteTemplateSet(string p_strSetID, string p_strHjalririaID);
  long m_lngDeletePath(int p_intPathID, string p_strHjalririaID);
  long m_lngMoveTemplateSet(string p_strSetID, int p_intPathID, string p_strHjalririaID);
  long m_lngSetPathOrderNo(int p_intPathID, int p_intOrderNo, string p_strHjalririaID);
  long m_lngSetTemplateSetOrderNo(string p_strSetID, int p_intOrderNo, string p_strHjalririaID);
  long m_lngTemplateSetPoint(jalmeDor.Base.ValueObject.clsTemplateSet p_objSet, string p_strEmployeeID, string p_strHjalririaID);
 }
}
