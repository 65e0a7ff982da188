namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 病历打印行基类：110 的打印工具以 jalmeDor.Emr.Base.Gui.clsPrintLineBase 命名它，
    /// 打印框架本身是 017 Ana.Print.Tool 的 clsPrintLineBase (122/112 也用它)，这里只把名字接过去。
    /// (放在 110 而不在 lib/Emr.Base.Gui：122、112 同时引入两个命名空间，同名类型会使它们二义。)
    /// </summary>
    public abstract class clsPrintLineBase : jalmeDor.Ana.Print.Tool.clsPrintLineBase
    {
    }

    /// <summary>
    /// 病历打印上下文：同上，即 017 的 clsPrintContext
    /// </summary>
    public class clsPrintContext : jalmeDor.Ana.Print.Tool.clsPrintContext
    {
        public clsPrintContext(params clsPrintLineBase[] p_objPrintLineArr)
            : base(p_objPrintLineArr)
        {
        }
    }
}
