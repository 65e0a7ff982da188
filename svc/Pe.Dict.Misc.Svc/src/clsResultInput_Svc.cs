using System.EnterpriseServices;

namespace jalmeDor.Pe.Dict.Misc.Svc
{
    /// <summary>
    /// 323 的体检结果录入(clsDcl_ResultInput)在本 dll 下所取的读取: 即 Pe.Rpt.Svc 的结果录入读取(单位与分组, 对照到检验的项目, 有检验项目的体检人)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsResultInput_Svc : jalmeDor.Pe.Rpt.Svc.clsResultInput
    {
    }

    /// <summary>
    /// 323 的体检结果录入在本 dll 下所取的保存: 即 Pe.Rpt.Svc 的结果保存(组合的收费标记)
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsResultRequired_Svc : jalmeDor.Pe.Rpt.Svc.clsResultRequired_Svc
    {
    }
}
