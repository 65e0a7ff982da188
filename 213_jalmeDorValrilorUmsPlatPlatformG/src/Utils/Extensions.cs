using System;
using System.Data;
using System.Threading;
using System.Threading.Tasks;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Utils
{
    /// <summary>
    /// 常用扩展方法
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 字符串为 null 或空
        /// </summary>
        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// 表为 null 或没有行
        /// </summary>
        public static bool IsNullOrEmpty(this DataTable value)
        {
            return value == null || value.Rows.Count == 0;
        }

        /// <summary>
        /// 为空时取默认值
        /// </summary>
        public static string DefaultForEmpty(this string value, string defaultValue)
        {
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }

        /// <summary>
        /// 任务完成后在调用方(界面)线程继续; 任务出错时提示错误, 不再继续
        /// </summary>
        public static Task ContinueWithSync(this Task task, Action<Task> continuation)
        {
            TaskScheduler scheduler = SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Current;
            return task.ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    Exception ex = t.Exception.GetBaseException();
                    new jalmeDor.Pub.Utility.clsLogText().LogError(ex.ToString());
                    MessageUtil.ShowWarn("操作失败：" + ex.Message);
                    return;
                }
                continuation(t);
            }, scheduler);
        }
    }
}
