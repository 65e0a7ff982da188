/*
 * Keeps one external program running and runs a cleanup batch once in a daily time window, all
 * from a background thread. The caller sets the file name, arguments, process name and beginTime,
 * then calls BeginMonitor. About every three seconds MonitorFun scans the process list by name and
 * calls CreateProcess when no match is found. StopMonitor only sets a flag that the loop reads
 * after its sleep. CommandWrapper is separate: it starts cmd.exe hidden with one command and does
 * not wait for it.
 */
using System.Threading;
using System.Diagnostics;
using jalmeDor;
using jalmeDor.Pub.Utility;
namespace DcmUtility
{
    /// <summary>
    /// It is a service and running in a separate thread
    /// This monitor can check whether process is existing; if
    /// not， then create the process. User need set file name,
    /// arguments as well as the name of process to be monitored.
    /// </summary>
    class DcmProcessMonitor
    {
        /// <summary>
        /// Start of the cleanup window, always the first six characters of beginTime followed by
        /// "00".
        /// </summary>
        private string m_strbegin;   //开始时间
        /// <summary>
        /// End of the cleanup window, the same prefix followed by "06", so the window spans seven
        /// seconds.
        /// </summary>
        private string m_strend;     //结束时间
        /// <summary>
        /// Holds only FileName and Arguments, which CreateProcess copies into a new Process.
        /// </summary>
        private ProcessStartInfo _process_start_info;
        /// <summary>
        /// Written by StopMonitor on the caller's thread and read by MonitorFun on the worker
        /// thread.
        /// </summary>
        private bool _cmd_stop;
        /// <summary>
        /// Cleared at the start of every pass and set again if a match is found or CreateProcess
        /// succeeds.
        /// </summary>
        private bool _process_existed;
        private string _monitor_name;
        private Thread _monitor_thread;
        public string beginTime
        {
            get { return m_strbegin; }
            set
            {
                // For "07:59:59" this gives begin "07:59:00" and end "07:59:06". The value needs
                // at least six characters, or Substring throws.
                m_strbegin = value.Substring(0, 6) + "00";
                m_strend = value.Substring(0, 6) + "06";  
            }
        }
        public DcmProcessMonitor()
        {
            _process_existed = false;
            _cmd_stop = false;
            _monitor_name = "";
            _process_start_info = new ProcessStartInfo();
        }

        public string ProcessFileName
        {
            get { return _process_start_info.FileName; }
            set { _process_start_info.FileName = value; }
        }

        public string ProcessArguments
        {
            get { return _process_start_info.Arguments; }
            set { _process_start_info.Arguments = value; }
        }

        public string ProcessMonitorName
        {
            get { return _monitor_name; }
            set { _monitor_name = value; }
        }

        public bool BeginMonitor()
        {
            bool result = false;
            // create a thread for monitoring.
            ThreadStart start_worker = new ThreadStart(MonitorFun);
            // Each call starts a new thread and replaces the stored reference.
            _monitor_thread = new Thread(start_worker);
            _monitor_thread.Start();
            return result;
        }

        public void StopMonitor()
        {
            _cmd_stop = true;
        }

        /// <summary>
        /// Create a process , return true if succeed; otherwise, otherwise
        /// return false.
        /// </summary>
        private bool CreateProcess()
        {
            bool result = false;

            try
            {
                // Nothing starts unless the executable exists and a process name is set; otherwise
                // the method returns false without logging.
                if (System.IO.File.Exists(_process_start_info.FileName) && _monitor_name.Length > 0)
                {
                    Process ps = new Process();
                    ps.StartInfo.FileName = _process_start_info.FileName;
                    ps.StartInfo.Arguments = _process_start_info.Arguments;
                    ps.Start();
                    result = true;
                    _process_existed = true;
                }


            }
            catch (System.Exception ex)
            {
                clsLogText objLog = new clsLogText();
                // Start failures are logged and not rethrown, so the monitor loop keeps going.
                objLog.LogError(ex.ToString());
            }


            return result;
        }

        /// <summary>
        /// Monitor function - running in a separate thread
        /// </summary>
        private void MonitorFun()
        {
            while (true)
            {
                try
                {
                    // The process list is taken before the cleanup batch runs, so the name check
                    // uses this snapshot.
                    Process[] all_processes = Process.GetProcesses();
                    _process_existed = false;
                    string dtm = string.Format("{0:HH:mm:ss}", System.DateTime.Now);
                    // Fixed-width "HH:mm:ss" strings compare in time order. At 07:59:03,
                    // "07:59:03" is at least "07:59:00" and at most "07:59:06", so the batch runs.
                    // If beginTime was never set, comparing a string with null returns a positive
                    // value, so the end test fails and the window never opens.
                    if ((dtm.CompareTo(m_strbegin) >= 0) && (dtm.CompareTo(m_strend) <= 0))
                    {
                        ProcessStartInfo process_start_info = new ProcessStartInfo();
                        process_start_info.FileName = "ClearTask.bat";
                        Process ps = new Process();
                        ps.StartInfo = process_start_info;
                        ps.Start();
                        // Together with the three-second sleep, this pushes the next check nine
                        // seconds later, past the seven-second window, so the batch runs once per
                        // window.
                        Thread.Sleep(6000);     //6秒
                        ps.Dispose();
                    }

                    foreach (Process process in all_processes)
                    {
                        // ProcessName has no ".exe", so the name must be set without an extension.
                        if (process.ProcessName == _monitor_name)
                        {
                            _process_existed = true;
                            break;
                        }
                    }
                    if (!_process_existed)
                    {
                        CreateProcess();
                    }
                    // The three-second pause is shorter than the seven-second window, so at least
                    // one pass falls inside it.
                    Thread.Sleep(3000);
                    // The stop flag is checked only after the sleep, so a stop takes effect up to
                    // one pass later.
                    if (_cmd_stop)
                    {
                        break;
                    }
                }
                catch (System.Exception ex)
                {

                    clsLogText objLog = new clsLogText();
                    // An exception is logged and the loop starts the next pass.
                    objLog.LogError(ex.ToString());
                }                
            }
        }
    }

    /// <summary>
    /// A worker used for executing command.
    /// </summary>
    class CommandWrapper
    {
        /// <summary>
        /// Shared by every Execute call; each call overwrites Arguments before starting.
        /// </summary>
        private ProcessStartInfo _process_start_info;
        private int _wait_time;       // in seconds

        public CommandWrapper()
        {
            _process_start_info = new ProcessStartInfo();
            _process_start_info.FileName = "cmd.exe";
            _process_start_info.CreateNoWindow = true;
            _process_start_info.WindowStyle = ProcessWindowStyle.Hidden;
            _process_start_info.RedirectStandardOutput = false;
            _wait_time = 20;
        }

        /// <summary>
        /// execute DOS command without waiting for it to finish.
        /// </summary>
        /// <param name="cmd"></param>
        public void Execute(string cmd)
        {
            // "/C" makes cmd.exe run the command and then exit.
            _process_start_info.Arguments = " /C " + cmd;
            Process p = new Process();
            p.StartInfo = _process_start_info;
            p.Start();
        }
    }
}
