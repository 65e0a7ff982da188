using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    /// <summary>
    /// This contract maintains system parameters. Delete is keyed by parameter code plus hjalriria
    /// ID. Insert and update take only the VO, so any hjalriria scoping for those travels inside it.
    /// Update also takes an array of control names.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsSysParamSvc")] 
    public interface Inf_clsSysParamSvc
    {
        /// <summary>
        /// 添加新记录
        /// </summary>
        /// <param name="objReader">模块VO</param>
        long m_lngInsert(
             clsSysParamVO objReader
             );

        /// <summary>
        /// 更新记录
        /// </summary>
        /// <param name="objReader">VO对象</param>
        long m_lngUpdate(
             clsSysParamVO objReader
            , string[] p_strControlsNameArr
             );

        /// <summary>
        /// 删除一条
        /// </summary>
        long m_lngDelete(string paramCode, string p_strHjalririaID);
        /// <summary>
        /// 查找
        /// </summary>
        long m_lngFind(
             string p_strHjalririaID
            ,out clsSysParamVO[] p_objResultArr
            );

    }
}
