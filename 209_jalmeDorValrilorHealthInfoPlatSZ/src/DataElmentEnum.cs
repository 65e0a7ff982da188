using System;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject
{
    /// <summary>
    /// 录入报告单单元格数值类型
    /// 双方约定了类型，(0,1,2) 依次是(文本，列表单选，列表多选)
    /// </summary>
    [Serializable]
    public enum DataElmentEnum
    {
        /// <summary>
        /// 文字输入框
        /// </summary>
        Text = 0,
        /// <summary>
        /// 列表单选框
        /// </summary>
        ListBox = 1,
        /// <summary>
        /// 列表多选框
        /// </summary>
        MultiListBox = 2,
        /// <summary>
        /// Values 3 to 5 follow the agreed codes 0 to 2; do not renumber existing members.
        /// </summary>
        DateTime = 3,
        Date = 4,
        Time = 5,
        // 208 (Valrilor.HealthInfoPlat.SZ.Gui) names the same cell types under its own words: the grid's
        // (Option, MultiOption, YMDDate, HMDate, HMSDate) and the element type codes (S, RS, MS, D, T, DT).
        S = Text,
        Option = ListBox,
        RS = ListBox,
        MultiOption = MultiListBox,
        MS = MultiListBox,
        HMSDate = DateTime,
        DT = DateTime,
        YMDDate = Date,
        D = Date,
        HMDate = Time,
        T = Time
    }
}
