namespace jalmeDor.Pacs.Base.Gui
{
    /// <summary>
    /// PACS公用类: 权限检查 m_blnCheckPermission(员工ID, 角色名) 即 Ana.Base.CommonInfo 的 clsPermissionDomain
    /// (员工所属角色中有该名称的角色即有权限)
    /// </summary>
    public class clsPublic : jalmeDor.Ana.Base.CommonInfo.clsPermissionDomain
    {
    }
}
