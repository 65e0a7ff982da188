/*
 * Lets background threads run actions on the thread that owns a UI object: Init stores an
 * ISynchronizeInvoke such as a form, and Execute queues actions to it.
 */
namespace jalmeDor.Pe.Device.Gui
{
    using jalmeDor.Pe.ValueObject;
    using jalmeDor.Pub.FileProcessingLib;
    using Pub.Utility;
    using System;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public class UISync
    {
        private static System.ComponentModel.ISynchronizeInvoke Sync;

        /// <summary>
        /// 通过ISynchronizeInvoke对象初始化静态Sync变量
        /// </summary>
        /// <param name="sync"></param>
        public static void Init(System.ComponentModel.ISynchronizeInvoke sync)
        {
            Sync = sync;
        }

        /// <summary>
        /// 执行用户代理
        /// </summary>
        /// <param name="action">用户代理</param>
        public static void Execute(System.Action action)
        {
            // Returns without waiting for the action; Init must be called first.
            Sync.BeginInvoke(action, null);
        }
    }
}
