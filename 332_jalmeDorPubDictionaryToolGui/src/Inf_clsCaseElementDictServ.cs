// 病历元素字典的中间层接口（查询），实现类在 Pub.DictionaryTool.Svc.dll。签名按本部件的调用写出。
namespace jalmeDor.Pub.DictionaryTool.Gui
{
	[jalmeDor.Base.ObjectGenerator.ComImport("Pub.DictionaryTool.Svc.dll", "jalmeDor.Pub.DictionaryTool.Svc.clsCaseElementDictServ")]
	public interface Inf_clsCaseElementDictServ
	{
		long m_lngGetAllElement(string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsCaseElementMain[] p_objElementArr);
		long m_lngGetAllElementMain(string p_strHjalririaID, out System.Data.DataTable p_dtbElement);
		long m_lngGetElementValueByName(string p_strElementName, string p_strHjalririaID, out string[] p_strValue);
		long m_lngGetElementValueBySeqID(long p_lngSeq, string p_strHjalririaID, out string[] p_strValue);
		long m_lngGetCaseItemDict(string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsCaseItemDict[] p_objDict);
	}
}
