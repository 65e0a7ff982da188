/*
 * Routes log text by level to one of two back ends, chosen per process. In ordinary processes it
 * goes through the static log4net wrapper clsLogger. In a process whose name contains dllhost,
 * each call creates a clsLogEventService, uses it and disposes it. The constructor makes that
 * choice by setting the static m_blnIsClient and configures clsLogger, so an instance must exist
 * before the client branch can log. The LogError overloads first try to report errors raised from
 * forms or controller classes, using reflection into Base.Gui.dll and Base.Global.Info.dll, and
 * swallow any failure of that report before writing to the local error log.
 */
using System;
using System.IO;
using System.Web;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pub.LogEventService;
using System.EnterpriseServices;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets instances be used by reference across application
    /// domain boundaries.
    /// </summary>
    public class clsLogText : System.MarshalByRefObject
    {
        public clsLogText()
        {
            Process process = Process.GetCurrentProcess();
            // This is a case-sensitive substring match on the process name. The flag is static, so
            // once one instance is built in such a process, every instance there uses the event
            // service.
            if (process.ProcessName.IndexOf("dllhost") > -1)
            {
                m_blnIsClient = false;
            }
            // SetConfig returns early after its first success, so building many instances
            // configures log4net only once.
            clsLogger.SetConfig();
        }

        #region Write file

        /// <summary>
        /// Static, so a value set through the property below is shared by every instance in the
        /// process.
        /// </summary>
        private static int m_intLogFileSetting = 1;//默认设置,所有错误

        public static int m_IntLogFileSetting
        {
            set
            {
                m_intLogFileSetting = value;
            }

            get
            {
               return m_intLogFileSetting;
            }
        }

        /// <summary>
        /// The file name, always-new flag and time arguments are not read. The text goes to the
        /// info level of whichever back end m_blnIsClient selects, and true is returned in every
        /// case.
        /// </summary>
        public bool Log2File(string strFileName, bool blnAllWaysNew, string strText, string strTime)
        {
            if (m_blnIsClient)
            {
                clsLogger.Info(strText);
            }
            else
            {
                // In the server branch a new event service object is made for each message and
                // disposed right after the call.
                clsLogEventService objPubService_Event1 = new jalmeDor.Pub.LogEventService.clsLogEventService();
                objPubService_Event1.Info(strText);
                objPubService_Event1.Dispose();
                objPubService_Event1 = null;
            }
            return true;
        }

        /// <summary>
        /// Like the other Log2File overloads, only strText is used; it delegates to Log2FileInfo.
        /// </summary>
        public bool Log2File(string strFileName, string strText, string strTime)
        {
            return Log2FileInfo(strText);
        }

        public bool Log2File(string strFileName, bool blnAllWaysNew, string strText)
        {
            return Log2FileInfo(strText);
        }

        /// <summary>
        /// Error-level counterpart of Log2FileInfo with the same client/server branching. Both
        /// return true on every path that completes, so the boolean carries no failure information.
        /// </summary>
        private bool Log2FileError(string strText)
        {
            if (m_blnIsClient)
            {
                clsLogger.Error(strText);
            }
            else
            {
                clsLogEventService objPubService_Event1 = new jalmeDor.Pub.LogEventService.clsLogEventService();
                objPubService_Event1.Error(strText);
                objPubService_Event1.Dispose();
                objPubService_Event1 = null;
            }
            return true;
        }

        private bool Log2FileInfo(string strText)
        {
            if (m_blnIsClient)
            {
                clsLogger.Info(strText);
            }
            else
            {
                clsLogEventService objPubService_Event1 = new jalmeDor.Pub.LogEventService.clsLogEventService();
                objPubService_Event1.Info(strText);
                objPubService_Event1.Dispose();
                objPubService_Event1 = null;
            }
            return true;
        }

        public bool Log2FileWarn(string strText)
        {
            if (m_blnIsClient)
            {
                clsLogger.Warn(strText);
            }
            else
            {
                clsLogEventService objPubService_Event1 = new jalmeDor.Pub.LogEventService.clsLogEventService();
                objPubService_Event1.Warn(strText);
                objPubService_Event1.Dispose();
                objPubService_Event1 = null;
            }
            return true;
        }

        public bool Log2File(string strFileName, string strText)
        {
            return Log2FileInfo(strText);
        }

        public bool LogError(Exception objEx)
        {
            bool blnReturn = false;
            // Each exception in the chain adds three lines: message, stack trace and source. For
            // an exception wrapping one inner exception, the text holds the outer's three lines
            // followed by the inner's, outermost first.
            string strErrList = objEx.Message + Environment.NewLine + objEx.StackTrace + Environment.NewLine + objEx.Source + Environment.NewLine;
            for (Exception qex = objEx.InnerException; qex != null; qex = qex.InnerException)
            {
                strErrList = strErrList + qex.Message + Environment.NewLine + qex.StackTrace + Environment.NewLine + qex.Source + Environment.NewLine;
            }
            try
            {
                StackTrace st = new StackTrace();
                // Frame 0 is this method, so frame 1 is its caller. The caller's ReflectedType is
                // tested below against the UI base types.
                Type qType = st.GetFrame(1).GetMethod().ReflectedType;
                Assembly assGUI = Assembly.LoadFrom(Application.StartupPath + @"\Base.Gui.dll");
                // These two instances only supply the controller base types from Base.Gui.dll,
                // which is loaded from the application's startup folder at run time.
                object objDomainController = assGUI.CreateInstance("jalmeDor.Base.Gui.clsDomainController_Base");
                Type aInfoType = objDomainController.GetType();
                object am = assGUI.CreateInstance("jalmeDor.Base.Gui.clsController_Base");
                Type atype = am.GetType();
                // IsSubclassOf is false for the type itself. Only classes deriving from Form or
                // from the two base classes trigger the remote report.
                if ((qType.IsSubclassOf(typeof(Form)) || qType.IsSubclassOf(aInfoType))
                    || qType.IsSubclassOf(atype))
                {
                    Assembly ass = Assembly.LoadFrom(Application.StartupPath + @"\Base.Global.Info.dll");
                    object obj = ass.CreateInstance("jalmeDor.Base.Global.Info.clsGlobalValueTool");
                    Type t = obj.GetType();
                    MethodInfo m = t.GetMethod("m_lngClientLogError");
                    // m_lngClientLogError is invoked as an instance method on a fresh
                    // clsGlobalValueTool, with the full error text as its single argument.
                    object objResult = m.Invoke(obj, new object[] { strErrList });
                }
            }
            catch
            {
            } 

            // Reached whether the remote report ran, was skipped or threw, so the local error log
            // receives the text whenever building it succeeded.
            blnReturn = Log2FileError(strErrList);
            return blnReturn;
        }

        /// <summary>
        /// 记录异常的详细信息(不抛出异常)
        /// </summary>
        public bool LogDetailError(Exception objEx)
        {
            return LogDetailError(objEx, false);
        }

        public bool LogDetailError(Exception objEx, bool p_blnIsThrowException)
        {
            bool blnReturn = false;
            string strErrList = objEx.Message + Environment.NewLine + objEx.StackTrace + Environment.NewLine + objEx.Source + Environment.NewLine;
            for (Exception qex = objEx.InnerException; qex != null; qex = qex.InnerException)
            {
                strErrList = strErrList + qex.Message + Environment.NewLine + qex.StackTrace + Environment.NewLine + qex.Source + Environment.NewLine;
            }
            blnReturn = Log2FileError(strErrList);
            // The text is logged before the rethrow, so the recorded stack trace is the one objEx
            // carried on entry.
            if (p_blnIsThrowException)
                throw objEx;
            return blnReturn;
        }

        /// <summary>
        /// Uses the same caller test as the exception overload. Here the report sent through
        /// m_lngClientLogError is prefixed with hjalriria, login number and IP lines.
        /// </summary>
        public bool LogError(string p_strMessage)
        {
            bool blnReturn = false;
            try
            {
                StackTrace st = new StackTrace();
                Type qType = st.GetFrame(1).GetMethod().ReflectedType;
                Assembly assGUI = Assembly.LoadFrom(Application.StartupPath + @"\Base.Gui.dll");
                object objDomainController = assGUI.CreateInstance("jalmeDor.Base.Gui.clsDomainController_Base");
                Type aInfoType = objDomainController.GetType();
                object am = assGUI.CreateInstance("jalmeDor.Base.Gui.clsController_Base");
                Type atype = am.GetType();
                if ((qType.IsSubclassOf(typeof(Form)) || qType.IsSubclassOf(aInfoType))
                    || qType.IsSubclassOf(atype))
                {
                    Assembly ass = Assembly.LoadFrom(Application.StartupPath + @"\Base.Global.Info.dll");
                    object obj = ass.CreateInstance("jalmeDor.Base.Global.Info.clsGlobalValueTool");
                    Type t = obj.GetType();
                    MethodInfo m = t.GetMethod("m_lngClientLogError");
                    // Base.Global.Info.dll references this assembly, so clsGlobalValueTool's statics are read through t.
                    clsGlobalHjalririaVO objHjalriria = t.GetField("m_OblGlobalHjalriria").GetValue(null) as clsGlobalHjalririaVO;
                    clsLoginInfo objLoginInfo = t.GetField("m_ObjGlobalLoginInfo").GetValue(null) as clsLoginInfo;
                    // If the hjalriria or login info is null, its field is left empty rather than
                    // throwing. Only the remote report gets this header.
                    object objResult = m.Invoke(obj, new object[] { "[Client Error]" + Environment.NewLine +
                        "HjalririaID:" + (objHjalriria   ==null? "" :objHjalriria.m_strHJALRIRIAID_CHR) + "(" + (objHjalriria == null ? "" : objHjalriria.m_strHJALRIRIA_NAME_CHR) + ")" + Environment.NewLine +
                        "LoginNO:" + (objLoginInfo == null?"":objLoginInfo.m_strEmpNo) + Environment.NewLine +
                        "IP:" + t.GetMethod("m_strGetIPAddress").Invoke(null, null) + Environment.NewLine +
                        "Error Message:" + p_strMessage + Environment.NewLine
                    });
                }
            }
            catch
            {
            }
            // The local log gets just the raw message, without the hjalriria, login and IP header.
            blnReturn = Log2FileError(p_strMessage);
            
            return blnReturn;
        }

        private void logthis(IOException e)
        {
            // File.CreateText replaces any existing file, so logfile.txt holds only the last
            // IOException message written here.
            StreamWriter w = File.CreateText(this.m_strGetFilePath + @"\logfile.txt");
            w.WriteLine(e.Message);
            w.Close();
            w.Dispose();
            w = null;
        }

        /// <summary>
        /// Defaults to client mode; only the constructor changes it, and only to false.
        /// </summary>
        private static bool m_blnIsClient = true;

        public string m_strGetFilePath
        {
            get
            {
                // Only the drive root is checked; the code folder under it is neither checked nor
                // created here.
                if (Directory.Exists(@"D:\"))
                {
                    return @"D:\code";
                }
                else
                {
                    // The fallback is a code subfolder of the user's Personal folder.
                    return System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\code";
                }
            }
        }

        #endregion
    }
}
