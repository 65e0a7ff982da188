/*
 * Exposes two static, read-only clock values. Each read is passed to one shared static
 * clsGetCurrentTime instance, and nothing is cached here, so every property access makes a fresh
 * call.
 */
#region 命名空间

using System;

using jalmeDor.Ana.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ana.Base.Utility;

#endregion

namespace jalmeDor.Ana.Base.CommonInfo
{
    /// <summary>
    /// 系统时间类
    /// </summary>
    public class clsSystemTime
    {
        #region 成员变量

        /// <summary>
        /// 服务器时间
        /// </summary>
        static clsGetCurrentTime time = new clsGetCurrentTime();

        #endregion

        #region 属性

        /// <summary>
        /// 当前时间
        /// </summary>
        public static DateTime m_dtmNow
        {
            get { return time.m_dtmDateTimeNow(); }
        }

        /// <summary>
        /// 数据库时间
        /// </summary>
        public static DateTime m_dtmDBNow
        {
            // Kept separate from m_dtmNow. Reads go through m_dtmDateTimeNowFromDB on the same
            // shared instance.
            get { return time.m_dtmDateTimeNowFromDB(); }
        }

        #endregion

    }
}
