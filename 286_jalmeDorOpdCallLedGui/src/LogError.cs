/*
 * Appends timestamped text to one of two log files under ConfigManager.ConfigPath: one for errors
 * and one for call records. Both methods open the file for exclusive writing and write through a
 * StreamWriter. They discard any exception, so a logging failure never reaches the caller.
 */
using System;
using System.IO;

namespace jalmeDor.Opd.Call.Led.Gui
{
    /// <summary>
    /// 寫錯誤日至功能類
    /// </summary>
    public class LogError
    {
        /// <summary>
        /// 寫錯誤日誌
        /// </summary>
        /// <param name="p_strLogError">錯誤日誌內容</param>
        public static void m_mthWriteLogError(string p_strLogError)
        {
            try
            {
                string strErrorFile = ConfigManager.ConfigPath + "\\logerror.txt";

                FileStream fs = null;

                // A missing file is created, and an existing one is opened at its end so earlier
                // entries stay. With FileShare.None, opening throws if another writer holds the
                // file, and the empty catch drops the entry.
                if (!File.Exists(strErrorFile))
                {
                    fs = new FileStream(strErrorFile, FileMode.Create,FileAccess.Write,FileShare.None);
                }
                else
                {
                    fs = new FileStream(strErrorFile, FileMode.Append, FileAccess.Write, FileShare.None);
                }

                StreamWriter sw = new StreamWriter(fs);

                sw.WriteLine("");
                sw.WriteLine("【" + DateTime.Now.ToString() + "】"); 
                sw.WriteLine(p_strLogError);
                // Closing the writer flushes buffered text and closes the FileStream beneath it,
                // which releases the exclusive lock for the next call.
                sw.Close();
                sw = null;
            }
            catch
            {
            }
        }
        /// <summary>
        /// 寫呼叫日誌
        /// </summary>
        /// <param name="p_strLog">日誌內容</param>
        public static void m_mthWriteLog_SYLED(string p_strLog)
        {
            try
            {
                string strLogFile = ConfigManager.ConfigPath + "\\SYLEDlog.txt";

                FileStream fs = null;

                if (!File.Exists(strLogFile))
                {
                    fs = new FileStream(strLogFile, FileMode.Create, FileAccess.Write, FileShare.None);
                }
                else
                {
                    fs = new FileStream(strLogFile, FileMode.Append, FileAccess.Write, FileShare.None);
                }

                StreamWriter sw = new StreamWriter(fs);

                // Unlike error entries, which use three lines, the time and the text share one
                // line here, with no blank line before it.
                sw.WriteLine("【" + DateTime.Now.ToString() + "】" + p_strLog);
                sw.Close();
                sw = null;
            }
            catch
            {
            }
        }

    }
}
