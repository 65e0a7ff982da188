namespace jalmeDor.Ins.GZYBProjectApi.Gui 
{
    /// <summary>
    /// DoubleClickItemEvent 委托
    /// </summary>
    public delegate void DoubleClickItemEventHandler(ToolBoxItem item);

}
