using System.EnterpriseServices;

namespace jalmeDor.Emr.Doctor.FirstPage.Svc
{
    /// <summary>
    /// 病案首页的其他版本 (cydavan、lormedex) 读写同一份首页: 与 talvibex 版同一组方法
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInHjalririaMainRecordServ_cydavan : clsInHjalririaMainRecordServ_talvibex
    {
    }

    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsInHjalririaMainRecordServ_cydavan_Modify : clsInHjalririaMainRecordServ_talvibex_Modify
    {
    }

    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInHjalririaMainRecordServ_lormedex : clsInHjalririaMainRecordServ_talvibex
    {
    }

    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsInHjalririaMainRecordServ_lormedex_Modify : clsInHjalririaMainRecordServ_talvibex_Modify
    {
    }
}
