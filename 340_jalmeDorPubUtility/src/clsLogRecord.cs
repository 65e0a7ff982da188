/*
 * Appends timestamped lines to plain-text log files, one file per level, and renames a file aside
 * once it grows past 2 MB. The constructor settles the folder. Each Info, Error or Warn call
 * stores its level's full file name in m_strFileName and then calls Write. Write runs Size to
 * rotate that file before opening it in append mode. The file name is instance state read by both
 * Write and Size, so it must be set before either runs.
 */
using System;
using System.IO;

namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 1.0版,没有使用任何第三方代码.最高单个文本大小为2m.格式固定.本类自动记忆文件名.
    /// 可在D:\code\下找到日志文本.
    /// </summary>
    public class clsLogRecord
    {
        /// <summary>
        /// Target path read by Write and Size. Info, Error and Warn overwrite it with path plus
        /// log.txt, logerror.txt or logwarn.txt before every write.
        /// </summary>
        public string m_strFileName = "";
        private FileStream fs;

        /// <summary>
        /// 写入文本的库
        /// </summary>
        private StreamWriter m_writer = null;

        /// <summary>
        /// Default log folder, kept when it already exists or can be created.
        /// </summary>
        private string path = @"D:\code";

        /// <summary>
        /// 在d盘造一个code的文件夹,如果失败,使用my document.
        /// </summary>
        public clsLogRecord()
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch
            {
                // Any exception from the existence check or the create lands here. Logs then go
                // straight into the user's Personal folder itself, with no code subfolder.
                path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
        }

        /// <summary>
        /// 写入文本的方法
        /// </summary>
        /// <param name="message"></param>
        public void Write(object message)
        {
            // Rotation must happen before the stream opens. Once an oversized file has been
            // renamed, FileMode.Append creates a fresh empty file under the same name.
            Size();
            fs = new FileStream(m_strFileName, FileMode.Append, FileAccess.Write, FileShare.Write);
            m_writer = new StreamWriter(fs);    
            // Each entry is one line: the local time as yyyy-MM-dd HH:mm:ss in square brackets, a
            // space, then the message converted to a string.
            m_writer.WriteLine("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] "
                + message);
            // Closing the writer also closes fs, so the file handle is released after every line
            // and nothing stays open between calls.
            m_writer.Close();
            m_writer.Dispose();
            m_writer = null;      

        }

        /// <summary>
        /// 异常的方法,把异常写入文本.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Write(object message,Exception exception)
        {
            Size();
            fs = new FileStream(m_strFileName, FileMode.Append, FileAccess.Write, FileShare.Write);
            m_writer = new StreamWriter(fs);
            // The exception's Message follows the message directly with no separator; its stack
            // trace and inner exceptions are not written.
            m_writer.WriteLine("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] "
               + message + exception.Message);
            m_writer.Close();
            m_writer.Dispose();
            m_writer = null;
           
        }

        /// <summary>
        /// 插入日志
        /// 一般的方法,把数据插入.
        /// </summary>
        /// <param name="message"></param>
        public void Info(object message)
        {
            m_strFileName = path + @"\log.txt";
            this.Write(message);
        }

        /// <summary>
        ///异常方法,把错误信息插入.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Info(object message, Exception exception)
        {
            m_strFileName = path + @"\log.txt";
            this.Write(message, exception);
        }

        /// <summary>
        /// 插入错误日志
        /// </summary>
        /// <param name="message"></param>
        public void Error(object message)
        {
            m_strFileName = path + @"\logerror.txt";
            this.Write(message);
        }

        /// <summary>
        /// 插入带异常的错误日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Error(object message, Exception exception)
        {
            m_strFileName = path + @"\logerror.txt";
            this.Write(message, exception);
        }

        /// <summary>
        /// 插入警告日志
        /// </summary>
        /// <param name="message"></param>
        public void Warn(object message)
        {
            m_strFileName = path + @"\logwarn.txt";
            this.Write(message);
        }

        /// <summary>
        /// 插入带异常的警告日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="exception"></param>
        public void Warn(object message, Exception exception)
        {
            m_strFileName = path + @"\logwarn.txt";
            this.Write(message, exception);
        }

        /// <summary>
        /// 判断文本的大小,如果超过2M,就改名为带数字的文本.
        /// </summary>
        private void Size()
        {
            // Only an existing file can need rotation; a missing one is left for Write to create.
            if (File.Exists(m_strFileName))
            {
                FileInfo fileInfo = new FileInfo(m_strFileName);
                // The threshold is 1024 * 1024 * 2 = 2,097,152 bytes and the test is strictly
                // greater, so a file of exactly that size is kept.
                if (fileInfo.Length > 1024 * 1024 * 2)
                {
                    int i = 1;
                    // Finds the lowest unused numeric suffix. For example, if log.txt.1 exists but
                    // log.txt.2 does not, i stops at 2 and the full file becomes log.txt.2.
                    while (File.Exists(m_strFileName + "." + i.ToString()))
                    {
                        i++;
                    }
                    File.Move(m_strFileName, m_strFileName + "." + i.ToString());
                }
            }
        }
    }
}
