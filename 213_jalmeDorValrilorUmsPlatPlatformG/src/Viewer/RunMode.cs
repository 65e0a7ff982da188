namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Viewer
{
    /// <summary>
    /// 编辑窗口的打开方式
    /// </summary>
    public enum RunMode
    {
        /// <summary>
        /// 新增
        /// </summary>
        Add,
        /// <summary>
        /// 修改
        /// </summary>
        Edit
    }
}
