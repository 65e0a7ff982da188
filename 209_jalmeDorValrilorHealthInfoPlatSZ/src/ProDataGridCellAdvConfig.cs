using System;
using System.Collections.Generic;

namespace jalmeDor.Valrilor.HealthInfoPlat.SZ.ValueObject
{
    /// <summary>
    /// 单元格高级配置
    /// </summary>
    [Serializable]
    public class ProDataGridCellAdvConfig
    {
        /// <summary>
        /// 键值
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 显示长度
        /// </summary>
        public int Length { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// 单元格值
        /// </summary>
        public string Value { get; set; } = string.Empty;
        /// <summary>
        /// 数值类型
        /// </summary>
        public DataElmentEnum CellType { get; set; } = DataElmentEnum.Text;
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 列表填充的数据集合
        /// </summary>
        public IList<ListBoxDataGridItem> ValueConfig { get; set; }



        /// <summary>
        /// 值域
        /// </summary>
        public string DomainValue { get; set; }
        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue { get; set; }
        /// <summary>
        /// 必须值
        /// false标识可为空 true标识必须填
        /// </summary>
        public bool Required { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the clone shares the same ValueConfig list and its
        /// items with the original, so adding, removing or editing items through one is seen by the
        /// other. Assign a new list to keep them apart.
        /// </summary>
        public ProDataGridCellAdvConfig Clone()
        {
            return (ProDataGridCellAdvConfig)MemberwiseClone();
        }
    }
}
