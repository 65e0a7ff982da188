namespace SelvaZa.DbCore.Cores
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    /// <summary>
    /// 条件筛选接口类
    /// </summary>
    public interface IQueryCondition : ICondition, IDisposable
    {
        /// <summary>
        /// 排序列
        /// </summary>
        Dictionary<Expression, EmQueryOrder> OrderExpressions { get; }

        /// <summary>
        /// 当前页码
        /// </summary>
        int PageNo { get; set; }

        /// <summary>
        /// 页大小
        /// </summary>
        int PageSize { get; set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        int Total { get; }

        /// <summary>
        /// 总页数
        /// </summary>
        int TotalPage { get; }
    }
}
