/*
 * Newborn type codes with Chinese Description labels: 1 to 4 are specific kinds, and OTHER is 9.
 */
using System.ComponentModel;

namespace jalmeDor.Ins.ZENVIVAN.Gui.EnumObj
{
    enum XSERYLX
    {
        [Description("正常新生儿")]
        ZCXSR = 1,
        [Description("早产儿")]
        ZCR = 2,
        [Description("有疾病新生儿")]
        YJBXSR = 3,
        [Description("非无菌分娩")]
        FWJFM = 4,
        [Description("其他")]
        OTHER = 9
    }
}
