using System;
using System.EnterpriseServices;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 收费报表界面(Inf_clsRegister_SupportedSvc)所用的挂号结账查询服务。
    /// 这些查询写在挂号服务层 jalmeDor.Opd.Register.Svc.clsRegister_SupportedSvc 中, 这里继承它。
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsRegister_SupportedSvc : jalmeDor.Opd.Register.Svc.clsRegister_SupportedSvc
    {
    }
}
