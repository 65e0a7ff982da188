// The project's own attribute look-ups of the SelvaZa.DbCore layer (called by QueryFilterHelper).
using System;
using System.Diagnostics;
using System.Reflection;

namespace SelvaZa.DbCore
{
    /// <summary>
    /// 反射帮助类
    /// </summary>
    public static class Reflection
    {
        /// <summary>
        /// 取调用方（调用 QueryFilterHelper 的方法）上的特性；没有时为 null
        /// </summary>
        public static TAttribute GetMethodAttribute<TAttribute>() where TAttribute : Attribute
        {
            StackTrace trace = new StackTrace(false);
            for (int i = 1; i < trace.FrameCount; i++)
            {
                MethodBase method = trace.GetFrame(i).GetMethod();
                if (method == null || method.DeclaringType == typeof(QueryFilterHelper) || method.DeclaringType == typeof(Reflection))
                {
                    continue;
                }
                return (TAttribute)Attribute.GetCustomAttribute(method, typeof(TAttribute));
            }
            return null;
        }

        /// <summary>
        /// 取类上的特性；没有时为 null
        /// </summary>
        public static TAttribute GetClassAttribute<TAttribute, TClass>() where TAttribute : Attribute
        {
            return (TAttribute)Attribute.GetCustomAttribute(typeof(TClass), typeof(TAttribute));
        }
    }
}
