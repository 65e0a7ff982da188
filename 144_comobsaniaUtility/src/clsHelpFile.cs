/*
 * Opens a file under the application's startup directory with the program the system associates
 * with it. A missing file or any failure is reported in a message box instead of being thrown.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace com.obsania.Utility
{
    /// <summary>
    /// 提供帮助文件的相关操作
    /// </summary>
    public class clsHelpFile
    {
        /// <summary>
        /// 调用本机默认程序打开相对于程序执行目录的相对路径文件
        /// </summary>
        /// <param name="p_strPath">相对于程序执行目录的相对路径</param>
        public void m_mthShowHelp(string p_strPath)
        {
            try
            { 
                //根据根路径计算相对路径
                string thePath=Application.StartupPath+"/"+p_strPath;
                // p_strPath is joined to the startup directory after a "/", so it must be
                // relative, for example "help/index.chm". A file that is not there only produces a
                // message.
                if (File.Exists(thePath))
                {
                    Process.Start(thePath);
                }
                else
                {
                    MessageBox.Show("找不到以下路径指向的帮助文件!"+Environment.NewLine+thePath,
                        "jalmeDor",MessageBoxButtons.OK,MessageBoxIcon.Stop );
                }
            }
            catch
            {
                MessageBox.Show("打开帮助文件时出现异常!", 
                        "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Stop );
            }
        
        }
    }
}
