/*
 * Keeps an external program running. A low-priority thread scans the process list every 3 s for a
 * process whose name equals ProcessMonitorName and, if none is found, starts ProcessFileName with
 * ProcessArguments. Set the three properties before BeginMonitor; StopMonitor only raises a flag
 * that the loop reads after its sleep.
 */
namespace DcmUtility
{
    internal class DcmProcessMonitor
    {
        System.Diagnostics.ProcessStartInfo _process_start_info;
        private bool _cmd_stop;
        private bool _process_existed;
        private string _monitor_name;
        private System.Threading.Thread _monitor_thread;
        public DcmProcessMonitor()
        {
            _process_existed = false;
            _cmd_stop = false;
            _monitor_name = "";
            _process_start_info = new System.Diagnostics.ProcessStartInfo();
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
        /// <summary>
        /// Compared with Process.ProcessName, which has no file extension, so this must be the bare
        /// name, for example the executable name without ".exe".
        /// </summary>
        public string ProcessMonitorName
        {
            get { return _monitor_name; }
            set { _monitor_name = value; }
        }
        /// <summary>
        /// Always returns true. Each call starts another thread and overwrites _monitor_thread. The
        /// thread is foreground, so it keeps the application alive until StopMonitor ends it.
        /// </summary>
        public bool BeginMonitor()
        {
            bool is_success = true;
            System.Threading.ThreadStart fun = new System.Threading.ThreadStart(MonitorFun);
            _monitor_thread = new System.Threading.Thread(fun);
            _monitor_thread.Priority = System.Threading.ThreadPriority.Lowest;
            _monitor_thread.Start();
            return is_success;
        }
        public void StopMonitor()
        {
            _cmd_stop = true;
        }
        private bool CreateProcess()
        {
            bool isCreated = false;
            // With a missing file or an empty monitor name, nothing is started and false is
            // returned; the loop simply tries again on its next pass.
            if (System.IO.File.Exists(_process_start_info.FileName) && _monitor_name.Length > 0)
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = _process_start_info.FileName;
                process.StartInfo.Arguments = _process_start_info.Arguments;
                process.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                process.Start();
                isCreated = true;
                // _process_existed is recomputed from the process list at the start of every pass,
                // so this value only lasts until then.
                _process_existed = true;
            }
            return isCreated;
        }
        private void MonitorFun()
        {
            while (true)
            {
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
                _process_existed = false;
                foreach (System.Diagnostics.Process p in processes)
                {
                    // The name match is exact and case-sensitive.
                    if (p.ProcessName == _monitor_name)
                    {
                        _process_existed = true;
                        break;
                    }
                }
                if (!_process_existed)
                    CreateProcess();
                System.Threading.Thread.Sleep(3000);
                // The stop flag is checked only after the scan and the sleep. A pass that began
                // before StopMonitor can still launch the program, and stopping takes up to about
                // 3 s.
                if (_cmd_stop)
                    return;
            }
        }
    }
}
