/*
 * Appends timestamped text to one of two log files in the folder given by
 * ConfigManager.ConfigPath, and silently swallows any exception, so a failed write never reaches
 * the caller. Each call opens its file for exclusive writing, writes one entry and closes the file
 * again. The error log puts a blank separator line, then the bracketed time, then the message on
 * its own line; the SYLED log puts time and message on a single line.
 */
using System;
using System.Linq;
using System.IO;

namespace jalmeDor.Opd.Call.Led_3y_New
{
    public class LogError
    {
        public LogError()
        {
        }

        public static void m_mthWriteLogError(string p_strLogError)
        {
            try
            {
                string strFileName = ConfigManager.ConfigPath + @"\logerror.txt";
                FileStream fs = null;
                if (!File.Exists(strFileName))
                {
                    fs = new FileStream(strFileName, FileMode.Create, FileAccess.Write, FileShare.None);
                }
                else
                {
                    // FileShare.None means a concurrent caller's open throws, and that entry is
                    // dropped by the catch.
                    fs = new FileStream(strFileName, FileMode.Append, FileAccess.Write, FileShare.None);
                }
                StreamWriter m_streamWriter = new StreamWriter(fs);
                m_streamWriter.WriteLine("");
                // DateTime.Now.ToString() uses the current culture, so the timestamp layout
                // depends on machine locale.
                m_streamWriter.WriteLine(@"【" + DateTime.Now.ToString() + @"】");
                m_streamWriter.WriteLine(p_strLogError);
                // Closing the writer also closes fs and releases the exclusive lock for the next
                // call.
                m_streamWriter.Close();
                m_streamWriter = null;
            }
            catch { }
        }

        public static void m_mthWriteLog_SYLED(string p_strLog)
        {
            try
            {
                string strFileName = ConfigManager.ConfigPath + @"\SYLEDlog.txt";
                FileStream fs = null;
                if (!File.Exists(strFileName))
                {
                    fs = new FileStream(strFileName, FileMode.Create, FileAccess.Write, FileShare.None);
                }
                else
                {
                    fs = new FileStream(strFileName, FileMode.Append, FileAccess.Write, FileShare.None);
                }
                StreamWriter m_streamWriter = new StreamWriter(fs);
                m_streamWriter.WriteLine(@"【" + DateTime.Now.ToString() + @"】" + p_strLog);
                m_streamWriter.Close();
                m_streamWriter = null;
            }
            catch { }
        }
    }
}
