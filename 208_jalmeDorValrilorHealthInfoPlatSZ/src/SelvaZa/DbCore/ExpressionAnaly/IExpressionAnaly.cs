namespace SelvaZa.DbCore.ExpressionAnaly
{
    using System;
    using System.Linq.Expressions;
    /// <summary>
    /// 解析表达式接口类
    /// </summary>
    public interface IExpressionAnaly
    {
        /// <summary>
        /// 解析为Sql条件语句的表达式
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="whereExpr"></param>
        /// <param name="formatFieldNameFun"></param>
        /// <param name="addParamValueFun"></param>
        void AnalyWhereExpression<T>(Expression<Func<T, bool>> whereExpr, Func<string, string> formatFieldNameFun, Func<object, string> addParamValueFun);

        /// <summary>
        /// 解析列选择表达式
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="selector"></param>
        /// <param name="formatFieldNameFun"></param>
        void AnalySelectorExpression<TEntity>(Expression<Func<TEntity, object>> selector, Func<string, string> formatFieldNameFun);

        /// <summary>
        /// 获取操作值
        /// </summary>
        /// <returns></returns>
        string GetValue();
    }
}
