/*
 * Decides whether the client needs updating and, if so, shows the update dialog. blnUpdateSystem
 * reads the local version from UpdateFiles.xml and asks the update service for its version. It
 * returns early when the two match or the service is unreachable. Otherwise it takes the update
 * server address from LoginFile.xml or the exe config, stores it in DataManager.BaseAddress and
 * opens frmAutoUpdate modally. The other methods collect and kill named processes and write a
 * size-capped error log.
 */
#region 使用到的命名空间
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Xml;
using System.Configuration;
using System.Security.Cryptography;
using System.Reflection;
using jalmeDor.Base.ObjectGenerator;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Linq;
#endregion

namespace jalmeDor.Base.AutoUpdate.Gui
{
    /// <summary>
	/// 自动更新客户端
	/// </summary>
    public class clsUpdateSystem_Client
    {
        /// <summary>
        /// Created fresh by each blnUpdateSystem call, so m_GetSpecFileName must not run before
        /// that call.
        /// </summary>
        private List<string> lsFilter;
        private frmAutoUpdate objFrmAutoUpdate = new frmAutoUpdate();
        /// <summary>
        /// Directory of this assembly, where UpdateFiles.xml is looked for.
        /// </summary>
        private string strClient_File_Directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public clsUpdateSystem_Client()
        {
        }

        /// <summary>
        /// 使用[主文件包]自动更新指定目录下的文件
        /// </summary>
        /// <returns>如果全部成功返回true，否则返回false</returns>
        public bool blnUpdateSystem()
        {
            lsFilter = new List<string>();
            string strUpdateFilesPath = strClient_File_Directory + "\\UpdateFiles.xml";

            string localVersion = null;
            string targetVersion = null;
            Inf_clsUpdateSystem_Svr objService = null;

            try
            {
                if (File.Exists(strUpdateFilesPath))
                {
                    XmlDocument objXmlDocument_File_List = new XmlDocument();
                    // A null resolver stops the loader from fetching external DTDs or entities
                    // that the file references.
                    objXmlDocument_File_List.XmlResolver = null;
                    objXmlDocument_File_List.Load(strUpdateFilesPath);
                    XmlElement objEle_File_List_New = objXmlDocument_File_List["Main"]["Update_Files"];
                    objXmlDocument_File_List = null;
                    if (objEle_File_List_New != null)
                    {
                        // An Update_Files element without a Version attribute throws here; the
                        // outer catch logs the exception and rethrows it.
                        localVersion = objEle_File_List_New.Attributes["Version"].Value.Trim();
                    }
                    else
                    {
                        localVersion = "0";
                    }
                    objEle_File_List_New = null;
                }
                else
                {
                    localVersion = "0";
                }

                try
                {
                    // A failed proxy creation is only logged, which leaves objService null, so the
                    // else branch below returns false.
                    objService = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsUpdateSystem_Svr>();
                }
                catch (Exception ex)
                {
                    LogError(ex.Message);
                }

                // 检查服务端版本
                if (objService != null)
                {
                    // The service version is compared with the local one as an exact string, so
                    // "1.0" and "1.0.0" count as different and lead on to the update.
                    targetVersion = objService.strCheckVersion();

                    // 获取服务端文件版本和客户端文件版本比较
                    if (targetVersion == localVersion)
                    {
                        return true;
                    }
                }                                           
                else
                {
                    string strErrInfo = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss")
                                 + "|无法连接自动更新中间件";
                    LogError(strErrInfo);
                    return false;
                }

                XmlDocument objXmlDocumentLogin = new XmlDocument();
                objXmlDocumentLogin.XmlResolver = null;
                // The path is relative, so it is resolved against the current working directory,
                // not the assembly directory.
                objXmlDocumentLogin.Load("LoginFile.xml");

                XmlElement root = objXmlDocumentLogin.DocumentElement;
                XmlNodeList nodeList = root.GetElementsByTagName("UpdateAddress");
                // With no UpdateAddress element, Item(0) is null and this line throws into the
                // outer catch.
                string addressString = nodeList.Item(0).InnerText;

                if (string.IsNullOrEmpty(addressString))
                {
                    // An empty address skips the update and reports success.
                    return true;
                }

                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                // A BaseAddress app setting in the exe config overrides the address from
                // LoginFile.xml.
                if (config.AppSettings.Settings.AllKeys.Contains("BaseAddress"))
                {
                    DataManager.BaseAddress = config.AppSettings.Settings["BaseAddress"].Value;
                    addressString = DataManager.BaseAddress;
                }

                // Setting the address also discards DataManager's cached channel, so later Channel
                // reads use this address.
                DataManager.BaseAddress = addressString;

                objFrmAutoUpdate.lblUpdateFiles.Text = "正在连接更新服务器，请稍候！";
                objFrmAutoUpdate.visionNum = targetVersion;

                // The dialog is closed and disposed only when it returns OK; any other result
                // leaves the field set and still reaches return true.
                if (objFrmAutoUpdate.ShowDialog() == DialogResult.OK)
                {                    
                    objFrmAutoUpdate.Close();
                    objFrmAutoUpdate.Dispose();
                    objFrmAutoUpdate = null;
                }
            }
            catch (Exception ex)
            {
                string strErrInfo = DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss")
                                   + "|" + ex.ToString();
                LogError(strErrInfo);
                // A bare throw keeps the original stack trace for the caller after logging.
                throw;
            }
            finally
            {
                objService = null;
            }

            return true;
        }
        /// <summary>
        /// 获取更新文件名称
        /// </summary>
        /// <param name="strFilePath"></param>
        public void m_GetSpecFileName(string strFilePath)
        {
            // Both substrings must occur after position 0, and matching is case-sensitive:
            // "C:\app\main.exe" adds "main", while a bare "main.exe" adds nothing because "main"
            // sits at index 0.
            if (strFilePath.IndexOf("main") > 0 && strFilePath.IndexOf("exe") > 0)
            {   
                string strProcessName = Path.GetFileNameWithoutExtension(strFilePath);
                lsFilter.Add(strProcessName);
            }
        }
        /// <summary>
        /// 杀死指定名称的进程
        /// </summary>
        /// <param name="lsProcessNames"></param>
        public bool blnKillProcess(List<string> lsProcessNames)
        {
            bool result = true;

            try
            {
                foreach (string _strProcessName in lsProcessNames)
                {
                    // GetProcessesByName expects the name without its extension, which is the form
                    // m_GetSpecFileName stores.
                    Process[] prcs = Process.GetProcessesByName(_strProcessName);

                    foreach (Process _prc in prcs)
                    {
                        // Each kill is followed by a one-second pause; the first exception stops
                        // all remaining kills, shows a message box and makes the method return
                        // false.
                        _prc.Kill();
                        Thread.Sleep(1000);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                result = false;
            }

            return result;
        }
        /// <summary>
        /// 获得文件HASH值。
        /// </summary>
        /// <param name="strSource_File_Path">待获取HASH值文件的全路径</param>
        /// <returns></returns>
        private string strGetHashValue(string strSource_File_Path)
        {
            // Same computation as HashHelper.strGetHashValue: decimal MD5 byte digits, or null for
            // a missing file.
            string strHashValue = null;
            Byte[] Content = null;

            if (File.Exists(strSource_File_Path))
            {
                FileStream objFileStream = new FileStream(strSource_File_Path, FileMode.Open, FileAccess.Read);
                int FileSize = int.Parse(objFileStream.Length.ToString());
                Content = new byte[FileSize];
                int bytesRead = objFileStream.Read(Content, 0, FileSize); //读取文件内容到Content
                objFileStream.Close();
                objFileStream.Dispose();
                objFileStream = null;
                Byte[] MD5Bytes = (new MD5CryptoServiceProvider()).ComputeHash(Content);
                StringBuilder sbTmp = new StringBuilder(MD5Bytes.Length * 3);
                for (int i = 0; i < MD5Bytes.Length; i++)
                {
                    sbTmp.Append(MD5Bytes[i]);
                }
                MD5Bytes = null;
                strHashValue = sbTmp.ToString().Trim();
                sbTmp = null;
            }

            Content = null;
            return strHashValue;
        }
        /// <summary>
        /// 记录错误日志
        /// </summary>
        /// <param name="strError"></param>
        private void LogError(string strError)
        {
            StreamWriter objSw = null;
            // The log lives in a code subfolder of the startup directory, and that folder is
            // created on the first write if it is missing.
            string strPath = Application.StartupPath + "\\code\\logerror.txt";

            try
            {
                FileInfo objFileInfo = new FileInfo(strPath);

                if (objFileInfo.Exists)
                {
                    // Below 2,000,000 bytes new entries are appended; at or above that size
                    // CreateText truncates the file, so the log restarts empty.
                    if (objFileInfo.Length < 2000000)
                    {
                        objSw = objFileInfo.AppendText();
                    }
                    else
                    {
                        objSw = objFileInfo.CreateText();
                    }
                }
                else
                {
                    // 日志目录不存时，自动建立
                    if (!Directory.Exists(objFileInfo.DirectoryName))
                        Directory.CreateDirectory(objFileInfo.DirectoryName);

                    objSw = objFileInfo.CreateText();
                }

                objSw.WriteLine(strError);
                objSw.WriteLine();

                objFileInfo = null;
            }
            catch (IOException)
            {
            }
            finally
            {
                // Only IOException is swallowed; other exceptions, such as
                // UnauthorizedAccessException, propagate after the writer is closed here.
                if (objSw != null)
                {
                    objSw.Close();
                    objSw.Dispose();
                    objSw = null;
                }
            }

        }
    }

}
