using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace jalmeDor.Pe.Device.Gui
{
    /// <summary>
    /// FTP 操作助手: 仪器采集任务 (MonitoringTask) 从仪器的 FTP 目录列出、下载、改名和删除结果文件,
    /// ctlTaskInfo / clsController_PeInstrumentConsole 用 CheckFtp 测试连通性。
    /// 路径均相对 ftpURI (如 "ftp://192.168.0.9:21/")。
    /// </summary>
    public class FTPHelper
    {
        /// <summary>
        /// 服务器地址 (IP:端口)
        /// </summary>
        public string FtpServerIP = string.Empty;
        /// <summary>
        /// 登录用户
        /// </summary>
        public string FtpUserID = string.Empty;
        /// <summary>
        /// 登录密码
        /// </summary>
        public string FtpPassword = string.Empty;
        /// <summary>
        /// 根地址, "ftp://" + FtpServerIP + "/"
        /// </summary>
        public string ftpURI = string.Empty;

        /// <summary>
        /// 测试 FTP 连通性: 以给定用户登录并列出根目录, 成功返回 true; 失败返回 false, p_strErr 为原因
        /// </summary>
        public static bool CheckFtp(string p_strIP, string p_strUser, string p_strPassword, out string p_strErr, int p_intPort, int p_intTimeOut)
        {
            p_strErr = string.Empty;
            try
            {
                FtpWebRequest objRequest = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + p_strIP + ":" + p_intPort + "/"));
                objRequest.Credentials = new NetworkCredential(p_strUser, p_strPassword);
                objRequest.Method = WebRequestMethods.Ftp.ListDirectory;
                objRequest.Timeout = p_intTimeOut;
                objRequest.ReadWriteTimeout = p_intTimeOut;
                objRequest.KeepAlive = false;
                using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
                {
                }
                return true;
            }
            catch (Exception ex)
            {
                p_strErr = ex.Message;
                return false;
            }
        }

        private FtpWebRequest m_objCreateRequest(string p_strRelativePath, string p_strMethod)
        {
            FtpWebRequest objRequest = (FtpWebRequest)WebRequest.Create(new Uri(ftpURI + (p_strRelativePath ?? string.Empty).TrimStart('/')));
            objRequest.Credentials = new NetworkCredential(FtpUserID, FtpPassword);
            objRequest.Method = p_strMethod;
            objRequest.UseBinary = true;
            objRequest.KeepAlive = false;
            return objRequest;
        }

        /// <summary>
        /// 列出 p_strFolder (null 为根目录) 及其子目录下名称符合 p_strMask (如 "*.pdf") 的文件,
        /// 返回相对 ftpURI 的路径, 如 "a.pdf"、"sub/b.pdf"
        /// </summary>
        public List<string> GetFileListAll(string p_strMask, string p_strFolder)
        {
            List<string> lstFiles = new List<string>();
            string strFolder = string.IsNullOrEmpty(p_strFolder) ? string.Empty : p_strFolder.Trim('/') + "/";
            Regex regMask = new Regex("^" + Regex.Escape(string.IsNullOrEmpty(p_strMask) ? "*" : p_strMask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);

            List<string> lstLines = new List<string>();
            FtpWebRequest objRequest = m_objCreateRequest(strFolder, WebRequestMethods.Ftp.ListDirectoryDetails);
            using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
            using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream(), Encoding.Default))
            {
                string strLine;
                while ((strLine = objReader.ReadLine()) != null)
                {
                    if (strLine.Trim().Length > 0)
                    {
                        lstLines.Add(strLine);
                    }
                }
            }

            foreach (string strLine in lstLines)
            {
                bool blnDir;
                string strName = s_strParseListLine(strLine, out blnDir);
                if (string.IsNullOrEmpty(strName) || strName == "." || strName == "..")
                {
                    continue;
                }
                if (blnDir)
                {
                    lstFiles.AddRange(GetFileListAll(p_strMask, strFolder + strName));
                }
                else if (regMask.IsMatch(strName))
                {
                    lstFiles.Add(strFolder + strName);
                }
            }
            return lstFiles;
        }

        /// <summary>
        /// 解析 LIST 的一行: Unix 格式 ("drwxr-xr-x 1 user group 0 Jan 1 10:00 name") 或
        /// DOS 格式 ("01-01-24  10:00AM  &lt;DIR&gt;  name")
        /// </summary>
        private static string s_strParseListLine(string p_strLine, out bool p_blnDir)
        {
            p_blnDir = false;
            Match mthDos = Regex.Match(p_strLine, @"^\d{2}-\d{2}-\d{2,4}\s+\d{1,2}:\d{2}(AM|PM)?\s+(<DIR>|\d+)\s+(.+)$", RegexOptions.IgnoreCase);
            if (mthDos.Success)
            {
                p_blnDir = mthDos.Groups[2].Value.ToUpper() == "<DIR>";
                return mthDos.Groups[3].Value;
            }
            Match mthUnix = Regex.Match(p_strLine, @"^([\-dlrwxsStT]{10})\S*\s+\S+\s+\S+\s+\S+\s+\d+\s+\S+\s+\S+\s+\S+\s+(.+)$");
            if (mthUnix.Success)
            {
                p_blnDir = mthUnix.Groups[1].Value[0] == 'd';
                return mthUnix.Groups[2].Value;
            }
            // 只有名称的服务器 (NLST 形式)
            return p_strLine.Trim();
        }

        /// <summary>
        /// 下载文件到本地 p_strLocalFile; p_blnOverWrite 为 false 且本地已有该文件时不下载, 返回 false
        /// </summary>
        public bool FtpDownload(string p_strRemoteFile, string p_strLocalFile, bool p_blnOverWrite)
        {
            if (File.Exists(p_strLocalFile) && !p_blnOverWrite)
            {
                return false;
            }
            string strTemp = p_strLocalFile + ".part";
            FtpWebRequest objRequest = m_objCreateRequest(p_strRemoteFile, WebRequestMethods.Ftp.DownloadFile);
            using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
            using (Stream objStream = objResponse.GetResponseStream())
            using (FileStream objFile = new FileStream(strTemp, FileMode.Create, FileAccess.Write))
            {
                objStream.CopyTo(objFile);
            }
            if (File.Exists(p_strLocalFile))
            {
                File.Delete(p_strLocalFile);
            }
            File.Move(strTemp, p_strLocalFile);
            return true;
        }

        /// <summary>
        /// 文件改名 (在其所在目录内): p_strNewName 取其文件名部分
        /// </summary>
        public void fileRename(string p_strCurrentFile, string p_strNewName)
        {
            FtpWebRequest objRequest = m_objCreateRequest(p_strCurrentFile, WebRequestMethods.Ftp.Rename);
            objRequest.RenameTo = Path.GetFileName(p_strNewName.Replace('\\', '/'));
            using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
            {
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        public void Delete(string p_strFile)
        {
            FtpWebRequest objRequest = m_objCreateRequest(p_strFile, WebRequestMethods.Ftp.DeleteFile);
            using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
            {
            }
        }
    }
}
