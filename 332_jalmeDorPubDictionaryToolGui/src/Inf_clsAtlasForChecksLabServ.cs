// 检验检查图谱的中间层接口，实现类在 Pub.DictionaryTool.Svc.dll。签名按本部件的调用写出：
// 查询以XML串返回，删除以XML串传入。
namespace jalmeDor.Pub.DictionaryTool.Gui
{
	[jalmeDor.Base.ObjectGenerator.ComImport("Pub.DictionaryTool.Svc.dll", "jalmeDor.Pub.DictionaryTool.Svc.clsAtlasForChecksLabServ")]
	public interface Inf_clsAtlasForChecksLabServ
	{
		long m_lngGetAtlasTypeAll(ref string p_strXML, string p_strHjalririaID, ref int p_intRows);
		long m_lngGetAtlasItemAll(string p_strHjalririaID, ref string p_strXML, ref int p_intRows);
		long m_lngGetAtlasPictureAll(string p_strItemID, string p_strHjalririaID, ref string p_strXML, ref int p_intRows);
		long m_lngAdd_new_record(jalmeDor.Base.ValueObject.clsKnowledgeAtlasTypeForCheckLab p_objType, string p_strID, string p_strHjalririaID);
		long m_lngModifyType(jalmeDor.Base.ValueObject.clsKnowledgeAtlasTypeForCheckLab p_objType, string p_strHjalririaID);
		long m_lngDeleteAtlasType(string p_strXML, string p_strHjalririaID);
		long m_lngAddNewItemrecord(jalmeDor.Base.ValueObject.clsKnowledgeAtlasItemForCheckLab p_objItem, string p_strID, string p_strHjalririaID);
		long m_lngModifyItem(jalmeDor.Base.ValueObject.clsKnowledgeAtlasItemForCheckLab p_objItem, string p_strHjalririaID);
		long m_lngDeleteAtlasItem(string p_strXML, string p_strHjalririaID);
		long m_lngAddPictureServ(jalmeDor.Base.ValueObject.clsKnowledgeAtlasPictruesForCheckLab p_objPicture, string p_strID, string p_strHjalririaID);
		long m_lngModifyPictureServ(jalmeDor.Base.ValueObject.clsKnowledgeAtlasPictruesForCheckLab p_objPicture, string p_strID, string p_strHjalririaID);
		long m_lngDeletePicture(string p_strXML, string p_strHjalririaID);
		long m_lngDeletePictureByItemID(string p_strHjalririaID, string p_strXML);
	}
}
