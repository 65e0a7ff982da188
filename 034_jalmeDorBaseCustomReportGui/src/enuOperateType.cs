/*
 * Names the three operations a custom report can request: get data, exit, export.
 */
namespace jalmeDor.Base.CustomReport.Gui
{
    /**
    * 类型 结构 名称：enuOperateType
    * 主要功能：操作类型(自定义报表)
    */
    public enum enuOperateType
    {
        GetData,
        Exit,
        Export
    }
}
