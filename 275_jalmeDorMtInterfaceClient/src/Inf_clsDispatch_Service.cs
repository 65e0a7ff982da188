using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Interface.Client
{
    /// <summary>
    /// 医技(RIS)申请单调度服务接口：clsRisInterface 通过代理调用服务端 jalmeDor.Mt.Interface.Server.clsRisInterface
    /// （其方法再交给 Mt.Ris.Utility 的 clsDispatch_Service 等处理）。
    /// </summary>
    [ComImport("Mt.Interface.Server.dll", "jalmeDor.Mt.Interface.Server.clsRisInterface")]
    public interface Inf_clsDispatch_Service
    {
        long m_lngCancel(string p_strOldSourceItemID, string p_strNewSourceItemID, int p_intSourceType, ref ICollection<clsAppUnitOrderdicID_VO> p_lstInfo);

        long m_lngCancel(string p_strSourceItemID, int p_intSourceType);

        long m_lngGetStatus(string p_strApplyID, string p_strOrderDicID, string p_strSerialID, out int p_intStatus);

        long m_lngSend(ref ICollection<clsApplyRecord> p_lstApply);

        long m_lngRefund(string p_strSourceItemID, int p_intSourceType);

        long m_lngGetApplyList(string p_strSourceItemID, out List<clsApplyRecord> p_lstApply);

        long m_lngGetApplyTypeList(out Dictionary<int, string> p_lstApplyType);
    }
}
