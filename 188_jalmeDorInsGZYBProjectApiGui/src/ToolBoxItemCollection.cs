// ToolBoxCategory.Items 的集合类型(原文件缺失): ToolBoxItem 的列表.
using System.Collections.Generic;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public class ToolBoxItemCollection : List<ToolBoxItem>
    {
    }

    /// <summary>
    /// UCExpandPanelEx 展开收缩拆分器的方向
    /// </summary>
    public enum SplitterDirectionEnum
    {
        Left,
        Right
    }

    /// <summary>
    /// 国家标准编码字典项(科室/人员对照): 编码与名称
    /// </summary>
    public class YBDictItemInfo
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
