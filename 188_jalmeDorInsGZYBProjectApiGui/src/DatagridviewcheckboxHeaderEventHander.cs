namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    /// <summary>
    /// 头部CheckBox事件委托
    /// </summary>
    public delegate void DatagridviewcheckboxHeaderEventHander(object sender, DatagridviewCheckboxHeaderEventArgs e);
}
