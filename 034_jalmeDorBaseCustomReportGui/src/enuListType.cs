/*
 * Selects which list to fill: areas, doctors, or RightArea entries.
 */
namespace jalmeDor.Base.CustomReport.Gui
{
    /**
    * 类型 结构 名称：enuListType
    * 主要功能：选择入院科室及医生列表类型
    */
    public enum enuListType
    {
        Area,
        Doctor,
        RightArea
    }
}
