/*
 * Serializable data holders for a configurable grid cell, an optional ValueConfig list of code and
 * name pairs, and a separate Value and DeValue pair. CellType starts as Text and Value starts as
 * an empty string, while the other text fields start null.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    [Serializable]
    public class ProDataGridCellAdvConfig
    {
        public DataElmentEnum CellType { get; set; } = DataElmentEnum.Text;//列类型
        public string Key { get; set; }  //键值
        public string Name { get; set; } //名称
        public int Length { get; set; }  //长度
        public string Desc { get; set; }  //控件文本
        public string Unit { get; set; }  //单位
        public string DomainValue { get; set; }   //条件
        public string Value { get; set; } = string.Empty;
        public string DefaultValue { get; set; }  //默认值
        public bool Required { get; set; }
        /// <summary>
        /// 构造配置项
        /// </summary>
        public IList<ListBoxDataGridItem> ValueConfig { get; set; } = null;
        /// <summary>
        /// The copy is shallow: the clone and the original share one ValueConfig list, so adding an
        /// item through either one changes both.
        /// </summary>
        public ProDataGridCellAdvConfig Clone()
        {
            return (ProDataGridCellAdvConfig)MemberwiseClone();
        }
    }

    [Serializable]
    public class ListBoxDataGridItem
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    [Serializable]
    public class ItemValue
    {
        public string Value { get; set; }
        public string DeValue { get; set; }
    }
}
