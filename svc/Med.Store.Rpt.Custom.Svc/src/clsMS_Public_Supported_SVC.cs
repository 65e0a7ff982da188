using System.EnterpriseServices;

namespace jalmeDor.Med.Store.Rpt.Custom.Svc
{
    /// <summary>
    /// 药库报表(267)的药库药房公用查询: 即 Med.Store.StorageCheck.Svc 的同名类
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMS_Public_Supported_SVC : jalmeDor.Med.Store.StorageCheck.Svc.clsMS_Public_Supported_SVC
    {
    }
}
