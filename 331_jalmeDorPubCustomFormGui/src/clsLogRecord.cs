/*
 * Appends lines to tempLog.txt in the application's startup folder; the file is opened once per
 * instance in append mode, and each Write flushes immediately.
 */
using System.IO;
using System.Windows.Forms;

namespace jalmeDor.Pub.CustomForm.Gui
{
    /// <summary>
    /// 写入程序目录下临时日志文件的工具
    /// </summary>
    public class clsLogRecord
    {
        private FileStream fs;
        public string m_strFileName = "";
        private StreamWriter m_writer = null;

        public clsLogRecord()
        {
            m_strFileName = Application.StartupPath + "\\tempLog.txt";
            // FileShare.Write lets other writers open the same file while this stream is open.
            fs = new FileStream(m_strFileName, FileMode.Append, FileAccess.Write, FileShare.Write);
            m_writer = new StreamWriter(fs);
        }

        public void Write(string strLogInfo)
        {
            m_writer.WriteLine(strLogInfo);
            m_writer.Flush();
        }

        public void Close()
        {
        }
    }
}
