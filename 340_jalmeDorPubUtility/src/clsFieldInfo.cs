namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// clsDataSetHelper 的字段描述：分组、聚合、排序时用到的字段名、别名、聚合方法和排序方向
    /// </summary>
    public class clsFieldInfo
    {
        /// <summary>
        /// 源表的字段名
        /// </summary>
        public string strFieldName;
        /// <summary>
        /// 目标表的字段名（别名）
        /// </summary>
        public string strFieldAlias;
        /// <summary>
        /// 聚合方法（""、first、last、count、sum、max、min）；CreateGroupByTable 中 null 表示按源列表达式建列
        /// </summary>
        public string strAggregate;
        /// <summary>
        /// 排序方向：0 升序，1 降序
        /// </summary>
        public int intOrderBy;
    }
}
