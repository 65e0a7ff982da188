/*
 * Marital status codes with Chinese Description labels, numbered 1 to 4, after which other jumps
 * to 9.
 */
using System.ComponentModel;

namespace jalmeDor.Ins.ZENVIVAN.Gui.EnumObj
{
    enum EnumMarriage
    {
        [Description("未婚")]
        unmarried = 1,
        [Description("已婚")]
        married = 2,
        [Description("丧偶")]
        Widowed = 3,
        [Description("离婚")]
        divorce = 4,
        [Description("其他")]
        other = 9
    }
}
