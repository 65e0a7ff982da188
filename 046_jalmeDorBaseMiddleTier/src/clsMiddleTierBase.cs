/*
 * Gives a pooled COM+ serviced base class whose privilege check never denies a call: it always
 * returns 1, and for a fixed list of class names it reports the caller to a message center.
 * m_lngCheckCallPrivilege filters by principal and class name, then lazily finds SecurityFile.xml
 * and reads the message-center IP from it. Both values are cached in static fields shared by every
 * instance, and an empty value makes the next call try again. It then passes a
 * "user/class/method\0" text to AsyncFunc on a thread-pool delegate. AsyncFunc waits, lazily
 * builds one shared static TCP engine, connects if needed and sends the UTF-8 bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.EnterpriseServices;
using StriveEngine.Tcp.Passive;
using StriveEngine;
using StriveEngine.Core;

namespace jalmeDor.Base.MiddleTier
{
    /// <summary>
    /// Pooling is enabled, and CanBePooled returns true, so deactivated instances are kept for
    /// reuse; Supported means an instance joins the caller's transaction only when one exists.
    /// </summary>
    [ObjectPooling(Enabled = true), Transaction(TransactionOption.Supported)]
    public class clsMiddleTierBase : ServicedComponent
    {
        /// <summary>
        /// 对象内部GUID
        /// </summary>
        public string strID;

        /// <summary>
        /// 异步执行安全检查委托定义
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public delegate int AsyncFuncDelegate(string msg);

        /// <summary>
        /// SecurityFile.xml文件路径名
        /// </summary>
        private static string strFileName = "";

        /// <summary>
        /// 消息中心IP
        /// </summary>
        private static string strIP = "";

        /// <summary>
        /// 消息中心客户端
        /// </summary>
        private static ITcpPassiveEngine tcpPassiveEngine;

        /// <summary>
        /// 临时字符串
        /// </summary>
        public string strObjectName = string.Empty;

        /// <summary>
        /// 构造函数
        /// </summary>
        public clsMiddleTierBase()
        {
            // Set only when a physical instance is built, so a pooled instance keeps the same
            // strID through every later activation.
            strID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 是否可以回收对象重复使用
        /// </summary>
        /// <returns></returns>
        protected override bool CanBePooled() { return true; }

        /// <summary>
        /// 激活对象
        /// </summary>
        protected override void Activate()
        {
            base.Activate();
        }

        /// <summary>
        /// 回收对象
        /// </summary>
        protected override void Deactivate()
        {
            base.Deactivate();
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// 释放对象: 进程内调用不经 COM+, 没有要交还的上下文 (Mono 的 ServicedComponent.Dispose 未实现)
        /// </summary>
        public new void Dispose()
        {
            // Uses new rather than override, so only calls through a clsMiddleTierBase reference
            // reach this method; calls through ServicedComponent or IDisposable reach the base
            // Dispose().
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 获取生存期服务对象
        /// </summary>
        /// <returns></returns>
        public override object InitializeLifetimeService() { return base.InitializeLifetimeService(); }

        /// <summary>
        /// 空函数，目的在于循环设定最后使用时间，目前未用
        /// </summary>
        /// <returns></returns>
        public int m_intNothing() { return 1; }

        /// <summary>
        /// 权限检查
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strClassName"></param>
        /// <param name="p_strMethodName"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCheckCallPrivilege(System.Security.Principal.IPrincipal p_objPrincipal, string p_strClassName, string p_strMethodName)
        {
            //-------------------------------------
            // 先检查是否是安全检查的目标调用类
            //-------------------------------------
            if (p_objPrincipal == null)
            {
                // Without a principal nothing is tracked. Every exit of this method returns 1, so
                // the result cannot be used to refuse a call.
                return 1;
            }
            //-------------------------------------
            // 限制为当前生成的对象，主要是有些公用对象不需要跟踪
            //-------------------------------------
            if (lsClass == null)
            {
                // lsClass is an instance field, so each pooled instance builds its own list on
                // first use and keeps it across activations.
                lsClass = new List<string>();
            }

            // The list is filled only while it is empty, so it is populated once per instance.
            if (lsClass.Count <= 0)
            {
                lsClass.Add("jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_ChargeitemStatBydept_Query");
                lsClass.Add("jalmeDor.Opd.Charge.Rpt.Svc.clsStatCollectionsSvc");
                lsClass.Add("jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_ChargeitemStatBydept_Query");
                lsClass.Add("jalmeDor.Ipd.Charge.Rpt.Svc.clsRptUsedDragStatQuerySvc");
                lsClass.Add("jalmeDor.Med.Store.Rpt.Pharmacy.Svc.m_lngGetRecipeDetailReport");
                lsClass.Add("jalmeDor.Med.Store.Rpt.Basic.Svc.clsRptSelectAllMedicine_SVC");
                lsClass.Add("jalmeDor.Med.Store.Rpt.Pharmacy.Svc.clsConsumptionStatisticsSurgery_SVC");
            }

            // List<string>.IndexOf uses ordinal, case-sensitive equality.
            // "jalmeDor.Med.Store.Rpt.Basic.Svc.clsRptSelectAllMedicine_SVC" goes on to be
            // reported; any other name returns 1 with no log entry and no message.
            if (lsClass.IndexOf(p_strClassName) < 0)
            {
                return 1;
            }

            System.Diagnostics.EventLog objEventLog = new System.Diagnostics.EventLog();

            objEventLog.Source = "Application";
            // Every tracked call is logged here, before the configuration is read.
            objEventLog.WriteEntry("jalmeDor ObjectGenerator 类名:3" + p_strClassName, System.Diagnostics.EventLogEntryType.Information, 59999);


            //-------------------------------------
            // 从本地获得参数
            //-------------------------------------
            if (strFileName.Length == 0)
            {
                try
                {
                    // The working directory is tried first. If the file is absent there, the
                    // assembly's directory is used without an existence check, and a missing file
                    // then shows up as a load failure that leaves strIP empty.
                    strFileName = System.Environment.CurrentDirectory + "\\SecurityFile.xml";
                    bool blnMyLib = System.IO.File.Exists(strFileName);
                    if (!blnMyLib)
                    {
                        string currentPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                        string fPath = System.IO.Path.GetDirectoryName(currentPath);
                        strFileName = fPath + "\\SecurityFile.xml";
                    }
                }
                catch (System.Exception)
                {
                    strFileName = "";
                }
            }
            // Reached only when an exception above has cleared the path.
            if (strFileName.Length == 0)
            {
                return 1;
            }
            if (strIP.Length == 0)
            {
                try
                {
                    System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
                    // With a null resolver, loading does not fetch external resources such as
                    // DTDs.
                    xdoc.XmlResolver = null;
                    xdoc.Load(strFileName);
                    // Expects configuration/messagecenter/msg with a msgip attribute. Any missing
                    // node throws inside the try, which leaves strIP empty, so the file is
                    // reloaded on the next call.
                    System.Xml.XmlNode xnode = xdoc.SelectSingleNode("configuration").SelectSingleNode("messagecenter").SelectSingleNode("msg") as System.Xml.XmlNode;
                    strIP = xnode.Attributes["msgip"].Value;
                }
                catch (System.Exception)
                {
                    strIP = "";
                }
            }
            if (strIP.Length == 0)
            {
                return 1;
            }
            try
            {
                if (p_objPrincipal != null)
                {
                    // For example "user1/ClassName/MethodName\0". The trailing "\0" matches the
                    // delimiter given to DefaultTextContractHelper in AsyncFunc, which marks where
                    // a message ends.
                    string msg = p_objPrincipal.Identity.Name + "/" + p_strClassName + "/" + p_strMethodName + "\0";
                    // The caller returns 1 straight away, and AsyncFunc's return code is never
                    // read on this path.
                    clsMiddleTierBase.AsyncFuncDelegate AsyncCaller = new AsyncFuncDelegate(AsyncFunc);
                    // 异步调用
                    AsyncCaller.BeginInvoke(msg, null, null);
                }
            }
            catch (System.Exception)
            {
            }
            return 1;
        }
        /// <summary>
        /// 异步执行函数
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public int AsyncFunc(string msg)
        {
            int ireturncode = 0;
            System.Diagnostics.EventLog objEventLog = new System.Diagnostics.EventLog();
            objEventLog.Source = "Application";
            try
            {
                objEventLog.WriteEntry("异步执行:" + System.DateTime.Now.ToString(), System.Diagnostics.EventLogEntryType.Information, 59999);

                // Each message waits at least four seconds on a thread-pool thread before any
                // network work starts.
                System.Threading.Thread.Sleep(4000);
                if (tcpPassiveEngine == null)
                {
                    // The engine is static, so it is created once per process and shared by all
                    // instances and threads. It keeps the strIP value current at creation, with
                    // 9000 as the port and an 8192-byte maximum message size.
                    tcpPassiveEngine = NetworkEngineFactory.CreateTextTcpPassiveEngine(strIP, int.Parse("9000"), new DefaultTextContractHelper(new string[] { "\0" }));
                    (tcpPassiveEngine as INetworkEngine).MaxMessageSize = 1024 * 8;
                    tcpPassiveEngine.AutoReconnect = true;
                }
                if ((tcpPassiveEngine != null) && (!tcpPassiveEngine.Connected))
                {
                    // Initialize runs only while the engine is disconnected, and strMessageID gets
                    // a new GUID on each such attempt.
                    strMessageID = Guid.NewGuid().ToString();
                    (tcpPassiveEngine as INetworkEngine).Initialize();
                }
                byte[] messageBuffer = Encoding.UTF8.GetBytes(msg);
                // The sent bytes include the "\0" delimiter carried in msg.
                tcpPassiveEngine.SendMessageToServer(messageBuffer);
               
                ireturncode = 1;
            }
            catch (System.Exception eError)
            {
                objEventLog.WriteEntry("异步执行错误:" + System.DateTime.Now.ToString() + eError.Message, System.Diagnostics.EventLogEntryType.Information, 59999);
                // Any failure, including a connection or send error, is logged with its message
                // and reported as -99 instead of 1.
                ireturncode = -99;
            }
            return ireturncode;
        }
        /// <summary>
        /// 异步实现结束回掉函数
        /// </summary>
        /// <param name="ar"></param>
        public void AsyncFuncComplete(IAsyncResult ar)
        {
        }
        /// <summary>
        /// 异步消息发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnSend_Click(object sender, EventArgs e)
        {
            // Sends the literal text "msg" through AsyncFunc, passing the delegate as the state
            // and AsyncFuncComplete as the callback; that callback has an empty body.
            AsyncFuncDelegate AsyncCaller = new AsyncFuncDelegate(AsyncFunc);
            // initiates the asynchronous call
            IAsyncResult result = AsyncCaller.BeginInvoke("msg", new AsyncCallback(AsyncFuncComplete), AsyncCaller);
            System.Console.WriteLine("click end.");

        }
        /// <summary>
        /// Holds the tracked class names, filled by m_lngCheckCallPrivilege.
        /// </summary>
        private List<string> lsClass = null;
        /// <summary>
        /// Written by AsyncFunc each time it initializes a disconnected engine.
        /// </summary>
        public string strMessageID = null;
    }
}
