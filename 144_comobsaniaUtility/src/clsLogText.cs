/*
 * Writes timestamped text entries to log files and records exception details in a fixed error log.
 * A static level shared by all instances gates the calls: the short Log2File overloads write only
 * at level 1, and the error methods write at level 1 or 2. Every path ends in the four-argument
 * Log2File, which chooses between appending and truncating and does not check the level, so errors
 * are still recorded at level 2. Error files live under the folder from m_strGetFilePath, and an
 * IOException raised while writing is itself recorded there in logfile.txt.
 */
using System;
using System.IO;
namespace com.obsania.Utility
{
	/// <summary>
	/// Log Text
	/// </summary>
    public class clsLogText : MarshalByRefObject
	{
		#region "ATTRIBUTE"
        /// <summary>
        /// Because the field is static, setting it through the property affects every instance in
        /// the application domain; the default of 1 logs everything.
        /// </summary>
        private static int m_intLogFileSetting=1;
		#endregion
		#region "PROPERTY"
		/// <summary>
		/// log file error message setting,(0:not log;1:all log;2:only log error)
		/// </summary>
        public static int m_IntLogFileSetting
        {
            get {
                return m_intLogFileSetting; 
            }
            set {
                m_intLogFileSetting = value;
            }
        }

      	#endregion
		#region "METHOD"
		/// <summary>
		/// Record message to a specified file
		/// </summary>
        /// <param name="strFileName">absolute path of the file</param>
        /// <param name="blnAllWaysNew">persistently added to the end of a specified file or create a new file</param>
        /// <param name="strText">message</param>
        /// <param name="strTime">log time</param>
        /// <returns>True if all process run successfully; 
        ///   false,failed.
        /// </returns>
        public bool Log2File(string strFileName,bool blnAllWaysNew,string strText,string strTime)
        {
            StreamWriter objSw=null;

            try{
                FileInfo objFileInfo = new FileInfo(strFileName);
                // A file of 2,000,000 bytes or more is recreated empty before the write, which
                // limits growth without rotation; blnAllWaysNew truncates the file at any size.
                if (objFileInfo.Exists)
                {
                    // Check for uncontrolled log file's size
                    if (objFileInfo.Length >= 2000000)
                        objSw = objFileInfo.CreateText();
                    else if (blnAllWaysNew)
                        objSw = objFileInfo.CreateText();
                    else
                        objSw = objFileInfo.AppendText();
                }
                else
                {
                    if (!System.IO.Directory.Exists(objFileInfo.DirectoryName))
                        System.IO.Directory.CreateDirectory(objFileInfo.DirectoryName);
                    objSw = objFileInfo.CreateText();
                }
                // Each entry is one line of the form "[time] text" followed by a blank line.
                objSw.WriteLine("["+ strTime + "] " + strText);
                objSw.WriteLine();
                objFileInfo = null;
        
            }catch( System.IO.IOException e ){
        	
                // Only IOException reaches this handler; other exceptions, such as an invalid
                // path, propagate to the caller after finally has closed the writer.
                logthis(e);
                 return false;
                }finally{
                    if (objSw != null)
                    {
                        objSw.Close();
                        objSw.Dispose();
                        objSw = null;
                    }
                }
            return true;
        }

        /// <summary>
        /// Record message to a specified file
        /// </summary>
        /// <param name="strFileName">absolute path of the file</param>
        /// <param name="strText">message</param>
        /// <param name="strTime">log time</param>
        /// <returns>
        ///   True if all process run successfully; 
        ///   false,failed or the setting of message log file configuration is nolog(0).
        /// </returns>
        public bool Log2File(string strFileName, string strText, string strTime)
        {
            // This overload writes only at level 1. At 0 or 2 it returns false, the same value a
            // failed write gives.
            if (m_intLogFileSetting != 1)
                return false;

            return Log2File(strFileName,false,strText,strTime);
        }
        /// <summary>
        /// Record message to a specified file
        /// </summary>
        /// <param name="strFileName">absolute path of the file</param>
        /// <param name="blnAllWaysNew">persistently added to the end of a specified file or create a new file</param>
        /// <param name="strText">message</param>
        /// <returns>
        ///   True if all process run successfully; 
        ///   false,failed or the setting of message log file configuration is nolog(0).
        /// </returns>
        public bool Log2File(string strFileName, bool blnAllWaysNew,string strText)
        {
            if (m_intLogFileSetting != 1)
                return false;

            // The timestamp is DateTime.Now in the current culture's default format.
            return Log2File(strFileName,blnAllWaysNew,strText,System.DateTime.Now.ToString());
        }
        /// <summary>
        /// Record message to a specified file
        /// </summary>
        /// <param name="strFileName">absolute path of the file</param>
        /// <param name="strText">message</param>
        /// <returns>True if all process run successfully; 
        ///   false,failed or the setting of message log file configuration is nolog(0).
        /// </returns>
        public bool Log2File(string strFileName,string strText)
        {
            if (m_intLogFileSetting != 1)
                return false;

            return Log2File(strFileName,false,strText,System.DateTime.Now.ToString());
        }
        /// <summary>
        /// 把错误写入到日志目录下的logerror.txt文件中，然后重新抛出异常
        /// </summary>
        /// <param name="objEx">异常</param>
        public bool LogError(Exception objEx)
        {
            // This method never returns normally: after optional logging it throws the same
            // exception, at every level including 0. The text lists the message, stack trace and
            // source of the exception, then the same three items for each inner exception,
            // outermost first.
            bool blnOK = false;
            if (m_intLogFileSetting == 2 || m_intLogFileSetting == 1)
            {
                string strError;
                //获取当前错误信息
                strError = objEx.Message + System.Environment.NewLine +
                           objEx.StackTrace + System.Environment.NewLine +
                           objEx.Source + System.Environment.NewLine;
                //迭代找到最底层错误信息
                Exception chail = objEx.InnerException;
                while(chail!=null)
                {
                    strError = strError + chail.Message + System.Environment.NewLine + 
						chail.StackTrace + System.Environment.NewLine + 
						chail.Source + System.Environment.NewLine;
                    chail = chail.InnerException;
                }
                //调用clsLogText写入错误日志
                blnOK = Log2File(m_strGetFilePath + "\\logerror.txt", false, System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "|" + strError, System.DateTime.Now.ToString());
            }
            throw objEx;
        }

        /// <summary>
        /// Logs exactly as LogError(Exception) does, but throwing is optional; without it the
        /// result reports whether the write succeeded, and is false at level 0.
        /// </summary>
        public bool LogDetailError(Exception objEx, bool p_blnIsThrowException)
        {
            bool blnOK = false;
            if (m_intLogFileSetting == 2 || m_intLogFileSetting == 1)
            {
                string strError;
                //获取当前错误信息
                strError = objEx.Message + System.Environment.NewLine +
                            objEx.StackTrace + System.Environment.NewLine +
                            objEx.Source + System.Environment.NewLine;
                //迭代找到最底层错误信息
                Exception chail = objEx.InnerException;
                while (chail != null)
                {
                    strError = strError + chail.Message + System.Environment.NewLine +
                        chail.StackTrace + System.Environment.NewLine +
                        chail.Source + System.Environment.NewLine;
                    chail = chail.InnerException;
                }
                //调用clsLogText写入错误日志
                blnOK = Log2File(m_strGetFilePath + "\\logerror.txt", false, System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "|" + strError, System.DateTime.Now.ToString());
            }

            if (p_blnIsThrowException)
                throw objEx;

            return blnOK;
        }

        /// <summary>
        /// Logs at level 1 or 2 to logerror.txt. Each entry carries both the bracketed
        /// default-format time and a yyyy-MM-dd hh:mm:ss prefix before the message.
        /// </summary>
        public bool LogError(string p_strMessage)
        {
            bool blnOK = false;
            if (m_intLogFileSetting == 2 || m_intLogFileSetting == 1)
            {

                //调用clsLogText写入错误日志
                blnOK = Log2File(m_strGetFilePath + "\\logerror.txt", false, System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") + "|" + p_strMessage, System.DateTime.Now.ToString());
            }
            return blnOK;
        }
        
        /// <summary>
        /// Creates the log folder if needed and overwrites logfile.txt with the latest IOException
        /// message, so only the most recent failure is kept; an exception thrown here is not
        /// caught.
        /// </summary>
        private void logthis(IOException e)
        {
            //Check directory exists ?
            if (!System.IO.Directory.Exists(m_strGetFilePath))
                System.IO.Directory.CreateDirectory(m_strGetFilePath);
            
            StreamWriter sw = File.CreateText(m_strGetFilePath + "\\logfile.txt");
            sw.WriteLine(e.Message);
            sw.Close();
            sw.Dispose();
            sw = null;
        }

        /// <summary>
        /// This is recomputed on every access: D:\code when a D: drive root exists, otherwise a
        /// code folder inside the user's Personal folder.
        /// </summary>
        public string m_strGetFilePath
        {
            get
            {
                if (System.IO.Directory.Exists("D:\\"))
                {
                    return "D:\\code";
                }
                else
                {
                    return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\code";
                }
            }
        }

		#endregion
    }
}
