using System;
using log4net;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.LogEventService
{
    /// <summary>
    /// 服务器端（COM+ dllhost 进程）的日志服务：clsLogText 在服务器进程中把每条消息交给它，
    /// 它写入 log4net（配置同 clsLogger，log4net.config）
    /// </summary>
    public class clsLogEventService : IDisposable
    {
        private static readonly ILog m_objLog = LogManager.GetLogger("jalmeDor LogEventService");

        public clsLogEventService()
        {
            // log4net 的配置只在 clsLogger.SetConfig 里读取一次
            clsLogger.SetConfig();
        }

        /// <summary>
        /// 记录信息
        /// </summary>
        public void Info(string strText)
        {
            m_objLog.Info(strText);
        }

        /// <summary>
        /// 记录警告
        /// </summary>
        public void Warn(string strText)
        {
            m_objLog.Warn(strText);
        }

        /// <summary>
        /// 记录错误
        /// </summary>
        public void Error(string strText)
        {
            m_objLog.Error(strText);
        }

        public void Dispose()
        {
        }
    }
}
