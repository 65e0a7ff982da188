namespace jalmeDor.Base.Global.Info
{
    /// <summary>
    /// 部门属性类型 (科室/病区输入框的显示类型). Same members and order as
    /// jalmeDor.Ana.Control.Gui.enmDeptAttributeType; the value (zero-padded to 7 digits) is
    /// passed as the department attribute id.
    /// </summary>
    public enum enmDeptAttributeType
    {
        全部,
        部门,
        科室,
        病区,
        仅可见病区,
        医生所属专业组,
        值班医生所见病区,
        仅可见科室,
    }
}
