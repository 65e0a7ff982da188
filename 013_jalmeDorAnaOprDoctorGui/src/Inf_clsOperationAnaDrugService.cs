using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 术中麻醉药物服务类。
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsOperationAnaDrugService")]
	public interface Inf_clsOperationAnaDrugService
    {
        /// <summary>
        /// 根据对象，添加术中麻醉药物到数据。
        /// </summary>
        /// <param name="p_objAnaDrug">术中麻醉药物对象。</param>
        /// <returns></returns>
        long m_lngAddDrugContentServ(ref clsAna_Collection_DrugContentValue p_objAnaDrug, string p_strHjalririaId);

        /// <summary>
        /// 根据对象添加药物（或停药）至药物快捷栏。
        /// </summary>
        /// <param name="p_objDrug">药物快捷项对象。</param>
        long m_lngAddHotKeyDrugRecord(clsAna_Collection_DrugContentValue p_objDrug, string p_strHjalririaId);

        /// <summary>
        /// 手术中药物-单次用药记录——按项删除
        /// </summary>
        /// <param name="p_objCollectionDrug">药物采集对象</param>
        /// <returns></returns>
        long m_lngDeleteSingleDrugServ(clsAna_Collection_DrugContentValue p_objCollectionDrug, string p_strHjalririaId);

        /// <summary>
        /// 药物连续用药记录——手术药物采集栏双击修改
        /// </summary>
        /// <param name="p_objAnaDrug">连续用药对象值</param>
        /// <returns></returns>
        long m_lngModifContinueDrug(clsAna_Collection_DrugContentValue p_objAnaDrug, string p_strHjalririaId);
    }
}
