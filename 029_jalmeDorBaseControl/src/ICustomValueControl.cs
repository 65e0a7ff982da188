namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 自己提供取值的控件(配置模块时不再往下找子控件)
    /// </summary>
    public interface ICustomValueControl
    {
    }

    /// <summary>
    /// 自己提供取值的控件, 取值类型为T
    /// </summary>
    public interface ICustomValueControl<T> : ICustomValueControl
    {
    }
}
