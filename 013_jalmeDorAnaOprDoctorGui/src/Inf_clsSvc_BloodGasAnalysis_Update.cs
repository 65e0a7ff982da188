using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 血气分析服务
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsSvc_BloodGasAnalysis_Update")]
    public interface Inf_clsSvc_BloodGasAnalysis_Update
    {
        /// <summary>
        /// 血气分析表-保存
        /// </summary>
        /// <param name="p_objAddVOArr">添加值对象数组</param>
        /// <param name="p_objModifyVOArr">修改值对象数组</param>
        /// <param name="p_strDeleteSeqIdArr">删除SEQID数组</param>
        /// <param name="p_strSeqIdArr">新增SEQID数组</param>
        /// <returns>执行状态</returns>
        long m_lngSaveBloodGasAnalysis(
            clsVO_BloodGasAnalysis[] p_objAddVOArr,
            clsVO_BloodGasAnalysis[] p_objModifyVOArr,
            string[] p_strDeleteSeqIdArr,
            out string[] p_strSeqIdArr, string p_strHjalririaId);

        /// <summary>
        /// 血气分析表-删除
        /// </summary>
        /// <param name="p_lngSeqIdArr">SEQID数组</param>
        /// <returns>执行状态</returns>
        long m_lngDeleteBloodGasAnalysis(string[] p_lngSeqIdArr, string p_strHjalririaId);
    }
}
