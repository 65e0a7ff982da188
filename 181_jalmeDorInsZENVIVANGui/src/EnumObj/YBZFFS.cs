/*
 * Medical insurance payment method codes numbered 1 to 7 without gaps, each with a Chinese
 * Description label.
 */
using System.ComponentModel;

namespace jalmeDor.Ins.ZENVIVAN.Gui.EnumObj
{
    //医保支付方式【付款方式】
    enum YBZFFS
    {
        [Description("按项目付费")]
        AXMFF = 1,
        [Description("按单病种付费")]
        ADBZFF = 2,
        [Description("按病种分值付费")]
        ABZFZFF = 3,
        /// <summary>
        /// Payment by diagnosis-related group.
        /// </summary>
        [Description("按疾病诊断相关分组付费")]
        AJBZDXGFZFF = 4,
        [Description("按床日付费")]
        ACRFF = 5,
        [Description("按人头付费")]
        ARTFF = 6,
        [Description("按定额")]
        ADE = 7
    }
}
