using System.Collections.Generic;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    /// <summary>
    /// 主要是用于自定义数据字段的字典
    /// </summary>
    public class ProDataGridCellAdvConfig
    {
        /// <summary>
        /// 字段键值
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 字段键值名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 字段长度
        /// </summary>
        public int Length { get; set; }

        /// <summary>
        /// 字段类型，文本、下拉
        /// </summary>
        public DataElmentEnum CellType { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; } = string.Empty;

        /// <summary>
        /// 配置值域集合
        /// </summary>
        public IList<ListBoxItem> ValueConfig { get; set; }

        /// <summary>
        /// Shallow copy. ValueConfig still points to the same list, so adding or removing items
        /// through the clone also changes the original. The string and value members are
        /// independent after copying.
        /// </summary>
        public ProDataGridCellAdvConfig Clone()
        {
            // MemberwiseClone returns an object of the same runtime type, so this "as" cast never
            // yields null.
            return this.MemberwiseClone() as ProDataGridCellAdvConfig;
        }

        /// <summary>
        /// 值域
        /// </summary>
        public string DomainValue { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// 是否必填
        /// </summary>
        public bool Required { get; set; }
    }

    /// <summary>
    /// Members take implicit values 0 through 5. Text is 0, so an unset CellType reads as Text.
    /// Inserting a member in the middle renumbers every member after it.
    /// </summary>
    public enum DataElmentEnum
    {
        /// <summary>
        /// 文本输入
        /// </summary>
        Text,
        /// <summary>
        /// 下拉选择
        /// </summary>
        ListBox,

        /// <summary>
        /// 多项选择
        /// </summary>
        MultiListBox,

        /// <summary>
        /// 日期时间
        /// </summary>
        DateTime,

        /// <summary>
        /// 日期
        /// </summary>
        /// <remarks>标准：DateTime</remarks>
        Date,

        /// <summary>
        /// 时间
        /// </summary>
        /// <remarks>标准：DateTime</remarks>
        Time
    }
}
