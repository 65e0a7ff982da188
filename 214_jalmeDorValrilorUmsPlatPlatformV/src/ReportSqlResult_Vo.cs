using System.Collections.Generic;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    /// <summary>
    /// 报表SQL参数
    /// </summary>
    public class ReportSqlResult_Vo
    {
        /// <summary>
        /// 令牌ID
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 结果SQL语句
        /// </summary>
        public string ResultSql { get; set; }
        /// <summary>
        /// 医疗机构ID
        /// </summary>
        public string HjalririaId { get; set; }
        /// <summary>
        /// 参数集合
        /// </summary>
        public Dictionary<string, ParameterItem> Parameter { get; set; }
    }

    /// <summary>
    /// One named entry in ReportSqlResult_Vo.Parameter. ItemType starts as text (0) until it is set
    /// explicitly.
    /// </summary>
    public class ParameterItem
    {
        public FilterItemType ItemType { get; set; }
        public string Value { get; set; }
        public string Tag { get; set; }
    }
}
