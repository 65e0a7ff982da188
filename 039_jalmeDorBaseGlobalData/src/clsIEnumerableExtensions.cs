using System;
using System.Collections.Generic;

namespace jalmeDor
{
    /// <summary>
    /// 集合扩展方法
    /// </summary>
    public static class clsIEnumerableExtensions
    {
        /// <summary>
        /// 对集合中的每个元素执行指定操作
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> p_objSource, Action<T> p_objAction)
        {
            foreach (T objItem in p_objSource)
            {
                p_objAction(objItem);
            }
        }
    }
}
