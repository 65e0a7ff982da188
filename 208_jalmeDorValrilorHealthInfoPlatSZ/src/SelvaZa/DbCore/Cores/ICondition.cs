namespace SelvaZa.DbCore.Cores
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    /// <summary>
    /// 条件匹配接口类
    /// </summary>
    public interface ICondition : IDisposable
    {
        /// <summary>
        /// 匹配表达式
        /// </summary>
        Dictionary<Expression, EmWhereJoin> WhereExpressions { get; }
    }
}
