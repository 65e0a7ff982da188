using System;

namespace jalmeDor.CommunitySystem
{
    /// <summary>
    /// 社区系统工作台(WorkSpace)中的工作项: 各模块的界面控件实现它, 由主窗体 frmCommunitySystem_Main 显示、切换和关闭
    /// </summary>
    public interface IWorkItem
    {
        /// <summary>
        /// 标题(打开项列表中显示)
        /// </summary>
        string Title { get; }
        /// <summary>
        /// 工作项名称(同名的工作项只打开一个)
        /// </summary>
        string ItemName { get; }
        /// <summary>
        /// 激活(显示前加载数据)
        /// </summary>
        void Activate();
        /// <summary>
        /// 保存
        /// </summary>
        void Save();
        /// <summary>
        /// 清空
        /// </summary>
        void Clear();
        /// <summary>
        /// 删除
        /// </summary>
        void Delete();
        /// <summary>
        /// 退出
        /// </summary>
        void Exit();
        /// <summary>
        /// 打印
        /// </summary>
        void Print();
    }
}
