/*
 * Decides whether query filtering applies by checking for QueryNotFilterAttribute through
 * Reflection.GetMethodAttribute or, for a type argument, Reflection.GetClassAttribute. The
 * attribute carries no data, so its presence alone turns filtering off.
 */
using System;
using System.Linq.Expressions;

namespace SelvaZa.DbCore
{
    /// <summary>
    /// 查询过滤帮助类
    /// </summary>
    public class QueryFilterHelper
    {
        /// <summary>
        /// 获取是否过滤
        /// </summary>
        /// <returns></returns>
        public static bool IsFilter()
        {
            var att = Reflection.GetMethodAttribute<QueryNotFilterAttribute>();
            return att == null;
        }
        /// <summary>
        /// 获取是否过滤
        /// </summary>
        /// <returns></returns>
        public static bool IsFilter<TClass>()
        {
            var att = Reflection.GetClassAttribute<QueryNotFilterAttribute, TClass>();
            return att == null;
        }
    }

    /// <summary>
    /// 标记后查询不过滤
    /// </summary>
    public class QueryNotFilterAttribute : Attribute
    {
    }
}
