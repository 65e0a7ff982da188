using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 门诊挂号的辅助服务（Opd.Register.Svc 的 clsRegister_SupportedSvc）中网上取消挂号用到的两项：挂号是否已开处方/交费，挂号号的退号与恢复次数
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsRegister_SupportedSvc")]
    public interface Inf_clsRegister_SupportedSvc
    {
        long m_lngCheckRegister(IPrincipal p_objPrincipal, string registerID, string p_strHjalririaID, out bool isReMoney, out string outint);
        void m_mthGetTimesByRegitsterNO(string strRegisterNO, string strPatientCardNo, string p_strHjalririaID, ref int returntimes, ref int restoretimes);
    }
}
