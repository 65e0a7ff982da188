/*
 * Runs a background loop that takes file paths from a shared queue and passes each one to an
 * external conversion tool, which writes a worklist file with the same base name into WorklistDir.
 * ConvertTool, TaskFiles and WorklistDir must be set before Run starts the thread. Stop ends the
 * loop after the current pass or sleep.
 */
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace Mwldeamon_wcf.Gui
{
    class DumpConvertService : ThreadService
    {

        private string _convert_tool;

        public string ConvertTool
        {
            get { return _convert_tool; }
            set { _convert_tool = value; }
        }
        private Queue<string> _task_files;

        public Queue<string> TaskFiles
        {
            get { return _task_files; }
            set { _task_files = value; }
        }
        private string _worklist_dir;

        public string WorklistDir
        {
            get { return _worklist_dir; }
            set { _worklist_dir = value; }
        }

        public DumpConvertService()
        {

        }

        public override void ServiceFun()
        {
            // With no queue the thread returns at once, and IsRunning never turns true.
            if (_task_files == null) return;

            _is_running = true;

            while (!_cmd_stop)
            {
                if (_task_files.Count > 0)
                {
                    // The dequeue is locked on the queue instance itself, so producers on other
                    // threads must take the same lock when they enqueue.
                    Monitor.Enter(_task_files);
                    string task_file_name = _task_files.Dequeue();
                    Monitor.Exit(_task_files);
                    string dump_file_name = System.IO.Path.GetFileName(task_file_name);
                    // Drops the last four characters, the extension with its dot, so 'P001.dmp'
                    // becomes 'P001' and then 'P001.wl' inside WorklistDir.
                    string dcm_file_name = dump_file_name.Substring(0, dump_file_name.Length - 4);
                    string dcm_ex = ".wl";
                    dcm_file_name += dcm_ex;
                    dcm_file_name = System.IO.Path.Combine(_worklist_dir, dcm_file_name);
                    // The path has already been dequeued, so a file that no longer exists is
                    // dropped and not retried.
                    if (System.IO.File.Exists(task_file_name))
                    {
                        DumpFileToWorkItem(task_file_name, dcm_file_name);
                    }
                }
                else
                {
                    // While the queue is empty, the loop checks for new work and for Stop every
                    // three seconds.
                    Thread.Sleep(3000);
                }

            }

            _is_running = false;
        }

        public void DumpFileToWorkItem(string dump_file_name, string dcm_file_name)
        {
            StringBuilder param_builder = new StringBuilder();
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            // Builds the arguments -F +ti "input" "output", quoting both paths so that spaces in
            // them survive.
            param_builder.Append("-F +ti \"");
            param_builder.Append(dump_file_name);
            param_builder.Append("\" \"");
            param_builder.Append(dcm_file_name);
            param_builder.Append("\"");
            p.StartInfo.FileName = _convert_tool;
            p.StartInfo.Arguments = param_builder.ToString();
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            // Start does not wait for the tool to exit, so the loop moves on at once and several
            // conversions may run side by side.
            p.Start();

        }


    }
}
