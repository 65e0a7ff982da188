/*
 * Hosts the worklist service inside the main window. On load it checks for a MwlDeamon folder next
 * to the assembly, sets the monitor to keep wlmscpfs running, creates the DumpFile and Cyclare
 * folders, and points QueryFromDB at Cyclare for both dump and worklist files. Then it starts
 * monitoring. The designer's ten-second timer calls FetchData on the UI thread. Closing the form
 * stops the monitor thread and kills a running wlmscpfs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Diagnostics;

using jalmeDor;

namespace Mwldeamon_wcf.Gui.Viewer
{
    public partial class frmMwldeamon : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Mirrors the check box; QueryFromDB reads its own copy through AllowDisplayMessage.
        /// </summary>
        private bool _disp_msg;
        private DcmUtility.DcmProcessMonitor _mwl_monitor;
        private string _exe_path;
        private string _watch_path;
        private string _aet_path;

        private bool _is_monitoring;
        // Must use FIFO algorithm
        private Queue<string> _workitem_files;
        private QueryFromDB _workitem_form_db;
        private DumpConvertService _convert_service;
       
        public frmMwldeamon()
        {
            InitializeComponent();
            _mwl_monitor = new DcmUtility.DcmProcessMonitor();
            _is_monitoring = false;
            // The directory watcher stays off until BeginMonitor or the button turns it on.
            _dir_watcher.EnableRaisingEvents = _is_monitoring;
            _workitem_files = new Queue<string>();
            _disp_msg = false;
            // One instance serves both the timer and the fetch handler, so SC and the paths
            // persist between passes.
            _workitem_form_db = new QueryFromDB();
        }

        /// <summary>
        /// 执行CMD命令
        /// </summary>
        /// <param name="command">命名内容</param>
        /// <returns>执行返回值</returns>
        private string RunCmd(string command)
        {
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            proc.StartInfo.FileName = "cmd.exe";
            proc.StartInfo.Arguments = "/c " + command;

            // Output redirection requires UseShellExecute to be false.
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.RedirectStandardInput = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.RedirectStandardError = true;
            proc.StartInfo.CreateNoWindow = true;

            proc.Start();
            // ReadToEnd blocks until the command closes its output.
            return proc.StandardOutput.ReadToEnd();
        }
        private void frmMwldeamon_Load(object sender, EventArgs e)
        {
            try
            {
                // _mwl_msg_listbox is set here as it may be used by DB Query thread
                // and other places. Therefore initialize it before start it.
                _workitem_form_db.DispMsgControl = _lstbx_messages;
                // Here _exe_path is the absolute folder of the assembly, used only for the
                // existence check and cd.
                _exe_path = System.IO.Path.GetDirectoryName(
                    System.Reflection.Assembly.GetExecutingAssembly().Location);

                if (System.IO.Directory.Exists(_exe_path + "\\MwlDeamon"))
                {
                    RunCmd("cd \"" + _exe_path + "\"");
                    // From here _exe_path is relative, so every following path resolves against
                    // the process's current directory.
                    _exe_path = @"MwlDeamon\";
                    _mwl_monitor.ProcessFileName = _exe_path + @"wlmscpfs.exe";
                    _mwl_monitor.ProcessMonitorName = "wlmscpfs";
                    _mwl_monitor.ProcessArguments = "-dfr -dfp " + @_exe_path + @" 5104";


                    _watch_path = _exe_path + "DumpFile";
                    // File.Exists returns false for a directory, so CreateDirectory runs on every
                    // load; it leaves an existing folder in place.
                    if (!System.IO.File.Exists(_watch_path))
                    {
                        System.IO.Directory.CreateDirectory(_watch_path);
                    }
                    // Cyclare becomes the watched folder, the dump folder and the worklist folder
                    // all at once.
                    _watch_path = _exe_path + "Cyclare";
                    if (!System.IO.File.Exists(_watch_path))
                    {
                        System.IO.Directory.CreateDirectory(_watch_path);
                    }
                    _dir_watcher.Path = _watch_path;
                    // set dump file path to data query instance.
                    _workitem_form_db.DumpDir = _watch_path;
                    // Assigns the same field that ConvertToolFileName exposes.
                    _workitem_form_db.ConvertToolName = _exe_path + "dump2dcm.exe";
                    _workitem_form_db.WorklistDir = _exe_path + "Cyclare";
                    
                    _mwl_monitor.beginTime = _exe_path + "7:59:59";
                    // 设置NotifyIcon图标.  
                    ntfWorklist.Icon = this.Icon;
                    // 程序一执行就开始监听。
                    BeginMonitor();
                }
                else
                {
                    // Without the folder nothing is set up, but the timer still calls FetchData
                    // with empty paths.
                    MessageBox.Show("请更新MwlDeamon文件夹！");
                }
          
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
           
        }
        

        private void BeginMonitor()
        {
            // Keeps the flag, the watcher, the button text and the monitor thread in step, just as
            // btnMonitor_Click does.
            _is_monitoring = true;
            _dir_watcher.EnableRaisingEvents = _is_monitoring;
            btnMonitor.Text = "停止监听";
            _mwl_monitor.BeginMonitor();
        }

        private void frmMwldeamon_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is checked after the thread's next sleep, so the loop could still restart
            // wlmscpfs before it ends.
            _mwl_monitor.StopMonitor();
            // 杀死WLMSCPFS进程
            Process[] localByName = Process.GetProcessesByName("wlmscpfs");
            // Only the first match is killed; with no match nothing happens.
            if (localByName.Length != 0) localByName[0].Kill();
        }
        private void chbxDispMessage_Click(object sender, EventArgs e)
        {
            _disp_msg = chbxDispMessage.Checked;
            _workitem_form_db.AllowDisplayMessage = chbxDispMessage.Checked;
        }
        #region Event Handlers
        private void btnMonitor_Click(object sender, EventArgs e)
        {
            // Each click flips the state, and the watcher, button text and monitor follow it.
            _is_monitoring = !_is_monitoring;
            _dir_watcher.EnableRaisingEvents = _is_monitoring;
            if (_is_monitoring)
            {
                btnMonitor.Text = "停止监听";
                _mwl_monitor.BeginMonitor();
            }
            else
            {
                btnMonitor.Text = "开始监听";
                _mwl_monitor.StopMonitor();
            }
        }

        private void btnClearMsg_Click(object sender, EventArgs e)
        {
            _lstbx_messages.Items.Clear();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void _dir_watcher_Created(object sender, System.IO.FileSystemEventArgs e)
        {
        }

        /// <summary>
        /// The Windows Forms timer runs on the UI thread, so a slow fetch holds up the window.
        /// </summary>
        private void tmQueryData_Tick(object sender, EventArgs e)
        {
            _workitem_form_db.FetchData();
        }

        private void btnFetchData_Click(object sender, EventArgs e)
        {
            _workitem_form_db.FetchData();
        }
        /// <summary>
        /// Passes the value straight to the monitor. It must be at least six characters, such as
        /// "07:59:59", which opens the cleanup window from 07:59:00 to 07:59:06.
        /// </summary>
        public string setRunTime
        {
            set
            {
                _mwl_monitor.beginTime = value;
            }
            get
            {
                return _mwl_monitor.beginTime;
            }
        }
        #endregion
    }
}
