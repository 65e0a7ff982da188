namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 病历窗体的公共操作(主窗体工具栏的 复制/剪切/删除/显示/粘贴/打印/重做/保存/撤消/审核)：
    /// 病历窗体(如 110 的住院病案首页各版本)实现它
    /// </summary>
    public interface PublicFunction
    {
        void Copy();
        void Cut();
        void Delete();
        void Display();
        void Paste();
        void Print();
        void Redo();
        void Save();
        void Undo();
        void Verify();
    }
}
