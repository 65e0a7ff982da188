/*
 * Polls database availability on a dedicated thread and reports each result through the
 * ActiveTested delegate. Start spawns a new thread running ActiveTest, which calls Test every ten
 * seconds until Stop clears the run flag and interrupts the thread to cut its sleep short.
 * Handlers run on that worker thread, not on the caller's thread.
 */
using System;
using System.Threading;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Base.CommonInfo
{
    /// <summary>
    /// 数据库连接监视类
    /// </summary>
    public class clsWatchDog
    {
        #region 成员变量

        /// <summary>
        /// 运行标志
        /// </summary>
        bool m_blnFlag = true;

        /// <summary>
        /// 线程
        /// </summary>
        Thread m_thrWatcher;

        #endregion

        #region 函数

        /// <summary>
        /// 开始监视
        /// </summary>
        public void Start()
        {
            m_blnFlag = true;
            // The thread is a foreground thread by default, so the process stays alive until Stop
            // lets the loop end.
            m_thrWatcher = new Thread(new ThreadStart(ActiveTest));
            m_thrWatcher.Start();
        }

        /// <summary>
        /// 停止监视
        /// </summary>
        public void Stop()
        {
            m_blnFlag = false;

            try
            {
                // Wakes the thread from Thread.Sleep so it exits without waiting out the ten
                // seconds. Calling Stop before Start throws on the null thread, and the empty
                // catch swallows that.
                m_thrWatcher.Interrupt();
            }
            catch { }
        }

        /// <summary>
        /// 活动测试
        /// </summary>
        private void ActiveTest()
        {
            bool blnConnectFlag = false;

            while (m_blnFlag)
            {
                try
                {
                    blnConnectFlag = Test();
                    // The sleep comes after the test, so the first check happens as soon as Start
                    // is called.
                    Thread.Sleep(10000);
                }
                catch (ThreadAbortException)
                {
                }
                catch (System.Threading.ThreadInterruptedException)
                {
                }
                catch (System.TimeoutException)
                {
                }
                catch
                {
                    // Only unexpected failures mark the connection as down; interrupt, abort and
                    // timeout keep the previous result.
                    blnConnectFlag = false;
                }
                finally
                {
                    // This runs on every pass, so the event fires once more after Stop, carrying
                    // the last known status.
                    if (ActiveTested != null)
                    {
                        clsDBStatusEventArgs e = new clsDBStatusEventArgs(blnConnectFlag);
                        ActiveTested(this, e);
                    }
                }
            }
        }

        /// <summary>
        /// 检查数据库连接
        /// </summary>
        /// <returns>连接状态:true 正常 false 连接断开</returns>
        public bool Test()
        {
            Inf_clsDbTestService objSvc = clsServiceProxyFactory.Create<Inf_clsDbTestService>();
            return objSvc.m_blnActiveTest();
        }

        /// <summary>
        /// 测试结束
        /// </summary>
        public EventHandler<clsDBStatusEventArgs> ActiveTested;

        #endregion

    }

    /// <summary>
    /// 数据库连接状态参数类
    /// </summary>
    public class clsDBStatusEventArgs : EventArgs
    {
        #region 成员变量

        /// <summary>
        /// 连接状态，true为正常，false为异常
        /// </summary>
        bool m_blnAvailable;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="available">连接状态参数,true or false</param>
        public clsDBStatusEventArgs(bool available)
        {
            m_blnAvailable = available;
        }

        #endregion
        
        #region 属性

        /// <summary>
        /// 连接状态
        /// </summary>
        public bool Available
        {
            get
            { return m_blnAvailable; }
        }

        #endregion

    }
}
