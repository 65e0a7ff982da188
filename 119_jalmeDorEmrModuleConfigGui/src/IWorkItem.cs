namespace jalmeDor.Emr.ModuleConfig.Gui
{
    /// <summary>
    /// 工作区(WorkSpace)中可激活的设置页
    /// </summary>
    public interface IWorkItem
    {
        /// <summary>
        /// 标题
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// 激活(显示前加载数据)
        /// </summary>
        void Activate();
        /// <summary>
        /// 切换前保存
        /// </summary>
        void Save();
        /// <summary>
        /// 清除
        /// </summary>
        void Clear();
        /// <summary>
        /// 释放
        /// </summary>
        void Dispose();
    }
}
