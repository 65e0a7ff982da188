/*
 * Treatment outcome codes numbered 1 to 5, each with a Chinese label in its Description attribute.
 */
using System.ComponentModel;

namespace jalmeDor.Ins.ZENVIVAN.Gui.EnumObj
{
    enum CYZG
    {
        [Description("治愈")]
        cure = 1,
        [Description("好转")]
        mend = 2,
        [Description("未治愈")]
        uncured = 3,
        [Description("死亡")]
        die = 4,
        [Description("其他")]
        other = 5
    }
}
