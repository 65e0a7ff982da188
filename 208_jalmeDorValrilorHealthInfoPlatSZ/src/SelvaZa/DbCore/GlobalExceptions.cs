/*
 * Lets application code intercept database errors. ExceptionHandle wraps the error in a
 * DbHelperException and hands it to every subscriber of OnContextException. It then reports
 * whether a subscriber asked to suppress the throw.
 */
using System;

namespace SelvaZa.DbCore
{
    public class GlobalConfig
    {
        /// <summary>
        /// 启用查询过滤器
        /// </summary>
        public static bool EnableQueryFilter { get; set; }
    }

    public class ArgException
    {
        /// <summary>
        /// 数据库异常对象
        /// </summary>
        public Exceptions.DbHelperException DBException { get; set; }
        public bool CancelThrow { get; set; }
    }


    public static class GlobalException
    {
        /// <summary>
        /// 拦截异常后返回CancelThrow == true时，代码不抛出异常，否则继续抛出。
        /// </summary>
        public static event Action<ArgException> OnContextException;

        internal static bool ExceptionHandle(string message, Exception ex, SelvaZa.DbCore.DBHelper.IDbHelper dbHelper)
        {
            if (OnContextException != null)
            {
                ArgException arg = new ArgException()
                {
                    DBException = new Exceptions.DbHelperException(message, dbHelper, ex),
                };
                // All handlers share one ArgException, so the last handler to set CancelThrow
                // decides the result.
                OnContextException(arg);
                return arg.CancelThrow;
            }
            // With no subscribers, no exception object is built and the result is false.
            return false;
        }
    }
}
