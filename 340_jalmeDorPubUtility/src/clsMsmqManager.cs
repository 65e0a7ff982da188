/*
 * Wraps one MSMQ queue for sending and for polling on a background thread. CreateQueue builds the
 * queue path, using the local form when the given IP matches this machine. It also stores the
 * message type that SendMessage and the receive loop both hand to XmlMessageFormatter, so sender
 * and listener must agree on it. Start launches a thread that keeps calling Receive and passes
 * each body to MsgHandler until Stop clears the listening flag and aborts the thread. Errors
 * inside the create, send and receive blocks are caught and reported only through LogErrorWriter,
 * when one is attached. CreateQueue must run before SendMessage or Start, because neither can
 * reach a queue while it is null.
 */
using System;
using System.Messaging;
using System.Net;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    ///  消息队列通讯管理类
    /// </summary>
    public class clsMsmqManager
    {
        #region 委托定义

        /// <summary>
        /// The body reaches the handler as dynamic, so its members are bound at run time against
        /// whatever type the formatter produced.
        /// </summary>
        public delegate void DlgMsgHandler(dynamic p_dynMsgBody);

        public delegate void DlgLogErrorWriter(string p_strLog);

        #endregion

        #region 事件定义

        /// <summary>
        /// 接收队列消息处理事件
        /// </summary>
        public event DlgMsgHandler MsgHandler = null;

        /// <summary>
        ///  获取、写入LOG信息事件
        /// </summary>
        public event DlgLogErrorWriter LogErrorWriter = null;

        #endregion

        #region 私有成员变量

        /// <summary>
        /// {0} is the host and {1} the queue name. The remote form is a direct TCP format name; the
        /// local one takes a machine name, filled with "." for this computer.
        /// </summary>
        private string _queueUnFormatPath = "FormatName:DIRECT=TCP:{0}\\private$\\{1}";
        private string _queueUnFormatPathLocal = "{0}\\private$\\{1}";
        private MessageQueue _queue = null;

        /// <summary>
        /// Defaults to string. CreateQueue replaces it, and the same type is used for serializing
        /// and for deserializing bodies.
        /// </summary>
        private Type _msgType = typeof(string);
        /// <summary>
        /// Read by the worker loop on its own thread; clearing it ends the loop after the current
        /// pass.
        /// </summary>
        private Boolean _isListenning = false;
        private Boolean _isSynchronous = true;
        private System.Threading.Thread _thread = null;

        private Boolean _queueCreated = false;
        #endregion

        #region 构造函数

        public clsMsmqManager()
        {
        }

        #endregion

        #region 公共属性

        public Boolean QueueCreated
        {
            get
            {
                return _queueCreated;
            }
        }

        #endregion

        #region  公共方法
        /// <summary>
        /// 创建消息队列
        /// </summary>
        /// <param name="p_strHostIp">服务器IP</param>
        /// <param name="p_strMsmqName">队列名</param>
        public void CreateQueue(string p_strHostIp, String p_strMsmqName, Type p_objMsgType)
        {
            var queuePath = string.Empty;
            //如果IP地址是本机地址
            if (Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString() == p_strHostIp)
                queuePath = string.Format(_queueUnFormatPathLocal, ".", p_strMsmqName);
            else
                queuePath = string.Format(_queueUnFormatPath, p_strHostIp, p_strMsmqName);

            try
            {
                _queue = new MessageQueue(queuePath);
                _queueCreated = true;
            }
            catch 
            {
                // The exception is swallowed here; callers learn of the failure only through
                // QueueCreated or the log.
                _queueCreated = false;
                if (LogErrorWriter != null)
                {
                    var strQueue = string.Empty;
                    if (_queue != null)
                        strQueue = "【" + _queue.Path + "】";
                    LogErrorWriter("创建消息队列失败！" + strQueue);
                }
            }
            // The type is stored even when creating the queue failed.
            _msgType = p_objMsgType;
        }

        /// <summary>
        /// 关闭消息队列
        /// </summary>
        public void Close()
        {
            // Stop should run before Close, because the receive loop holds its own reference to
            // this queue.
            if (_queue != null)
            {
                _queue.Close();
                _queue.Dispose();
                _queue = null;
            }
        }

        /// <summary>
        /// 发送消息信息
        /// </summary>
        /// <param name="p_strMessage"></param>
        public void SendMessage(object p_strMessage)
        {
            // With no queue, the call returns without sending or logging.
            if (_queue != null)
            {
                try
                {
                    Message message = new Message();
                    message.Body = p_strMessage;
                    // The body must be serializable by XmlSerializer as the stored type; a
                    // mismatch fails inside Send and is only logged.
                    message.Formatter = new XmlMessageFormatter(new[] { _msgType });
                    _queue.Send(message);
                }
                catch
                {
                    if (LogErrorWriter != null)
                    {
                        var strQueue = string.Empty;
                        if (_queue != null)
                            strQueue = "【" + _queue.Path + "】";
                        LogErrorWriter("消息发送失败！" + strQueue);
                    }
                }
            }
        }

        #region  监听队列消息部分

        /// <summary>
        ///  启动消息队列监听
        /// </summary>
        public void Start()
        {
            if (_isSynchronous)
            {
                _isListenning = true;
                // Each Start makes a new thread for the receive loop. The flag is set before the
                // thread starts, so the loop's first check sees true.
                _thread = new System.Threading.Thread(new System.Threading.ThreadStart(this.SynchronousReceiveMessage));
                _thread.Start();
                if (LogErrorWriter != null)
                {
                    var strQueue = string.Empty;
                    if (_queue != null)
                        strQueue = "【" + _queue.Path + "】";
                    LogErrorWriter("MSMQ消息监听已启动！" + strQueue);
                }
            }
        }

        /// <summary>
        /// 停止消息队列监听
        /// </summary>
        public void Stop()
        {
            if (_isSynchronous)
            {
                // The previous flag is kept so the stopped message is logged only when listening
                // had been on.
                var lastListenStatus = _isListenning;
                _isListenning = false;
                if (_thread != null)
                {
                    // Abort is used because the loop may be inside a long wait, and the flag alone
                    // would be seen only after that wait ends.
                    _thread.Abort();
                    _thread = null;
                }

                if (LogErrorWriter != null)
                {
                    if (lastListenStatus)
                    {
                        var strQueue = string.Empty;
                        if (_queue != null)
                            strQueue = "【" + _queue.Path + "】";
                        LogErrorWriter("MSMQ消息监听已停止！" + strQueue);
                    }
                }
            }
        }

        /// <summary>
        /// 同步接收消息
        /// </summary>
        private void SynchronousReceiveMessage()
        {
            // A local copy keeps the loop on the same queue object even if Close later nulls the
            // field.
            MessageQueue queue = _queue;
            if (queue != null)
            {
                try
                {
                    Message msg = new Message();
                    while (_isListenning)
                    {
                        try
                        {
                            // Each pass waits 1 second, then up to 10 seconds for a message. A
                            // timeout throws, and the inner catch waits 2 more seconds, so an idle
                            // queue is polled about every 13 seconds.
                            System.Threading.Thread.Sleep(1000);
                            msg = queue.Receive(new TimeSpan(0, 0, 0, 10));

                            if (msg != null)
                            {
                                // The formatter must be set before Body is read, because Body is
                                // deserialized with the message's formatter.
                                msg.Formatter = new XmlMessageFormatter(new[] { _msgType });

                                if (MsgHandler != null)
                                {
                                    dynamic dynMsg = msg.Body;
                                    // The handler runs on the worker thread. If it throws, the
                                    // message has already been taken off the queue; the loop just
                                    // pauses 2 seconds and goes on.
                                    this.MsgHandler(dynMsg);
                                }
                            }
                        }
                        catch
                        {
                            System.Threading.Thread.Sleep(2000);
                        }
                    }

                    // Only the last received message object is disposed, once the loop has ended.
                    msg.Dispose();
                }
                catch
                {
                    if (LogErrorWriter != null)
                    {
                        var strQueue = string.Empty;
                        if (_queue != null)
                            strQueue = "【" + _queue.Path + "】";
                        LogErrorWriter("获取信息失败!" + strQueue + "Queue : " + queue);
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
