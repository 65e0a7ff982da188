/*
 * Wraps one static log4net logger behind static level methods. SetConfig must run first, because
 * it is the only place the shared log field is assigned. It loads log4net.config from the
 * executing assembly's folder or, if the file is not there, from the current directory, then
 * obtains the logger named jalmeDor Logger. Each level method writes only when log4net reports
 * that level enabled, so the configuration decides what is kept.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Util;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 这个类使用了第三方框架,使用log4net的统一日志输出到文本中.使用时要单例.引用了log4net.dll.
    /// </summary>
    public class clsLogger
    {
        /// <summary>
        /// Null until SetConfig has run; every level method dereferences it without a check.
        /// </summary>
        private static ILog log;

        public clsLogger()
        {

        }

        /// <summary>
        /// 如果使用这个类,要先调用这个方法.检查log4net.config是否存在.存在用,不存在用默认的
        /// </summary>
        public static void SetConfig()
        {
            // Makes repeat calls return at once and keeps the first configuration in force.
            if (log != null)
            {
                return;
            }

            // CodeBase is a file URI; wrapping it in Uri and taking LocalPath turns it into a
            // filesystem path before the folder is taken.
            string path = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath) + @"\log4net.config";

            if (!File.Exists(path))
            {
                // The fallback depends on the process's current directory at call time, which can
                // differ from the assembly's folder.
                path = Directory.GetCurrentDirectory() + @"\log4net.config";
            }

            FileInfo fileInfo = new FileInfo(path);
            XmlConfigurator.Configure(fileInfo);
            log = LogManager.GetLogger("jalmeDor Logger");
        }

        /// <summary>
        /// 正常时记录信息
        /// </summary>
        /// <param name="message"></param>
        public static void Info(object message)
        {
            // The enabled check skips the call entirely when the configured level is above Info.
            if (log.IsInfoEnabled)
            {
                try
                {
                    log.Info(message);
                }
                catch (Exception ex)
                {
                    // Only this overload catches failures. It logs the exception's message at
                    // error level instead of letting the exception propagate.
                    log.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// 带异常的记录信息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public static void Info(object message, Exception exception)
        {
            if (log.IsInfoEnabled)
            {
                log.Info(message, exception);
            }
        }

        /// <summary>
        /// 设计尽量不要使用这个方法,建议使用try,进行Info处理.
        /// </summary>
        /// <param name="message"></param>
        public static void Warn(object message)
        {
            if (log.IsWarnEnabled)
            {
                log.Warn(message);
            }
        }

        /// <summary>
        /// 设计尽量不要使用这个方法,建议使用try,进行Info处理.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public static void Warn(object message, Exception exception)
        {
            if (log.IsWarnEnabled)
            {
                log.Warn(message, exception);
            }
        }

        /// <summary>
        /// 错误时记录信息
        /// </summary>
        /// <param name="message"></param>
        public static void Error(object message)
        {
            if (log.IsErrorEnabled)
            {
                log.Error(message);
            }
        }

        /// <summary>
        /// 带异常的记录错误信息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public static void Error(object message, Exception exception)
        {
            if (log.IsErrorEnabled)
            {
                log.Error(message, exception);
            }
        }
    }
}
