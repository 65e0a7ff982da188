/*
 * Works out a local file path for an image URL and downloads the image there, unless the path
 * would leave the base folder, the file already exists or the URL lacks "http". newPath is
 * assigned before any early return, so callers get the expected path even when nothing is fetched.
 * Only a response whose status is OK is decoded as an image and saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;

namespace jalmeDor.Base.PatientReport.Gui
{
    public class DownLoadTool
    {
        public static void DownLoad(String url,string path,out string newPath)
        {
            string basePath = path;
            string[] urlsr = url.Split('/');
            string pathHz = urlsr[urlsr.Length - 1];
            if (urlsr.Length > 5)
            {
                path = path + urlsr[urlsr.Length - 3] + "/" + urlsr[urlsr.Length - 2] + "/";
                newPath = path + pathHz;
            }
            else
            {
                newPath = path + pathHz;
            }
            // Both the folder and the file path are checked, so segments such as ".." in the URL
            // cannot place the file outside basePath.
            if (!IsUnderFolder(basePath, path) || !IsUnderFolder(basePath, newPath))
            {
                return;
            }
            if (File.Exists(newPath))
            {
                return;
            }
            if(!url.Contains("http"))
            {
                return;
            }
            //创建HttpWebRequest对象
            WebRequest Wrt = WebRequest.Create(url);
            //创建HttpWebResponse对象，获取响应数据
            HttpWebResponse exHWR;//通过异常获得HttpWebResponse
            try
            {
                exHWR = (HttpWebResponse)Wrt.GetResponse();
            }
            catch(WebException ex)
            {
                if (ex.Response == null)
                {
                    throw;
                }
                exHWR = (HttpWebResponse)ex.Response;
            }
            using (exHWR)
            if (exHWR.StatusCode.ToString() == "OK")
            {
                //判断是否存在目录文件
                if (!Directory.Exists(path))
                {
                    //不存在，调用Directory类的CreateDirectory方法创建
                    Directory.CreateDirectory(path);
                }
                //利用Image.FromStream 从指定的数据流中创建一个 Image
                using (Stream stream = exHWR.GetResponseStream())
                using (Image img = Image.FromStream(stream))
                {
                    //保存图片到本地
                    img.Save(newPath);
                    img.Dispose();//释放【img】 使用的所有资源
                }
            }
        }

        private static bool IsUnderFolder(string basePath, string filePath)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            // For an empty base or one that ends in a slash, root gets a trailing separator, so
            // base "img/" does not admit a sibling such as "img2/x.jpg". The prefix comparison
            // ignores case.
            if ((string.IsNullOrEmpty(basePath) || basePath.EndsWith("/") || basePath.EndsWith("\\"))
                && !root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(filePath);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
}
