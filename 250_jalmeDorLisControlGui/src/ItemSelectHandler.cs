namespace jalmeDor.Lis.Control.Domain
{
    /// <summary>
    /// 选择项目后触发的事件委托（ctlLISPatientTextBox.EventSelect）；不带参数，处理方从控件读取所选值
    /// </summary>
    public delegate void ItemSelectHandler();
}
