namespace Emr.PatientExplorer.Domain
{
    /// <summary>
    /// 跨科修改申请业务类 (frmCollDept)：与 WpfControlLib 的病历跨科/借阅业务类是同一个类，取待审数据、通过或拒绝申请。
    /// </summary>
    public class clsEmrAcrossDeptDomain : WpfControlLib.DataDomain.clsEmrAcrossBorrowDeptDomain
    {
    }
}
