namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 记录窗体的权限项: 成员名为窗体类名(窗体以 Enum.Parse(typeof(enmPrivilegeSF), 窗体类名) 取自己的权限项)
    /// </summary>
    public enum enmPrivilegeSF
    {
        /// <summary>
        /// 皮肤情况跟踪表
        /// </summary>
        frmEMR_SkinStationFollow = 0
    }
}
