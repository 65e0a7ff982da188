using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pub.FileProcessingLib
{
    /// <summary>
    /// 文件服务下载
    /// </summary>
    public class DownFileHelper
    {
        /// <summary>
        /// 检查服务地址是否可以访问（3 秒超时）
        /// </summary>
        /// <param name="p_strUrl">服务地址，例如 http://host/FileService.svc</param>
        /// <returns>应答成功返回 true；地址为空、超时、应答出错返回 false</returns>
        public static bool CheckWebStatus(string p_strUrl)
        {
            if (string.IsNullOrEmpty(p_strUrl))
            {
                return false;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(p_strUrl);
                request.Method = "GET";
                request.Timeout = 3000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return (int)response.StatusCode < 400;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 下载文件到本地（覆盖已有文件），可在后台线程调用
        /// </summary>
        /// <param name="p_strUrl">文件地址</param>
        /// <param name="p_strLocalFile">本地文件全路径，目录不存在时创建</param>
        /// <param name="p_strTips">进度提示的前缀，后面接已下载的百分比；空串时不提示进度</param>
        /// <param name="p_ctlOwner">发起下载的界面控件，进度经它回到界面线程；可为 null</param>
        /// <param name="p_frmTipsForm">显示进度的提示窗体；为 null 时进度显示在当前的遮罩层上</param>
        /// <returns>下载成功返回 true；失败时记日志、删除未下完的文件并返回 false</returns>
        public static bool DownloadFile(string p_strUrl, string p_strLocalFile, string p_strTips, Control p_ctlOwner, frmTipsForm p_frmTipsForm = null)
        {
            try
            {
                string strDir = Path.GetDirectoryName(p_strLocalFile);
                if (!string.IsNullOrEmpty(strDir) && !Directory.Exists(strDir))
                {
                    Directory.CreateDirectory(strDir);
                }

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(p_strUrl);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (FileStream fs = new FileStream(p_strLocalFile, FileMode.Create, FileAccess.Write))
                {
                    long lngTotal = response.ContentLength;
                    long lngDone = 0;
                    int intLastPercent = -1;
                    byte[] buffer = new byte[4096];
                    int intRead;
                    while ((intRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fs.Write(buffer, 0, intRead);
                        lngDone += intRead;
                        if (!string.IsNullOrEmpty(p_strTips) && lngTotal > 0)
                        {
                            int intPercent = (int)(lngDone * 100 / lngTotal);
                            if (intPercent != intLastPercent)
                            {
                                intLastPercent = intPercent;
                                s_mthShowProgress(p_strTips + intPercent + "%", p_ctlOwner, p_frmTipsForm);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("下载 " + p_strUrl + " 失败: " + ex.Message);
                try
                {
                    if (File.Exists(p_strLocalFile))
                    {
                        File.Delete(p_strLocalFile);
                    }
                }
                catch (Exception)
                {
                }
                return false;
            }
        }

        /// <summary>
        /// 在界面线程显示下载进度
        /// </summary>
        private static void s_mthShowProgress(string p_strText, Control p_ctlOwner, frmTipsForm p_frmTipsForm)
        {
            Action actShow = () =>
            {
                if (p_frmTipsForm != null)
                {
                    if (!p_frmTipsForm.IsDisposed)
                    {
                        p_frmTipsForm.OnChangeTipsEventHandler(p_strText);
                    }
                }
                else
                {
                    OpaqueCommand.s_mthSetText(p_strText);
                }
            };

            Control ctlInvoke = p_ctlOwner;
            if (ctlInvoke == null || !ctlInvoke.IsHandleCreated)
            {
                ctlInvoke = p_frmTipsForm != null ? (Control)p_frmTipsForm : OpaqueCommand.s_objCurrentLayer;
            }
            if (ctlInvoke == null)
            {
                return;
            }
            if (ctlInvoke.IsHandleCreated && ctlInvoke.InvokeRequired)
            {
                ctlInvoke.BeginInvoke(actShow);
            }
            else if (!ctlInvoke.InvokeRequired)
            {
                actShow();
            }
        }
    }
}
