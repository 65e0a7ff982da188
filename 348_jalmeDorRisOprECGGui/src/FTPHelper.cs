using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace jalmeDor.Ris.Opr.ECG.Gui
{
    /// <summary>
    /// 心电监听 (frmECGMonitor) 用的 FTP 助手: 列出、下载、删除由 jalmeDor.Pe.Device.Gui.FTPHelper 完成,
    /// 此处补上监听所用的根目录列表 GetFileList、目录判断/建立 DirectoryExist/MakeDir 与续传上传 FtpUploadBroken。
    /// 路径均相对 ftpURI (如 "ftp://192.168.0.9:21/")。
    /// </summary>
    public class FTPHelper : jalmeDor.Pe.Device.Gui.FTPHelper
    {
        private FtpWebRequest m_objRequest(string p_strRelativePath, string p_strMethod)
        {
            FtpWebRequest objRequest = (FtpWebRequest)WebRequest.Create(new Uri(ftpURI + p_strRelativePath.Replace('\\', '/').TrimStart('/')));
            objRequest.Credentials = new NetworkCredential(FtpUserID, FtpPassword);
            objRequest.Method = p_strMethod;
            objRequest.UseBinary = true;
            objRequest.KeepAlive = false;
            return objRequest;
        }

        private List<string> m_lstListNames(string p_strFolder)
        {
            List<string> lstNames = new List<string>();
            FtpWebRequest objRequest = m_objRequest(string.IsNullOrEmpty(p_strFolder) ? string.Empty : p_strFolder.Trim('/') + "/", WebRequestMethods.Ftp.ListDirectory);
            using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
            using (StreamReader objReader = new StreamReader(objResponse.GetResponseStream()))
            {
                string strLine;
                while ((strLine = objReader.ReadLine()) != null)
                {
                    strLine = strLine.Trim();
                    if (strLine.Length == 0) continue;
                    // 有的服务器 NLST 返回带目录的路径
                    lstNames.Add(strLine.Substring(strLine.LastIndexOf('/') + 1));
                }
            }
            return lstNames;
        }

        /// <summary>
        /// 列出根目录下名称符合 p_strMask (如 "*.xml") 的文件名
        /// </summary>
        public string[] GetFileList(string p_strMask)
        {
            Regex regMask = new Regex("^" + Regex.Escape(string.IsNullOrEmpty(p_strMask) ? "*" : p_strMask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            List<string> lstFiles = new List<string>();
            foreach (string strName in m_lstListNames(null))
            {
                if (regMask.IsMatch(strName)) lstFiles.Add(strName);
            }
            return lstFiles.ToArray();
        }

        /// <summary>
        /// 根目录下是否有名为 p_strDir 的目录
        /// </summary>
        public bool DirectoryExist(string p_strDir)
        {
            try
            {
                FtpWebRequest objRequest = m_objRequest(p_strDir.Trim('/') + "/", WebRequestMethods.Ftp.ListDirectory);
                using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
                {
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// 建立目录
        /// </summary>
        public void MakeDir(string p_strDir)
        {
            FtpWebRequest objRequest = m_objRequest(p_strDir.Trim('/'), WebRequestMethods.Ftp.MakeDirectory);
            using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
            {
            }
        }

        /// <summary>
        /// 把本地文件上传到 p_strFolder 下 (同名): 服务器上已有部分时从其长度处续传
        /// </summary>
        public void FtpUploadBroken(string p_strLocalFile, string p_strFolder)
        {
            FileInfo objFile = new FileInfo(p_strLocalFile);
            string strRemote = (string.IsNullOrEmpty(p_strFolder) ? string.Empty : p_strFolder.Trim('/') + "/") + objFile.Name;
            long lngStart = 0;
            try
            {
                FtpWebRequest objSize = m_objRequest(strRemote, WebRequestMethods.Ftp.GetFileSize);
                using (FtpWebResponse objResponse = (FtpWebResponse)objSize.GetResponse())
                {
                    lngStart = objResponse.ContentLength;
                }
            }
            catch (WebException)
            {
                lngStart = 0;
            }
            if (lngStart >= objFile.Length && lngStart > 0)
            {
                return;
            }
            FtpWebRequest objRequest = m_objRequest(strRemote, lngStart > 0 ? WebRequestMethods.Ftp.AppendFile : WebRequestMethods.Ftp.UploadFile);
            using (FileStream objLocal = objFile.OpenRead())
            using (Stream objStream = objRequest.GetRequestStream())
            {
                objLocal.Seek(lngStart, SeekOrigin.Begin);
                objLocal.CopyTo(objStream);
            }
            using (FtpWebResponse objResponse = (FtpWebResponse)objRequest.GetResponse())
            {
            }
        }
    }
}
