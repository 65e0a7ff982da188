using jalmeDor;
using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Opr.Doctor.Gui 
{
    /// <summary>
    /// TCI泵药物服务接口
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsMedicationSvc")]
	public interface Inf_clsMedicationSvc 
    {
        /// <summary>
        /// 插入给药途径表中信息
        /// </summary>
        /// <param name="p_strValue">给药途径</param>
        /// <param name="p_strID">ID号</param>
        /// <returns>执行状态</returns>
        long m_lngAddGiveDrugRoute(string p_strValue, out string p_strID, string p_strHjalririaId);

        /// <summary>
        /// 修改给药途径表中信息
        /// </summary>
        /// <param name="p_objContent">给药途径编号和值</param>
        /// <returns>执行状态</returns>
        long m_lngModifyGiveDrugRoute(clsPublicIDAndName p_objContent, string p_strHjalririaId);

        /// <summary>
        /// 根据ID删除给药途径表中信息
        /// </summary>
        /// <param name="p_strID">ID号</param>
        /// <returns>执行状态</returns>
        long m_lngDeleteGiveDrugRoute(string p_strID, string p_strHjalririaId);

        /// <summary>
        /// 插入药物单位表中信息
        /// </summary>
        /// <param name="p_strValue">值</param>
        /// <param name="p_strID">ID号</param>
        /// <returns>执行状态</returns>
        long m_lngAddUnit(string p_strValue, out string p_strID, string p_strHjalririaId);

        /// <summary>
        /// 修改药物单位表中信息
        /// </summary>
        /// <returns>执行状态</returns>
        long m_lngModifyUnit(clsPublicIDAndName p_objContent, string p_strHjalririaId);

        /// <summary>
        /// 根据ID删除药物单位表中信息
        /// </summary>
        /// <param name="p_strID">ID号</param>
        /// <returns>执行状态</returns>
        long m_lngDeleteUnit(string p_strID, string p_strHjalririaId);

    }
}
