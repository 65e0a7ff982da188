/*
 * Lists department scope kinds, from all departments down to ward, section and doctor-group views.
 */
namespace jalmeDor.Ana.Control.Gui
{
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
