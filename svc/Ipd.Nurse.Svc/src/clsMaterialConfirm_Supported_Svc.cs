using System.EnterpriseServices;

namespace jalmeDor.Ipd.Nurse.Svc
{
    /// <summary>
    /// 233 Inf_clsMaterialConfirm_Supported_Svc 声明的方法与 Inf_clsOrderExec_Supported_Svc 的同名同参: 由 clsOrderExec_Supported_Svc 回答
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMaterialConfirm_Supported_Svc : clsOrderExec_Supported_Svc
    {
    }
}
