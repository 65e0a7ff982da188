/*
 * Polls one device's FTP folder on a background thread, downloads the first file of the configured
 * type, stores it as a result document and deletes it from the server once saved. StartTask builds
 * the FTP client from m_objDeviceInfo and starts DoingTask. StopTask only clears isDoingTask, so
 * the loop stops after its current pass and then raises dg_StopTask. SavePictures converts pdf and
 * fp3 files to PNG, then SaveJPGimage zips, uploads and records the file through the domain
 * controller. Failures are counted in dicTryTimes, and after intMaxTimes of them the file is
 * renamed on the server; console must be set before StartTask.
 */
namespace jalmeDor.Pe.Device.Gui
{
    using jalmeDor.Pe.ValueObject;
    using jalmeDor.Pub.FileProcessingLib;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// MonitoringTask
    /// </summary>
    public class MonitoringTask
    {
        /// <summary>
        /// Failure count per FTP file path, read and written only by the worker thread. An entry is
        /// added at the first failure, incremented on later ones and removed when the file is
        /// saved.
        /// </summary>
        private Dictionary<string, int> dicTryTimes = new Dictionary<string, int>();//存储文件尝试次数字典

        /// <summary>
        /// Device settings: FTP address, port, login, file type and polling interval in seconds.
        /// They must be assigned before StartTask, which otherwise returns without starting
        /// anything.
        /// </summary>
        public clsPeDeviceInfoVo m_objDeviceInfo;

        /// <summary>
        /// Worker thread running DoingTask; StartTask creates a new one on every call.
        /// </summary>
        public Thread TimeTask;
        /// <summary>
        /// 任务进行标志
        /// </summary>
        public bool isDoingTask = false;

        /// <summary>
        /// 控制台
        /// </summary>
        public clsController_PeInstrumentConsole console = null;

        /// <summary>
        /// 任务控件
        /// </summary>
        public ctlTaskInfo controlTask = null;

        /// <summary>
        ///  设备管理服务远程调用子域控制器
        /// </summary>
        private clsDomainController_PeDeviceSvc domain = null;

        /// <summary>
        /// Built in StartTask from the device's FTP settings, so DoingTask cannot run before
        /// StartTask has set it.
        /// </summary>
        private FTPHelper FTP = null;

        /// <summary>
        /// 当前正在操作的文件
        /// </summary>
        private string strCruentFile = string.Empty;

        /// <summary>
        /// 每个文件最大尝试次数
        /// </summary>
        private int intMaxTimes = 5;

        private FileInfo myfile = null;

        #region
        /// <summary>
        /// 停止任务回调
        /// </summary>
        /// <param name="sender"> 停止的是哪一个 </param>
        public delegate void StopTaskHandle(ctlTaskInfo sender);
        /// <summary>
        /// 停止任务处理事件
        /// </summary>
        public event StopTaskHandle dg_StopTask;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public MonitoringTask()
        {
             // Used by SaveJPGimage to allocate document IDs and to save result document records.
             this.domain = new clsDomainController_PeDeviceSvc();
        }

        /// <summary>
        /// 开始任务
        /// </summary>
        public void StartTask()
        {
            if (null == m_objDeviceInfo)
            {
                return;
            }
            FTP = new FTPHelper();
            this.FTP.FtpServerIP = this.m_objDeviceInfo.m_strFtpIp+":"+this.m_objDeviceInfo.m_intFtpPort;//IP
            this.FTP.FtpUserID = this.m_objDeviceInfo.m_strFtpLoginName;//用户
            this.FTP.FtpPassword = this.m_objDeviceInfo.m_strFtpPassWord;//密码
            this.FTP.ftpURI = "ftp://" + this.FTP.FtpServerIP + "/";
            // From here on the polling loop runs on its own thread, and StartTask returns right
            // after logging.
            TimeTask = new Thread(new ThreadStart(DoingTask));
            // The flag is set before the thread starts so the first check of DoingTask's while
            // loop already sees true.
            isDoingTask = true;
            TimeTask.Start();
            console.addLog("设备启动监控",this.m_objDeviceInfo);
        }

        /// <summary>
        /// 停止任务
        /// </summary>
        public void StopTask()
        {
            // Does not wait for the thread: DoingTask finishes its current pass, including any
            // interval sleeps, before it sees the flag and raises dg_StopTask.
            this.isDoingTask = false;
            console.addLog("设备停止监控",this.m_objDeviceInfo);
        }
        /// <summary>
        /// 无输出停止任务
        /// </summary>
        public void StopTaksWitchoutLog()
        {
            // Same as StopTask but without writing a console log entry.
            this.isDoingTask = false;
        }
        /// <summary>
        /// 执行任务
        /// </summary>
        public void DoingTask()
        {
            // Each pass handles at most one file, then waits m_intFtpInterval seconds; passes that
            // end in continue skip that final wait.
            while (isDoingTask)
            {
                string curFtpFile = string.Empty;
                try
                {
                    // Only names matching "*." plus the device's file type are requested, e.g.
                    // "*.pdf" when m_strFileType is "pdf".
                    List<string> lstFiles = FTP.GetFileListAll("*."+m_objDeviceInfo.m_strFileType,null);
                    if (null != lstFiles && lstFiles.Count > 0)
                    {
                        //取第一个
                        string strTtiePath = lstFiles[0];

                        // With intMaxTimes at 5, a file that failed five passes has count 5, so
                        // the sixth pass renames it on the server with a "(yyyyMMddHHmmssErr)"
                        // suffix and goes straight to the next listing without downloading or
                        // waiting; its dictionary entry is kept.
                        strCruentFile = strTtiePath;
                        //判断该文件是否已尝试过
                        if (dicTryTimes.Keys.Contains(strCruentFile))
                        {
                            //如果达到最大尝试次数，文件改名为文件名(yyyyMMddHHmmssErr)
                            if (dicTryTimes[strCruentFile] == intMaxTimes)
                            {
                                //日志提示
                                console.addLog("FTP【"+ strCruentFile + "】:尝试采集次数达到最大值，放弃该数据文件，ftp服务器上改名此文件",m_objDeviceInfo);
                                //重命名ftp上的文件
                                FTP.fileRename(strCruentFile, strCruentFile + "("+DateTime.Now.ToString("yyyyMMddHHmmss")+"Err)");
                                //重试下一个文件
                                continue;
                            }
                            else
                            {
                                console.addLog("FTP【" + strCruentFile + "】:第"+ dicTryTimes[strCruentFile] + "次尝试采集结果", m_objDeviceInfo);
                            }
                        }
                        
                        // The local copy keeps only the file name, so same-named files from
                        // different server folders map to one local path.
                        string strSaveFileName = System.IO.Path.GetFileName(strTtiePath);
                        curFtpFile = strTtiePath;

                        // Downloads land in PETempDownLoad under the process's current directory,
                        // which is created on first use.
                        string strDownPath = System.IO.Path.Combine(System.Environment.CurrentDirectory, "PETempDownLoad");
                        if (!Directory.Exists(strDownPath))
                        {
                            Directory.CreateDirectory(strDownPath);
                        }
                        strDownPath = System.IO.Path.Combine(strDownPath ,strSaveFileName);  
                        try
                        {
                            /*
                             * 解决：本地路径文件被上一次占用，覆盖失败
                             * 先判断该文件是否被打开，最多5次每次等待3秒再移动
                             * 然后下载ftp上的文件
                             */ 
                            //如果本地有同名文件
                            bool blnDownSome = false;
                            // A leftover local file with the same name is moved aside to
                            // PETempDownLoad\HavedFile so the download can write a fresh copy.
                            if (File.Exists(strDownPath))
                            {
                                //等待该文件占用结束
                                bool blnIsOpen = false;

                                int inttr=0;
                                while (!blnIsOpen)
                                {
                                    // Waits up to five times three seconds for the file to be
                                    // released. After the fifth wait the move is tried even if the
                                    // file is still in use, and if the move throws, the catch
                                    // below counts the pass as a failed attempt.
                                    if (IsFileInUse(strDownPath)&&inttr<5)
                                    {
                                        System.Threading.Thread.Sleep(3000);//休眠3秒
                                        inttr++;
                                    }
                                    else
                                    {
                                        //移动到另一个文件夹下
                                        string strDo = System.IO.Path.Combine(System.Environment.CurrentDirectory, @"PETempDownLoad\HavedFile");//已存在的文件暂存目录
                                        if (!Directory.Exists(strDo))
                                        {
                                            Directory.CreateDirectory(strDo);
                                        }
                                        // fetFileNmaeTas picks a free name, such as "scan(1).jpg"
                                        // when HavedFile already holds "scan.jpg".
                                        File.Move(strDownPath, fetFileNmaeTas(System.IO.Path.Combine(strDo, strSaveFileName)));
                                        //删除本地文件
                                        File.Delete(strDownPath);
                                        // After File.Move the original path no longer exists;
                                        // File.Delete does not throw for a missing file, and
                                        // setting the flag ends the wait loop.
                                        blnIsOpen = true;
                                    }
                                }
                            }
                            blnDownSome=FTP.FtpDownload(strTtiePath, strDownPath, true);//下载ftp文件到本地
                            // The log records success or failure by the file name alone, without
                            // the server folder.
                            console.addLog("下载文件（" + strSaveFileName + "）" + (blnDownSome ? "成功" : "失败"), m_objDeviceInfo);
                            // On save failure the pass counts an attempt, sleeps the interval,
                            // sleeps again at the end of the loop and deletes the local copy,
                            // leaving the server file for a retry. On success the local copy, the
                            // server file and the count are all removed.
                            if (blnDownSome)
                            {
                                //如果保存失败
                                if (!SavePictures(strDownPath))
                                {
                                    //更新：失败
                                    console.m_mthAddEerrorInfo(m_objDeviceInfo,strTtiePath,"保存失败");
                                    //累加文件尝试次数
                                    if (dicTryTimes.Keys.Contains(strCruentFile))
                                    {
                                        dicTryTimes[strCruentFile]++;
                                    }
                                    else
                                    {
                                        dicTryTimes.Add(strCruentFile, 1);
                                    }

                                    //休眠
                                    System.Threading.Thread.Sleep(m_objDeviceInfo.m_intFtpInterval * 1000);
                                    //删除下载下来的文件
                                    if(File.Exists(strDownPath))
                                        new FileInfo(strDownPath).Delete();
                                }
                                else
                                {
                                    //删除下载下来的文件
                                    if (File.Exists(strDownPath))
                                        new FileInfo(strDownPath).Delete();
                                    //删除ftp服务器上文件
                                    FTP.Delete(curFtpFile);
                                    //删除字典中的文件信息
                                    dicTryTimes.Remove(strCruentFile);
                                }

                            }
                            else
                            {
                                //失败信息框
                                console.m_mthAddEerrorInfo(m_objDeviceInfo, strTtiePath,"下载失败");
                                //累加文件尝试次数
                                if (dicTryTimes.Keys.Contains(strCruentFile))
                                {
                                    // A failed download counts as an attempt just like a failed
                                    // save; there is no local file to delete.
                                    dicTryTimes[strCruentFile]++;
                                }
                                else
                                {
                                    dicTryTimes.Add(strCruentFile, 1);
                                }

                                //休眠
                                System.Threading.Thread.Sleep(m_objDeviceInfo.m_intFtpInterval * 1000);
                            }
                        }
                        catch (Exception exp)
                        {
                            if (myfile!=null)
                            {
                                myfile = null;
                            }
                            // Any exception in the move, download or save lands here. It is
                            // logged, counted as an attempt and followed by one interval sleep,
                            // since continue skips the sleep at the end of the loop.
                            new clsLogText().LogError(exp);
                            console.addLog("[" + curFtpFile + "]出现异常：" + exp.Message,m_objDeviceInfo);
                            //累加文件尝试次数
                            if (dicTryTimes.Keys.Contains(strCruentFile))
                            {
                                dicTryTimes[strCruentFile]++;
                            }
                            else
                            {
                                dicTryTimes.Add(strCruentFile, 1);
                            }

                            //休眠
                            System.Threading.Thread.Sleep(m_objDeviceInfo.m_intFtpInterval * 1000);
                            continue;
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Errors from listing the FTP folder or from the max-attempt rename are only
                    // logged, not counted, and the pass then sleeps as usual.
                    new clsLogText().LogError(exp);
                }
                System.Threading.Thread.Sleep(m_objDeviceInfo.m_intFtpInterval * 1000);
            }
            //停止处理 如果委托不为空，调用用
            if (null != dg_StopTask)
            {
                // Handlers run on the worker thread after the loop has ended, and receive
                // controlTask rather than this object.
                dg_StopTask(this.controlTask);
            }
        }

        /// <summary>
        /// 保存图片
        /// </summary>
        /// <param name="p_strImagePath"></param>
        /// <returns></returns>
        private bool SavePictures(string p_strImagePath)
        {
            // The switch compares m_strFileType case-sensitively with "jpg", "pdf" and "fp3". Any
            // other value returns false, so such files count as failures until they are renamed.
            string strType = this.m_objDeviceInfo.m_strFileType;
            switch (strType)
            {
                case "jpg":
                    bool blnJPG = this.SaveJPGimage(p_strImagePath);
                    this.console.addLog("保存（" + p_strImagePath + "）到数据库" + (blnJPG ? "成功":"失败"),this.m_objDeviceInfo);
                    return blnJPG;
                case "pdf":
                    bool blnPDF = this.SavePDFiamge(p_strImagePath);
                    this.console.addLog("保存（" + p_strImagePath + "）到数据库"+(blnPDF?"成功":"失败"),this.m_objDeviceInfo);
                    return blnPDF;
                case "fp3":
                    bool blnFP3 = this.SvaeFP3image(p_strImagePath);
                    this.console.addLog("保存（" + p_strImagePath + "）到数据库" + (blnFP3 ? "成功" : "失败"), this.m_objDeviceInfo);
                    return blnFP3;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 保存JPG图片到数据库
        /// </summary>
        /// <param name="p_strImagePath">图片路径</param>
        /// <returns></returns>
        private bool SaveJPGimage(string p_strImagePath)
        {
            // Every stored file passes through here, including PNGs converted from pdf and fp3.
            // The steps are: allocate an ID, zip under that ID, upload the zip, then save the
            // document record. Any failing step returns false.
            if (!System.IO.File.Exists(p_strImagePath))
            {
                return false;
            }
            //获取文档ID
            string strDocId = string.Empty;
            this.domain.m_lngGetResultDocumentId(out strDocId);
            if (string.IsNullOrEmpty(strDocId))
            {
                this.console.addLog("[" + p_strImagePath + "]出现异常：分配文件ID失败!",this.m_objDeviceInfo);
                return false;
            }
            //文件压缩
            string strZipFilePath = string.Empty;
            // For both the zip and the upload helper, on failure the out value is logged as the
            // error text after the exception prefix.
            if (FileManagerHelper.s_bnlZipFile(p_strImagePath, strDocId, out strZipFilePath))
            {
                this.console.addLog("保存（" + p_strImagePath + "）压缩成功!",this.m_objDeviceInfo);
            }
            else
            {
                this.console.addLog("[" + p_strImagePath + "]出现异常：" + strZipFilePath, this.m_objDeviceInfo);
                return false;
            }
            //文件上传
            string strServerPath = string.Empty;
            if (FileManagerHelper.s_bnlUploadFiles(strZipFilePath, out strServerPath))
            {
                this.console.addLog("上传（" + strZipFilePath + "）文件到上传服务器成功!", this.m_objDeviceInfo);
            }
            else
            {
                this.console.addLog("[" + p_strImagePath + "]出现异常：" + strServerPath, this.m_objDeviceInfo);
                return false;
            }
            //保存结果文档信息
            clsPeResultDocument objPeResultDocumentVo = getclsPeResultDocument();
            // File type and device ID come from the device settings, so a pdf or fp3 source is
            // recorded with that type even though the uploaded content is the converted PNG.
            objPeResultDocumentVo.m_strId = strDocId;
            // The stored name is the part between the last backslash and the last dot:
            // "C:\x\PETempDownLoad\scan.01.jpg" gives "scan.01". A path with no dot after its last
            // backslash makes Substring throw.
            objPeResultDocumentVo.m_strServerPath = strServerPath;
            //图像名称
            objPeResultDocumentVo.m_strFilename = p_strImagePath.Substring(p_strImagePath.LastIndexOf("\\") + 1, p_strImagePath.LastIndexOf(".") - (p_strImagePath.LastIndexOf("\\") + 1));
            // A positive return from the domain save means success. Only then is the local file
            // moved to PETempDownLoad\CompleteTemp under a free name, so for a jpg the later
            // delete in DoingTask finds nothing.
            if (this.domain.m_lngSaveResultDocument(ref objPeResultDocumentVo) > 0)
            {
               //成功信息框
                this.console.m_mthAddColToSuccess(objPeResultDocumentVo,this.m_objDeviceInfo);
                //移动到另一个文件夹下
                if (File.Exists(p_strImagePath))
                {
                    FileInfo fileInfo = new FileInfo(p_strImagePath);
                    //临时文件
                    string strdocleap = System.IO.Path.Combine(System.Environment.CurrentDirectory, @"PETempDownLoad\CompleteTemp");//已完成的文件暂存目录
                    if (!Directory.Exists(strdocleap))
                    {
                        Directory.CreateDirectory(strdocleap);
                    }
                    string strfilename = System.IO.Path.GetFileName(p_strImagePath);
                    string stractionto = fetFileNmaeTas(strdocleap + @"\" + strfilename);
                    fileInfo.MoveTo(stractionto);
                    objPeResultDocumentVo.m_strTempPath = stractionto;
                }
                
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 保存FP3到数据库
        /// </summary>
        /// <param name="p_strImagePath">图片路径</param>
        /// <returns></returns>
        private bool SvaeFP3image(string p_strImagePath)
        {
            if (!System.IO.File.Exists(p_strImagePath))
            {
                return false;
            }
            // Renders the fp3 page into a bitmap of its page size and writes it as a PNG to
            // PETempDownLoad\fp3TOimage under the source's base name. That PNG is then stored
            // through SaveJPGimage, and the fp3 file itself is left for DoingTask to delete.
            FP3TPic FP3imag = new FP3TPic(p_strImagePath);
            Bitmap bmp = new Bitmap(FP3imag.PageWidth, FP3imag.PageHeight);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                FP3imag.DrawReport(g);
            }
            //图片名称
            string strImgName = p_strImagePath.Substring(p_strImagePath.LastIndexOf("\\") + 1, p_strImagePath.LastIndexOf(".") - (p_strImagePath.LastIndexOf("\\") + 1));
            //临时文件
            string str_fp3TOimage = System.IO.Path.Combine(System.Environment.CurrentDirectory, @"PETempDownLoad\fp3TOimage");
            if (!Directory.Exists(str_fp3TOimage))
            {
                Directory.CreateDirectory(str_fp3TOimage);
            }
            str_fp3TOimage = System.IO.Path.Combine(str_fp3TOimage, strImgName + ".png");
            bmp.Save(str_fp3TOimage, ImageFormat.Png);
            bmp.Dispose();
            this.console.addLog("转化（" + p_strImagePath + "）文件为图片" , this.m_objDeviceInfo);
            return this.SaveJPGimage(str_fp3TOimage);
        }

        /// <summary>
        /// 保存PDF到数据库
        /// </summary>
        /// <param name="p_strImagePath">图片路径</param>
        /// <returns></returns>
        private bool SavePDFiamge(string p_strImagePath)
        {
            if (!System.IO.File.Exists(p_strImagePath))
            {
                return false;
            }
            //图片名称
            string strImgName = p_strImagePath.Substring(p_strImagePath.LastIndexOf("\\") + 1, p_strImagePath.LastIndexOf(".") - (p_strImagePath.LastIndexOf("\\") + 1));
            //临时文件
            string str_pdfTOimage = System.IO.Path.Combine(System.Environment.CurrentDirectory, @"PETempDownLoad\pdfTOimage");
            if (!Directory.Exists(str_pdfTOimage))
            {
                Directory.CreateDirectory(str_pdfTOimage);
            }
            // The PNG is expected at pdfTOimage with the source's base name plus ".png"; if the
            // converter wrote nothing there, SaveJPGimage's existence check returns false.
            PDFTranImgHelper.ConvertPDF2Image(p_strImagePath, str_pdfTOimage, strImgName + ".png", 1, 1, ImageFormat.Png, Definition.Two);
            this.console.addLog("转化（" + p_strImagePath + "）文件为图片" , this.m_objDeviceInfo);
            return this.SaveJPGimage(str_pdfTOimage + @"\" + strImgName + ".png");
        }

        /// <summary>   
        /// 读取图片为流数据   
        /// </summary>   
        /// <param name="imagepath">图片路径</param>   
        /// <returns></returns>   
        public byte[] GetPictureData(string imagepath)
        {
            // FileMode.Open requires an existing file, so a missing path throws
            // FileNotFoundException; the array is sized to the file length.
            FileStream fs = new FileStream(imagepath, FileMode.Open);
            byte[] byData = new byte[fs.Length];
            fs.Read(byData, 0, byData.Length);
            fs.Close();
            return byData;
        }

        /// <summary>
        /// 获取结果文档对象
        /// </summary>
        /// <returns></returns>
        public clsPeResultDocument getclsPeResultDocument()
        {
            // New result document prefilled with the device's file type and ID; callers then set
            // the document ID, server path and name.
            return new clsPeResultDocument {m_strFileType=this.m_objDeviceInfo.m_strFileType,m_strDeviceID=this.m_objDeviceInfo.m_strId};
        }

        /// <summary>
        /// 名称文件
        /// </summary>
        /// <param name="strPathAndName"></param>
        /// <returns></returns>
        public string fetFileNmaeTas(string strPathAndName)
        {
            // Returns the path unchanged when nothing exists there, otherwise tries "(1)", "(2)"
            // and so on: if "D:\t\a.jpg" and "D:\t\a(1).jpg" exist, it returns "D:\t\a(2).jpg".
            // The folder part is cut at the last backslash, so paths must use backslashes.
            if(!File.Exists(strPathAndName))
            {
                return strPathAndName;
            }
            string strPath=strPathAndName.Substring(0,strPathAndName.LastIndexOf("\\")+1);
            string strExt=Path.GetExtension(strPathAndName);
            string strfileName=Path.GetFileNameWithoutExtension(strPathAndName);
            int i = 1;
            while (true)
            {
                string strName = strPath + strfileName + "(" + i + ")" + strExt;
                i++;
                if (!File.Exists(strName))
                {
                    return strName;
                }
            }            
        }

        #region 判断文件是否在使用
        /// <summary>
        /// 判断文件是否在使用
        /// </summary>
        /// <param name="p_strPath">文件路径</param>
        /// <returns>正确为true,错误为false</returns>
        public bool IsFileInUse(string p_strPath)
        {
            // Opening an append StreamWriter succeeds only if the file can be written, and any
            // exception, including access denied, counts as in use. Append mode would create a
            // missing file, which DoingTask avoids by checking File.Exists first.
            bool blnInUse = true;
            StreamWriter objWriter = null;
            //从路径中读取
            try
            {
                objWriter = new StreamWriter(p_strPath, true);
                blnInUse = false;
            }
            catch
            {
                //文件被占用
                blnInUse = true;
            }
            finally
            {
                //完成命令
                if (objWriter != null)
                    objWriter.Close();
            }

            return blnInUse;
        }
        #endregion
    }
}
