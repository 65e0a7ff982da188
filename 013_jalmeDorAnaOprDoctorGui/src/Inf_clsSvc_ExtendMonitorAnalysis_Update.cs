using System.Runtime.Remoting.Messaging;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ana.ValueObject;
namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    /// <summary>
    /// 扩展监测服务
    /// </summary>
    [ComImport("Ana.Opr.Doctor.Svc.dll","jalmeDor.Ana.Opr.Doctor.Svc.clsSvc_ExtendMonitorAnalysis_Update")]
    public interface Inf_clsSvc_ExtendMonitorAnalysis_Update
    {
        /// <summary>
        /// 扩展监测表-保存
        /// </summary>
        /// <param name="p_objAddVOArr">添加值对象数组</param>
        /// <param name="p_objModifyVOArr">修改值对象数组</param>
        /// <param name="p_strDeleteSeqIdArr">删除SEQID数组</param>
        /// <param name="p_strSeqIdArr">新增SEQID数组</param>
        /// <returns>执行状态</returns>
        long m_lngSaveExtendMonitorAnalysis(
            clsVO_ExtendMonitorAnalysis[] p_objAddVOArr,
            clsVO_ExtendMonitorAnalysis[] p_objModifyVOArr,
            string[] p_strDeleteSeqIdArr,
            out string[] p_strSeqIdArr, string p_strHjalririaId);

        /// <summary>
        /// 扩展监测表-删除
        /// </summary>
        /// <param name="p_lngSeqIdArr">SEQID数组</param>
        /// <returns>执行状态</returns>
        long m_lngDeleteExtendMonitorAnalysis(string[] p_lngSeqIdArr, string p_strHjalririaId);
    }
}
