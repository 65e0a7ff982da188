using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;

namespace jalmeDor.Ana.Opr.Doctor.Gui 
{
    /// <summary>
    /// 术中液体出入量服务类。
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsOperationAnaLiquidService")]
	public interface Inf_clsOperationAnaLiquidService
    {
        /// <summary>
        /// 添加液体快捷项对象
        /// </summary>
        /// <param name="p_objLiquid">液体快捷项对象</param>
        /// <returns></returns>
        long m_lngAddHotKeyLiquidRecord(clsAna_Collection_DrugContentValue p_objLiquid, string p_strHjalririaId);

        /// <summary>
        /// 根据对象，添加术中药物到数据。
        /// </summary>
        /// <param name="p_objAnaDrug">术中药物对象。</param>
        /// <returns></returns>
        long m_lngAddDrugContentServ(ref clsAna_Collection_DrugContentValue p_objAnaDrug, string p_strHjalririaId);

        /// <summary>
        /// 药物连续用药记录-双击修改
        /// </summary>
        /// <param name="p_objAnaDrug">连续用药对象值</param>
        /// <returns></returns>
        long m_lngModifContinueDrug(clsAna_Collection_DrugContentValue p_objAnaDrug, string p_strHjalririaId);

        /// <summary>
        /// 手术中液体-单次出入量记录-指定值删除
        /// </summary>
        /// <param name="p_objCollectionDrug">液体出入量采集对象</param>
        /// <returns></returns>
        long m_lngDeleteLiquidDrugServ(clsAna_Collection_DrugContentValue p_objCollectionDrug, string p_strHjalririaId);

    }
}
