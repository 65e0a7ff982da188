namespace Emr.EditorSet.Gui
{
    /// <summary>
    /// 病历字典配置的界面模型基类：即 EmrControl (132) 的 clsModuelBase (属性变更通知)，
    /// 以本命名空间的名字供 115 及引用它的部件 (114 Emr.EditorSet.Gui.clsModuelBase、125) 使用。
    /// </summary>
    public class clsModuelBase : EmrControl.clsModuelBase
    {
    }
}
