/*
 * Fills an AI report page for one exam whose id the session holds. It shows patient details from a
 * report list kept in the session, along with the report's images and four recommended goods.
 * GetPatientData finds the matching row and then calls DownLoadImageFromFileServer. That method
 * fetches a per-report text file from the file server and downloads each image the file names,
 * caching both under the site's Images folder. ExecuteDownLoad performs each HTTP download. The
 * image paths go into the session as key0, key1 and so on, and the first image is shown.
 * SetRecommend fills the recommendation slots from clsCtl_AIRelated.
 */
using Common;
using Common.WeChat;
using jalmeDor;
using jalmeDor.Ris.ValueObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Services;
using Newtonsoft.Json;
using System.Net;
using WcfBiz;

namespace solnonor.Home
{
    public partial class AI_ReportPage : System.Web.UI.Page
    {
        /// <summary>
        /// A name, link and image triple describing one recommended item.
        /// </summary>
        private struct RecommendGoods
        {
            public string m_strName;
            public string m_strHref;
            public string m_strImageSrc;
            public RecommendGoods(string strName, string strHref, string strImageSrc)
            {
                this.m_strName = strName;
                this.m_strHref = strHref;
                this.m_strImageSrc = strImageSrc;
            }
        }

        /// <summary>
        /// Starts empty for each page instance, so SetRecommend fetches the list on every load.
        /// </summary>
        private List<clsERGoodInfo> m_lstERGoodInfo = new List<clsERGoodInfo>();
        /// <summary>
        /// Set from the second line of the report's text file and stored in the session as
        /// "ImgCnt".
        /// </summary>
        public int _ImageCount = 0;

        /// <summary>
        /// 初始化页面控件
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            GetPatientData();
            SetRecommend();
        }

        private void GetPatientData()
        {
            // The value is expected to look like "reportId-hospitalId" with at least one '-'.
            // Convert.ToString turns a missing session entry into "", which ends the method with
            // nothing shown.
            string strCCLID = Convert.ToString(Session["AI_CCL"]);// 唯一检查序列ID 格式 报告ID加医院ID的前七位

            if (strCCLID == "")
            {
                return;
            }

            string strReportID = strCCLID.Split('-')[0];    //报告ID
            string strHjalririaID = strCCLID.Split('-')[1];  //前7位医院ID
            // Only the first seven characters of the hospital part are compared with
            // AI_HjalririaID and used in file paths.
            if (strHjalririaID.Length > 7) strHjalririaID = strHjalririaID.Substring(0, 7);

            string strPatientID = string.Empty;    //病人ID，无从试图中获取
            DataTable dtbReportList = (DataTable)Session["AI_ReportList"];
            if (dtbReportList != null)
            {
                // The loop does not break, so if several rows match, the last one's values remain.
                // If none match, strPatientID stays empty and the file paths are built with an
                // empty patient folder.
                for (int i = 0; i < dtbReportList.Rows.Count; i++)
                {
                    DataRow dtwRow = dtbReportList.Rows[i];
                    if (strHjalririaID == dtwRow["AI_HjalririaID"].ToString() &&
                        strReportID == dtwRow["AI_ReportID"].ToString())
                    {
                        this.val_PatientName.InnerText = dtwRow["AI_PatientName"].ToString();
                        this.val_PatientGender.InnerText = dtwRow["AI_PatientGender"].ToString();
                        this.val_PatientAge.InnerText = dtwRow["AI_PatientAge"].ToString();

                        this.val_StudyParts.InnerText = dtwRow["AI_StudyParts"].ToString();
                        this.val_StudyID.InnerText = dtwRow["AI_OTHERID"].ToString();

                        string strTime = dtwRow["AI_ReportDateTime"].ToString();
                        // Keeps the text before the first space and turns '/' into '-'. A value
                        // formatted like "yyyy/M/d H:mm" becomes "yyyy-M-d".
                        strTime = strTime.Split(' ')[0];
                        strTime = strTime.Replace('/', '-');
                        this.val_ReportDateTime.InnerText = strTime;
                        strPatientID = dtwRow["AI_PatientID"].ToString();
                    }
                }
            }

            List<string> lstInfo = new List<string>();//存放返回的提示信息、图片数量、图片路径

            DownLoadImageFromFileServer(strHjalririaID, strPatientID, strReportID, ref lstInfo);

            // An empty list means the file server check, the text download or the file read
            // produced nothing, so the image area is left unset.
            if (lstInfo.Count < 1)
            {
                return;
            }

            int intFirstImgFlag = 0;               //用于判断第一张图片
            //循环所有图片，并保存到session中，显示第一张
            foreach (string element in lstInfo)
            {
                if (element.Contains(".png"))
                {
                    // The slice starts one character before "Images", so a local path
                    // "...\site\Images\AIImageRoot\..." becomes "\Images\AIImageRoot\...". This is
                    // used as the image address.
                    string realUrl = element.Substring(element.LastIndexOf("Images") - 1);//取出指定的路径
                    // Keys are numbered only for image lines that are present locally, so a failed
                    // download leaves no gap: key0, key1, and so on.
                    string strKeySaveImgInSession = string.Format("key{0}", intFirstImgFlag);////指定key
                    Session[strKeySaveImgInSession] = realUrl;    //将图片路径保存到Session中
                    if (intFirstImgFlag == 0)
                    {
                        this.val_initImageRUL.Src = realUrl;       //显示第一张图片
                    }
                    intFirstImgFlag += 1;
                }
            }

            _ImageCount = int.Parse(lstInfo[1]);
            Session["ImgCnt"] = _ImageCount;                           //保存图片数量到session
            this.val_ImageCount.InnerText = "（共" + _ImageCount + "张）";//显示图片数量
            this.val_PromptInfo.InnerText = lstInfo[0];                         //显示提示信息
        }

        private void SetRecommend()
        {
            clsCtl_AIRelated objCtl_AIRelated = new clsCtl_AIRelated();
            // Always true here because the field is new per instance.
            if (m_lstERGoodInfo == null || m_lstERGoodInfo.Count < 1)
            {
                objCtl_AIRelated.m_lngGetERGoodInfoList(out m_lstERGoodInfo);

                foreach (clsERGoodInfo objERGoodInfo in m_lstERGoodInfo)
                {
                    // Positions 0 to 3 fill the four slots. Any other position is ignored, and a
                    // repeated position overwrites the earlier item.
                    switch (objERGoodInfo.m_intPos)
                    {
                        case 0:
                            {
                                rec_href01.HRef = objERGoodInfo.m_strURL;
                                rec_img01.Src = objERGoodInfo.m_strImageLoc;
                                rec_name01.InnerText = objERGoodInfo.m_strProductDesc;
                                break;
                            }
                        case 1:
                            {
                                rec_href02.HRef = objERGoodInfo.m_strURL;
                                rec_img02.Src = objERGoodInfo.m_strImageLoc;
                                rec_name02.InnerText = objERGoodInfo.m_strProductDesc;
                                break;
                            }
                        case 2:
                            {
                                rec_href03.HRef = objERGoodInfo.m_strURL;
                                rec_img03.Src = objERGoodInfo.m_strImageLoc;
                                rec_name03.InnerText = objERGoodInfo.m_strProductDesc;
                                break;
                            }
                        case 3:
                            {
                                rec_href04.HRef = objERGoodInfo.m_strURL;
                                rec_img04.Src = objERGoodInfo.m_strImageLoc;
                                rec_name04.InnerText = objERGoodInfo.m_strProductDesc;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// 从文件服务器下载图片
        /// </summary>
        private void DownLoadImageFromFileServer(string p_strHjalririaID, string p_strPatientID, string p_strReportID, ref List<string> p_lstInfo)
        {
            #region 从文件服务器中读取txt文档，然后根据txt文本中图片文件名称，下载文件到本地
            Boolean bContinue = true;
            FileManager.FileServiceClient fileClient = new FileManager.FileServiceClient();
            // The file server base is the host and port of the WCF FileService client's configured
            // endpoint, always addressed over http.
            string strFileAddr = "http://" + fileClient.Endpoint.Address.Uri.Authority + "/";//文件服务器地址

            // The whole download is skipped when FileService.svc on that server does not answer
            // the status check.
            if (!jalmeDor.Pub.FileProcessingLib.DownFileHelper.CheckWebStatus(strFileAddr + "FileService.svc"))
            {
                bContinue = false;
                wxcommon.m_mthWriteLog("网络状态不可用", "", "");
            }

            if (bContinue)
            {
                // Paths follow {patient}\{report}\{report}.txt. The same relative path is used
                // under Release\{hospital}\AIReportImageRoot\ on the server and under
                // Images\AIImageRoot\{hospital}\ in the local site.
                string filepath = string.Format(@"{0}\{1}\{2}.txt",
                        p_strPatientID,
                        p_strReportID,
                        p_strReportID);

                string db_url = strFileAddr + @"Release\" + p_strHjalririaID + @"\AIReportImageRoot\" + filepath;   //文件物理存储服务器上txt地址               

                string dir = Server.MapPath("~");
                dir = dir.TrimEnd('\\');
                string localFloder = dir + @"\Images\AIImageRoot\" + p_strHjalririaID + @"\";
                string local_url = localFloder + filepath;

                #region 确保文件存在
                string strDir = local_url.Substring(0, local_url.LastIndexOf(@"\") + 1);
                if (!Directory.Exists(strDir))//判断文件夹是否存在，不存在则创建
                {
                    Directory.CreateDirectory(strDir);
                }

                // A text file already cached locally is reused as it stands and is not fetched
                // again. A failed download leaves the list empty.
                if (!File.Exists(local_url))   //文件路径不存在，执行文件下载功能下载txt文件
                {
                    if (!this.ExecuteDownLoad(db_url, local_url))//执行文件下载,失败则返回false
                    {
                        return;
                    }
                }
                #endregion

                #region 获取并处理txt文本内容 txt文本内含所有的图片名，根据图片名称执行文件下载
                p_lstInfo.Clear();

                // The remote folder URL, ending in '\'. Image names from the text file are
                // appended to it.
                string filerealpath = db_url.Substring(0, db_url.LastIndexOf('\\') + 1); //数据库中存储的该txt文档真实路径
                string fileRPath = local_url.Substring(0, local_url.LastIndexOf('\\') + 1);
                StreamReader sr = new StreamReader(local_url, System.Text.Encoding.UTF8);
                String strLine = "";

                while ((strLine = sr.ReadLine()) != null)
                {
                    strLine = strLine.Trim();
                    // A trimmed line containing ".png" is treated as an image name. A locally
                    // cached copy is reused, and otherwise the image is downloaded. Images that
                    // fail to download are left out of the list, while every other line is added
                    // as text.
                    if (strLine.Contains(".png"))//判断txt中的文本行，如果包含扩展名则代表图片名称，对图片名称进行处理
                    {
                        string fileFillPath = fileRPath + strLine;
                        if (File.Exists(fileFillPath))     //如果本地存在该文件，则直接使用
                        {
                            p_lstInfo.Add(fileFillPath);
                        }
                        else
                        {
                            string fileurl = filerealpath + strLine;//拼接从数据库中访问该文件的路径
                            if (this.ExecuteDownLoad(fileurl, fileFillPath))    //如果下载成功则添加到集合中
                            {
                                p_lstInfo.Add(fileFillPath);
                            }
                        }
                    }
                    else
                    {
                        p_lstInfo.Add(strLine);
                    }
                }
                sr.Close();
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// 执行文件下载
        /// </summary>
        /// <param name="p_strSrcPath">目标地址，被调取执行文件下载的文件所在的在服务器上的路径</param>
        /// <param name="p_strDstPath">存储文件的物理路径，用于执行文件下载时的存储</param>
        /// <returns>执行结果</returns>
        private bool ExecuteDownLoad(string p_strSrcPath, string p_strDstPath)
        {
            // Returns false when any step from the request to the last write throws. The failure
            // is logged but the reason is not kept.
            bool bSuccess = true;
            try
            {
                HttpWebResponse response = (HttpWebResponse)WebRequest.Create(p_strSrcPath).GetResponse();
                long size = response.ContentLength;

                Stream newStream = response.GetResponseStream();
                // FileMode.Create replaces any existing file at the destination.
                Stream fs = new FileStream(p_strDstPath, FileMode.Create);

                long TotalDownloadedByte = 0;
                byte[] by = new byte[1024];
                // Copies the response in 1 KB chunks until Read returns 0.
                int osize = newStream.Read(by, 0, by.Length);
                while (osize > 0)
                {
                    TotalDownloadedByte = osize + TotalDownloadedByte;
                    fs.Write(by, 0, osize);
                    osize = newStream.Read(by, 0, by.Length);
                    Single fValue = (float)TotalDownloadedByte / (float)size;
                }
                fs.Close();
                newStream.Close();
            }
            catch (Exception)
            {
                wxcommon.m_mthWriteLog("下载报告文件时捕获到异常", "", "");
                bSuccess = false;
            }
            return bSuccess;
        }
    }
}
