using jalmeDor.Pe.ValueObject;

namespace Pe.Dict.Project.Item.Svc
{
	/// <summary>
	/// 体检项目的增、改、删 (clsDcl_Depart): 新增项目时连同其诊断、诊断公式及公式明细一起保存。
	/// 读取走 Inf_clsPeTransSupported_Svc。
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Pe.Dict.Project.Item.Svc.dll", "jalmeDor.Pe.Dict.Project.Item.Svc.clsItem_Svc")]
	public interface Inf_clsItem_Svc
	{
        long m_InsertItemInfos(clsItem_VO p_objItem, clsPEDiseaseAudittion_VO[] p_objDeaArr, clsPEFormula_VO[] p_objFormulaArr, clsPEFormula_entry_VO[] p_objFormulaEntryArr, string p_strHjalririaID);
        long m_lngUpdateItem(string p_strItemID, clsItem_VO p_objItem, string p_strHjalririaID);
        long m_DeleteItem(string p_strItemID, string p_strHjalririaID);
	}

	/// <summary>
	/// 体检项目与 LIS 检验项目对照的增、删 (clsDcl_DefListItem)
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Pe.Dict.Project.Item.Svc.dll", "jalmeDor.Pe.Dict.Project.Item.Svc.clsDefLisItem_Svc")]
	public interface Inf_clsDefLisItem_Svc
	{
        long m_lngAddDefLisItem(clsPEDeflisitem_VO p_objDefLisItem, string p_strHjalririaID);
        long m_lngDelDefLisItem(clsPEDeflisitem_VO p_objDefLisItem, string p_strHjalririaID);
	}
}
