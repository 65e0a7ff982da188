// 病历元素字典的中间层接口（维护），实现类在 Pub.DictionaryTool.Svc.dll。签名按本部件的调用写出。
namespace jalmeDor.Pub.DictionaryTool.Gui
{
	[jalmeDor.Base.ObjectGenerator.ComImport("Pub.DictionaryTool.Svc.dll", "jalmeDor.Pub.DictionaryTool.Svc.clsCaseElementDictServ_Modify")]
	public interface Inf_clsCaseElementDictServ_Modify
	{
		long m_lngAddNewElements(jalmeDor.Base.ValueObject.clsCaseElementMain p_objElement, string p_strHjalririaID, out long p_lngSeqID);
		long m_lngModifyElements(jalmeDor.Base.ValueObject.clsCaseElementMain p_objElement, string p_strHjalririaID);
		long m_lngDeleteElement(long p_lngSeqID, string p_strHjalririaID);
		long m_lngDeleteValue(jalmeDor.Base.ValueObject.clsCaseElementValue p_objValue, string p_strHjalririaID);
		long m_lngModifyCaseItem(jalmeDor.Base.ValueObject.clsCaseItemDict p_objDict, string p_strHjalririaID);
		long m_lngAddNewCaseItem(jalmeDor.Base.ValueObject.clsCaseItemDict p_objDict, string p_strHjalririaID, out long p_lngItemNO);
		long m_lngDeleteCaseItem(long p_lngItemNO, string p_strHjalririaID);
	}
}
