/*
 * Loads the DICOM images the user selected into the current view box, showing progress on the
 * shared loading bar and filling each image's thumbnail and comment from the query service. The
 * first method walks the selected image UIDs one by one; when the query service returns no data
 * for an image, it downloads and unzips that image's archive from the file service before showing
 * the file. The second method works by series: it builds a SQL query for the checked series,
 * refreshes the series thumbnails, then loads images either from the lstImageUIDNew/lstFilePathNew
 * fields or from the current selection. Both methods share m_blnCancel, m_frmBar and
 * m_ctlCurrentBox. The second method also uses m_blnNeedLoadImage and m_blnImageLoadComplete under
 * m_objlock, so that another thread can stop a load in progress and see when it has ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Pub.FileProcessingLib;
using System.ServiceModel;
using System.Drawing;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public partial class clsCtl_Pacs : jalmeDor.Base.Gui.clsController_Base
    {
        #region 设置显示DiocmImage
        /// <summary>
        /// 根据存储图像的位置加载图像
        /// </summary>
        private void m_mthSetDicomImage()
        {
            // Every failure is caught below. A released COM viewer ends the load silently, and any
            // other exception is logged. The finally block always restores the cursor and, outside
            // the excluded configurations, closes the progress bar.
            try
            {
                // Thumbnails are refreshed only when the left form already holds a non-empty image
                // list; otherwise the right-hand preview is left as it is.
                if (objFrmWSLeft.m_lstImage != null && objFrmWSLeft.m_lstImage.Count > 0)
                    objFrmWSLeft.m_objWSRight.m_mthLoadPreviewImage(objFrmWSLeft.m_lstImage);//加载缩略图
                
                m_ctlCurrentBox.m_strStatusContent = "正在加载图片，请不要关闭窗口，以免发生未可预料的错误";
                this.m_ctlCurrentBox.Cursor = Cursors.WaitCursor;
                Dictionary<string, string> pathlst=null;
                // The returned dictionary maps each selected image UID to its patient info, and
                // pathlst maps the same UIDs to local file paths. Every later lookup by imageUID
                // depends on the two sharing the same keys.
                Dictionary<string, clsPatientInfo> lstImageUID = m_lstGetSelectedImage(objFrmWSLeft.m_lsvImages,out pathlst);
                Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                    DataTable dtbImage = null;
                    object imageBytes = null;
                    int imageNo = 0;
                // The box is reset before the loop, so images from an earlier load are not mixed
                // with the new ones.
                m_ctlCurrentBox.m_mthSetDefaultSetting();
                int i = 0;
                // total is the divisor for every progress value below. If it is zero, the whole
                // loading block is skipped.
                int total = lstImageUID.Keys.Count;
                m_blnCancel = false;
                int count = 1;
                int indexall = 0;//for基数
                int indexByServise = 0;
                    #region 加载图像
                    if (total > 0)
                 {
                    foreach (string imageUID in lstImageUID.Keys)
                    {
                        
                          // Setting m_blnCancel from outside stops the loop before the next image.
                          // The flag is cleared here so that the next load does not start out
                          // cancelled.
                          if (this.m_ctlCurrentBox == null || m_blnCancel)
                        {
                            m_blnCancel = false;
                            return;
                        }
                        
                        // The bar shows progress before each image is handled. For example, with
                        // total 4 it reads 0, 25, 50 and 75 at the top of the four iterations.
                        m_frmBar.m_ctlLoadingBar.Value = (indexall * 100) / total;
                        indexall++;

                        // The image data is passed to the box together with its target path. A
                        // null result is the signal to fetch the archive from the file service
                        // below.
                        imageBytes = m_objGetDicomData(imageUID, pathlst[imageUID]);
                        imageNo = m_ctlCurrentBox.m_intAddDicomImage(imageBytes, pathlst[imageUID]);
                        indexByServise++;
                        loadflag = true;
                       
                        if (imageBytes == null)
                        {
                            // The tips form is created synchronously on the left form's thread
                            // through Invoke. It is then shown modally through BeginInvoke so that
                            // this loop can keep running while the dialog stays open.
                            frmTipsForm p_frmTipsForm = null;
                          objFrmWSLeft.Invoke(new Action(() =>
                            {
                                p_frmTipsForm = new frmTipsForm("准备下载图片,共" + total + "张");
                            }));
                          Action   action = ()=>
                            {
                                p_frmTipsForm.ShowDialog();
                            };
                            objFrmWSLeft.BeginInvoke(action);
                            try
                            {
                                FileManager.FileServiceClient fileservice = new FileManager.FileServiceClient();
                                // The download base URL reuses the host and port of the configured
                                // file service endpoint, so file downloads go to the same server
                                // as the service calls.
                                string urlPath = "http://" + fileservice.Endpoint.Address.Uri.Authority + "/";
                                int defaultInt = 0;
                                clsPictureBoxValue[] m_objPicArr = new clsPictureBoxValue[1]; //下载完压缩包的图片
                                clsPictureBoxValue m_imageValue = null;
                                //判断下载的地址是否失效
                                if (!DownFileHelper.CheckWebStatus(urlPath + "FileService.svc"))
                                {
                                    MessageBox.Show("图像服务异常，请稍后再试");
                                    // This return leaves the whole method, not just this image.
                                    // The inner finally closes the tips form, and the outer
                                    // finally closes the progress bar.
                                    return;
                                }

                                string strFileServicePath = string.Empty;
                                string strImageArchivePath = string.Empty;
                                jalmeDor.Pacs.Opr.Doctor.Svc.Inf_clsPACS_QuerySvc objSvc1 = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                                // This asks the query service for both the server-side archive
                                // path and the file-service path of this image. When no
                                // file-service path is known, the image is skipped; continue still
                                // runs the finally that closes the tips form.
                                objSvc1.m_lngGetFileServicePath(imageUID, out strImageArchivePath, out strFileServicePath, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                if (string.IsNullOrEmpty(strFileServicePath)) continue;

                                // The server returns the archive's hash value; an empty result
                                // means no archive is available. The failure message appears only
                                // when count has reached total, so a run of missing images
                                // produces one message at the end rather than one per image.
                                string tempZip = fileservice.CompareFileHashValue(strFileServicePath, "");
                                if (string.IsNullOrEmpty(tempZip))
                                {
                                    if (count==total) 
                                    {
                                         MessageBox.Show("图像下载失败，可能是图像尚未上传。");
                                    }
                                    count++;
                                    continue;
                                }


                                // The local copy mirrors the server path from the
                                // "DcmImageArchive" segment onward, placed under the folder of the
                                // running assembly. For example, "x/DcmImageArchive/a\b.zip"
                                // becomes "<exe folder>\DcmImageArchive/a\b.zip".
                                string FileDBPath = strFileServicePath.Substring(strFileServicePath.IndexOf("DcmImageArchive"));//文件所在的数据库路径
                                string baseSrc = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                                string m_strLocalRarPath = baseSrc + "\\" + FileDBPath;
                                // m_strLocalDir keeps everything up to and including the last
                                // backslash, which is where the archive is unpacked.
                                string m_strLocalDir = m_strLocalRarPath.Substring(0, m_strLocalRarPath.LastIndexOf("\\") + 1);
                                bool isLoadFile = false;
                                // A cached archive is reused only when its local hash matches the
                                // server hash. If the hashes differ, the file is deleted and
                                // downloaded again; if there is no cached file, it is downloaded.
                                if (File.Exists(m_strLocalRarPath) && !tempZip.Equals(m_strGetHashValue(m_strLocalRarPath)))
                                {
                                    File.Delete(m_strLocalRarPath);
                                    isLoadFile = true;
                                }
                                else if(!File.Exists(m_strLocalRarPath)) isLoadFile = true;

                                
                                if (isLoadFile)
                                {
                                    // The download reports its progress through the tips form,
                                    // using count and total in the message text.
                                    DownFileHelper.DownloadFile(urlPath + strFileServicePath, m_strLocalRarPath, "正在下载第" + count + "张图片,共" + total + "张。当前", objFrmWSLeft, p_frmTipsForm);
                                }
                                // Unpacking happens only when the archive is present after the
                                // download step.
                                if (File.Exists(m_strLocalRarPath) && !File.Exists(m_strLocalDir))
                                {
                                    try
                                    {
                                        p_frmTipsForm.OnChangeTipsEventHandler("正在解压第" + count + "张图片,共" + total + "张。");
                                        ZipHelper.UnZip(m_strLocalRarPath, m_strLocalDir, "", true);
                                    }
                                    catch (Exception ex)
                                    {
                                        // If the archive cannot be unpacked, both the local copy
                                        // and the file at the archive path from the service are
                                        // deleted, so that the next attempt downloads again. count
                                        // is not advanced in this case.
                                        File.Delete(m_strLocalRarPath);
                                        File.Delete(strImageArchivePath);
                                        objFrmWSLeft.Invoke(new Action(() =>
                                        {
                                              MessageBox.Show("第"+count+"张图片压缩包损坏，请重新下载或上传该图片。");
                                        }));
                                        
                                        continue;
                                    }
                                    // count advances only after a successful unpack. It numbers
                                    // the images in the tips messages and is compared with total
                                    // for the final failure message.
                                    count++;
                                }

                                // m_objPicArr holds only its single default element here, so this
                                // loop skips that element.
                                objFrmWSLeft.Invoke(new Action(() =>
                                {
                                    if (m_objPicArr != null)
                                    {
                                        for (int j = 0; j < m_objPicArr.Length; j++)
                                        {
                                            if (m_objPicArr[j] == null)
                                                continue;
                                            byte[] bImage = m_objPicArr[j].m_bytImage;
                                        }
                                    }
                                }));
                            }
                            catch (Exception ex)
                            {
                                // Errors from the download path are shown to the user on the UI
                                // thread and do not stop the loop. The image is still added from
                                // its path below.
                                objFrmWSLeft.Invoke(new Action(() =>
                                {
                                    MessageBox.Show(ex.Message);
                                }));
                            }
                            finally
                            {
                                // The tips form is closed on every exit from the download block,
                                // including the early return and each continue.
                                this.CloseTipsForm(p_frmTipsForm);
                            }

                            // After a download, the image is loaded into the viewer straight from
                            // its local file path.
                            m_ctlCurrentBox.axViewBox.AddImageFromFile(pathlst[imageUID]);
                            }
                         
                        // i counts images whose info has been added. The cells are auto-fitted on
                        // every pass until the first info row has been processed.
                        if (i == 0)
                            m_ctlCurrentBox.axViewBox.CellsAutoFit();

                        // Patient details are attached to the viewer slot returned by
                        // m_intAddDicomImage. When the download path ran, imageNo is the slot
                        // returned for the null data.
                        m_ctlCurrentBox.m_mthSetChineseInfo(imageNo, lstImageUID[imageUID]);
                        m_ctlCurrentBox.PatientInfo = lstImageUID[imageUID];

                        #region 处理获得的图像信息
                        // The first row of the result supplies the thumbnail bytes in column 1 and
                        // the comment in column 2. If the result has no rows, the image keeps its
                        // display but gets no info entry.
                        objSvc.m_lngGetDicomImageInfo(imageUID, out dtbImage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                        if (dtbImage == null || !(dtbImage.Rows.Count > 0))
                        {
                            continue;

                        }
                        else
                        {

                            clsDicomImage objImage = null;
                            objImage = new clsDicomImage();
                            objImage.m_strUID = imageUID;
                            // DBNull columns are left unset on the clsDicomImage instead of being
                            // converted.
                            if (!(dtbImage.Rows[0][1] == System.DBNull.Value))
                            {
                                objImage.m_objSmallImage = m_mthConvertByte2Image((byte[])dtbImage.Rows[0][1]);
                            }
                            if (!(dtbImage.Rows[0][2] == System.DBNull.Value))
                            {
                                objImage.m_strComment = dtbImage.Rows[0][2].ToString();
                            }

                            // The info entry is added only after the image itself has been added
                            // above, so the two stay paired by UID.
                            m_ctlCurrentBox.m_mthAddDicomImageInfo(objImage);

                            i++;
                            
                                // For this derive version and these two hjalririas, both the
                                // progress update here and the bar clean-up in finally are
                                // skipped. Keep the three conditions identical in both places.
                                if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.五_康达_valnetra)
                                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria!= enmHjalriria.广州长大公司
                                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.ralrovan)
                                {
                                    m_frmBar.m_ctlLoadingBar.Value = (i * 100) / total;
                                }

                            //释放内存
                            dtbImage = null;
                        }
                        #endregion
                    }
                    // The completion status and the window width setup run only when the loop was
                    // entered and finished without cancellation.
                    m_ctlCurrentBox.m_strStatusContent = "图像加载完毕";
                    m_ctlCurrentBox.m_mthInitWinWidth();
                    this.m_ctlCurrentBox.Cursor = Cursors.Default;
                }
                    #endregion
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException)
            {
                // A COM exception of this type ends the load without logging or a message. The
                // finally block still runs.
                return;
            }
            catch (Exception ex)
            {

                //write err
                clsLogText objLogText = null;
                objLogText = new clsLogText();
                // Other failures are logged only. The partly filled view box is left as it is.
                objLogText.LogError(ex);




            }
            finally
            {
                //关闭进度条
                if (!jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.五_康达_valnetra)
                                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.广州长大公司
                                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.ralrovan)
                {
                    // loadflag is set once an image has been handed to the viewer. The bar is
                    // closed whenever it is still open, and m_frmBar is cleared either way.
                    loadflag = false;
                    // The bar is closed only outside the excluded configurations, matching the
                    // progress updates above.
                    if (m_frmBar != null)
                    {
                        this.m_frmBar.Close();
                    }
                    m_frmBar = null;
                    m_blnCancel = false;
                }
                // The cursor is reset on every exit, including cancellation and errors.
                this.m_ctlCurrentBox.Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Loads images series by series. The selected series are turned into numeric keys, queried
        /// for thumbnails, and the images are then added either from the
        /// lstImageUIDNew/lstFilePathNew fields or from the current selection. It sets
        /// m_blnImageLoadComplete to true only when the load runs to the end or is stopped through
        /// m_blnNeedLoadImage.
        /// </summary>
        private void m_mthSetDicomImageBySerise()
        {
            try
            {
                // The flags are set under m_objlock because another thread reads them. Clearing
                // m_blnNeedLoadImage there makes the loops below set m_blnImageLoadComplete and
                // return.
                lock (m_objlock)
                {
                    m_blnNeedLoadImage = true;
                    m_blnImageLoadComplete = false;
                }
               
                decimal[] selectedIndex = null;
                if (this.m_blnLoadImageButton)
                {
                    // With the load button, only the checked series are used; otherwise every
                    // series in the list is used. The array length decides how many rows are read
                    // from the list below.
                    selectedIndex = new decimal[objFrmWSLeft.m_lsvSerial.CheckedItems.Count];//选中的序列设置为Null 
                }
                else
                {
                    selectedIndex = new decimal[objFrmWSLeft.m_lsvSerial.Items.Count];
                }
                decimal selectimageno = 0;
                // An empty selection skips the query, the thumbnail refresh and the preview
                // update.
                if (objFrmWSLeft.m_lstSerImage != null && selectedIndex.Length != 0)
                {
                    if (objFrmWSLeft.m_lstSerImage.Count >= 0)
                    {
                        clsDcl_PACS m_dclPACS = new clsDcl_PACS();
                        string uidstr = "";
                        for (int i = 0; i < selectedIndex.Length; i++)
                        {
                            DataRow objrow = null;
                            if (this.m_blnLoadImageButton)
                            {
                                 objrow = objFrmWSLeft.m_lsvSerial.CheckedItems[i].Tag as DataRow;
                            }
                            else
                            {
                                 objrow = objFrmWSLeft.m_lsvSerial.Items[i].Tag as DataRow;
                            }
                            uidstr = uidstr + "'" + objrow["seriesuid"].ToString().Trim() + "',";
                            // Exchanged turns the series UID into the decimal key that is matched
                            // against d.numberuid in the query.
                            selectimageno = Exchanged(objrow["seriesuid"].ToString().Trim());
                          
                            selectedIndex[i] = selectimageno;
                        }

                        // This drops the trailing comma from the quoted UID list.
                        uidstr = uidstr.Substring(0, uidstr.Length - 1);
                            // The placeholders [autonumber], [patientid] and [modality] are
                            // replaced below. Only rows with status 1 and an image number of at
                            // least 1 are returned.
                            string strSql = @"select d.imagedisk,
                                       a.patientid,
                                       b.studyuid,
                                       b.studydate,
                                       b.studytime,
                                       c.seriesuid,
                                       c.modality,
                                       d.instanceuid,
                                       d.smallimage,
                                       d.printstatus,
                                       --d.imagenumber &
                                       to_number(d.imagenumber) as imagenumber
                                  from patients a, series c, studies b, images d
                                 where (a.patientid = b.patientid)
                                   and (b.studyuid = c.studyuid)
                                   and a.patientid = '[patientid]'
                                   and c.modality = '[modality]'
                                   and c.seriesuid = d.seriesuid
                                --   and d.seriesuid in ([seriesuid])
                                   and (d.numberuid = [autonumber])
                                   and d.status = 1
                                   and d.imagenumber >= 1       -- //张三 修改 2016.10.3
                                   order by c.seriesuid
                                    ";

                        int count = selectedIndex.Length;
                        string autonumber = string.Empty;
                        // Several keys are joined into an OR chain inside the existing
                        // parentheses. For example, keys 5 and 7 give "(d.numberuid = 5 or
                        // d.numberuid= 7 )"; a single key 5 gives "(d.numberuid = 5)".
                        if (count > 1)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                if (i == 0)
                                    autonumber += string.Format("{0} ", selectedIndex[i]);
                                else
                                    autonumber += string.Format("or d.numberuid= {0} ", selectedIndex[i]);
                            }

                            strSql = strSql.Replace("[autonumber]", autonumber);
                        }
                        else
                        {
                            strSql = strSql.Replace("[autonumber]", Convert.ToString(selectedIndex[0]));
                        }


                        string m_strPatientId = objFrmWSLeft.ReportDataInfo.m_strOrderNO;
                        string m_strCategoryName = objFrmWSLeft.ReportDataInfo.m_strCategoryName;
                        // The order number from the report is used as the patient id, and the
                        // category name as the modality. Single quotes are doubled so that the
                        // values stay inside their SQL string literals, and null becomes an empty
                        // string.
                        strSql = strSql.Replace("[patientid]", (m_strPatientId ?? string.Empty).Replace("'", "''")).Replace("[modality]", (m_strCategoryName ?? string.Empty).Replace("'", "''"));
                        DataTable dataTable = new DataTable();
                        List<object> pStrParaArr = new List<object>();
                        // The SQL is passed fully built, so the parameter list stays empty.
                        long l_lngqry = m_dclPACS.m_lngGetData(strSql, (byte)1, pStrParaArr, out dataTable);
                       
                            // The thumbnail list is replaced only when the query succeeds with
                            // rows. Otherwise the previous thumbnails remain in place.
                            if (l_lngqry > 0 && dataTable.Rows.Count > 0)
                            {
                                DataRow m_objRowTemp = null;
                                objFrmWSLeft.m_lstSerImage.Clear();
                                // Rows are read from last to first, so thumbnails end up in
                                // reverse query order. Rows without a thumbnail are skipped.
                                for (int i = dataTable.Rows.Count - 1; i >= 0; i--)
                                {
                                    m_objRowTemp = dataTable.Rows[i];
                                    object imgObject = m_objRowTemp["smallimage"];
                                    if (imgObject == System.DBNull.Value)
                                        continue;
                                    Image image = m_mthConvertByte2Image((byte[])imgObject);
                                    objFrmWSLeft.m_lstSerImage.Add(image);
                                }

                            }

                        //show preview image
                        if (objFrmWSLeft.checks)
                        {
                            // When the checks flag is set, the new series thumbnails are shown
                            // once and the flag is cleared; otherwise the per-image thumbnail list
                            // is shown.
                            objFrmWSLeft.m_objWSRight.m_mthLoadPreviewImage(objFrmWSLeft.m_lstSerImage);
                            objFrmWSLeft.checks = false;
                        }
                        else
                            objFrmWSLeft.m_objWSRight.m_mthLoadPreviewImage(objFrmWSLeft.m_lstImage);//加载缩略图
                    }
                }

              // If no series thumbnail exists, the method waits one second, closes the bar and
              // returns without loading images. m_blnImageLoadComplete stays false on this path.
              if (objFrmWSLeft.m_lstSerImage.Count == 0)
                {
                    //没有小图置空
                    System.Threading.Thread.Sleep(1000);
                    this.m_frmBar.Close();
                    m_frmBar = null;
                    m_blnCancel = false;
                    return;
                }
                

                // The viewer's scale quality is set before any image is added.
                m_ctlCurrentBox.axViewBox.SetScaleQuality(3);
                m_ctlCurrentBox.m_strStatusContent = "正在加载图片，请不要关闭窗口，以免发生未可预料的错误";
                this.m_ctlCurrentBox.Cursor = Cursors.WaitCursor;
                 Dictionary<string, string> pathlst=null;
                 // The current selection provides UID-to-patient and UID-to-path maps, as in the
                 // single-image load. They are used only when lstImageUIDNew is not larger.
                 Dictionary<string, clsPatientInfo> lstImageUID = m_lstGetSelectedImage(objFrmWSLeft.m_lsvImages, out pathlst);
                Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                DataTable dtbImage = null;
                object imageBytes = null;
                int imageNo = 0;
                m_ctlCurrentBox.m_mthSetDefaultSetting();
                int loadedCount = 0;
                // total starts as the size of lstImageUIDNew for the first branch and is replaced
                // in the else branch. It must be non-zero before any progress value is computed.
                int total = lstImageUIDNew.Keys.Count;
                //修复dataNew数据量大于data数据量时，启用此方法下载数据模式时可能出现异常退出 
                if (lstImageUIDNew.Keys.Count > lstImageUID.Keys.Count)
                {
                    #region 加载图像

                    m_blnCancel = false;
                    bool isend = false;
                    int indexall = 0;//for基数
                    // Each image fetches its data only when its file is missing, then gets its
                    // info row. The images are handed to the viewer series by series after this
                    // loop.
                    foreach (string imageUID in lstImageUIDNew.Keys)
                    {

                        // The stop request is read under the lock. If it is set, completion is
                        // marked before returning, so the thread that cleared the flag can see
                        // that the load has ended.
                        lock (m_objlock)
                        {
                            if (m_blnNeedLoadImage == false)
                            {
                                m_blnImageLoadComplete = true;
                                clsLogText logText = new clsLogText();
                                isend = true;
                            }
                        }
                        if (isend)
                            return;
                        if (this.m_ctlCurrentBox == null || m_blnCancel)
                        {
                            m_blnCancel = false;
                            return;
                        }
                        // The progress bar advances by iteration, as in the single-image load. For
                        // example, with total 8 the value goes up by 12 per image (integer
                        // division).
                        m_frmBar.m_ctlLoadingBar.Value = (indexall * 100) / total;
                        indexall++;

                        // Data is fetched only when the file is not yet on disk. The path is taken
                        // from lstFilePathNew.
                        if (!File.Exists(lstFilePathNew[imageUID]))
                            imageBytes = m_objGetDicomData(imageUID, lstFilePathNew[imageUID]);
                        
                        // The info fetch runs for every image, whether or not its file already
                        // existed.
                        objSvc.m_lngGetDicomImageInfo(imageUID, out dtbImage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        #region 处理获得的图像信息
                        if (dtbImage == null || !(dtbImage.Rows.Count > 0))
                        {
                            continue;

                        }
                        else
                        {

                            clsDicomImage objImage = null;
                            objImage = new clsDicomImage();
                            objImage.m_strUID = imageUID;
                            if (!(dtbImage.Rows[0][1] == System.DBNull.Value))
                            {
                                objImage.m_objSmallImage = m_mthConvertByte2Image((byte[])dtbImage.Rows[0][1]);
                            }
                            if (!(dtbImage.Rows[0][2] == System.DBNull.Value))
                            {
                                objImage.m_strComment = dtbImage.Rows[0][2].ToString();
                            }

                            m_ctlCurrentBox.m_mthAddDicomImageInfo(objImage);

                            // loadedCount counts only images with an info row, so the bar can end
                            // below 100 when rows are missing.
                            loadedCount++;

                            if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.五_康达_valnetra)
                                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.广州长大公司
                                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.ralrovan)
                            {
                                m_frmBar.m_ctlLoadingBar.Value = (loadedCount * 100) / total;
                            }
                            //释放内存
                            dtbImage = null;
                             
                        }
                        #endregion
                       
                    }
                    string starttempUid = "";
                    // indexall equals the number of keys here, because each return inside the loop
                    // skips this step. Every image's data is fetched again in dictionary order
                    // before it is given to the viewer.
                    for (int k = 0; k < indexall; k++)
                    {
                        string uid = lstImageUIDNew.ElementAt(k).Key;
                        imageBytes = m_objGetDicomData(uid, lstFilePathNew[uid]);
                        StringBuilder strverify = null;
                        string strnowpath = "";
                        // strnowpath is the folder holding the file, and the compared value is
                        // that folder's parent.
                        strnowpath = lstFilePathNew[uid].ToString().Substring(0, lstFilePathNew[uid].ToString().LastIndexOf("\\"));//本地地址
                        // A new series is added only when the parent of the file's folder changes
                        // from the previous file. For example, "C:\S\A\1\x.dcm" and
                        // "C:\S\A\2\y.dcm" share the parent "C:\S\A", so only the first of them
                        // triggers AddSerial.
                        if (starttempUid != strnowpath.Substring(0, strnowpath.LastIndexOf("\\")))
                            m_ctlCurrentBox.axViewBox.AddSerial(lstFilePathNew[uid].ToString());
                        starttempUid = strnowpath.Substring(0, strnowpath.LastIndexOf("\\"));
                    }
                     
                    #endregion
                }
                else
                {
                    // The progress divisor switches to the size of the current selection for this
                    // branch.
                    total = lstImageUID.Keys.Count;
                    m_blnCancel = false;
                    bool isend = false;
                    int indexall = 0;//for基数
                    bool issend = false;
                    // The first selected UID is held back: it is added through m_intAddDicomImage,
                    // while every other image is added from its file.
                    string sendingstr = lstImageUID.FirstOrDefault().Key;
                    foreach (string imageUID in lstImageUID.Keys)
                    {

                        lock (m_objlock)
                        {
                            if (m_blnNeedLoadImage == false)
                            {
                                m_blnImageLoadComplete = true;
                                clsLogText logText = new clsLogText();
                                isend = true;
                            }
                        }
                        if (isend)
                            return;
                        if (this.m_ctlCurrentBox == null || m_blnCancel)
                        {
                            m_blnCancel = false;
                            return;
                        }
                        m_frmBar.m_ctlLoadingBar.Value = (indexall * 100) / total;
                        indexall++;
                        //获取图像显示所需要的数据
                        if (!File.Exists(pathlst[imageUID])) imageBytes = m_objGetDicomData(imageUID,pathlst[imageUID]);
                        // The held-back first image is sent once, on the second iteration or
                        // later, as soon as its file exists on disk.
                        if (File.Exists(pathlst[sendingstr]) && !issend && indexall > 1)
                        {
                            imageBytes = m_objGetDicomData(sendingstr,pathlst[sendingstr]);
                            imageNo = m_ctlCurrentBox.m_intAddDicomImage(imageBytes,pathlst[sendingstr]);
                            issend = true;
                        }
                        // Every other image whose file exists is added from disk; the held-back
                        // first one is not.
                        if (imageUID != sendingstr && File.Exists(pathlst[imageUID])) m_ctlCurrentBox.AddImageFromFile(pathlst[imageUID]);

                        // Info rows are fetched per image, as in the branch above. Images without
                        // rows are skipped for the info entry only.
                        objSvc.m_lngGetDicomImageInfo(imageUID, out dtbImage, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        #region 处理获得的图像信息
                        if (dtbImage == null || !(dtbImage.Rows.Count > 0))
                        {
                            continue;

                        }
                        else
                        {

                            clsDicomImage objImage = null;
                            objImage = new clsDicomImage();
                            objImage.m_strUID = imageUID;
                            if (!(dtbImage.Rows[0][1] == System.DBNull.Value))
                            {
                                objImage.m_objSmallImage = m_mthConvertByte2Image((byte[])dtbImage.Rows[0][1]);
                            }
                            if (!(dtbImage.Rows[0][2] == System.DBNull.Value))
                            {
                                objImage.m_strComment = dtbImage.Rows[0][2].ToString();
                            }
                            m_ctlCurrentBox.m_mthAddDicomImageInfo(objImage);

                            loadedCount++;

                            if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.五_康达_valnetra)
                                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.广州长大公司
                                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.ralrovan)
                            {
                                m_frmBar.m_ctlLoadingBar.Value = (loadedCount * 100) / total;
                            }

                            //释放内存
                            dtbImage = null;
                        }
                        #endregion
                    }
                    // If the first image was never sent during the loop, for example because the
                    // selection has one image or its file never appeared, it is fetched and added
                    // here.
                    if (!issend)
                    {
                        imageBytes = m_objGetDicomData(sendingstr,pathlst[sendingstr]);
                        imageNo = m_ctlCurrentBox.m_intAddDicomImage(imageBytes,pathlst[sendingstr]);
                    }
                }
                  this.m_ctlCurrentBox.Cursor = Cursors.Default;
                // Completion is published under the lock only after both branches have finished
                // adding images.
                lock (m_objlock)
                {
                    m_blnImageLoadComplete = true;
                }

                   
                    m_ctlCurrentBox.m_strStatusContent = "图像加载完毕";
                    m_ctlCurrentBox.m_mthInitWinWidth();
                
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException) { clsLogText logText = new clsLogText(); }
            catch (Exception ex)
            {

                //write err
                clsLogText objLogText = null;
                // Errors are logged only. Unlike the normal end of the load, this path does not
                // set m_blnImageLoadComplete.
                objLogText = new clsLogText();
                objLogText.LogError(ex);




            }
            finally
            {
                //关闭进度条
                if (!jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.五_康达_valnetra)
                                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.广州长大公司
                                    && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.ralrovan)
                {
                    // Here m_frmBar is cleared only when it was open. Bar closing is limited to
                    // the same configurations as the progress updates.
                    if (m_frmBar != null)
                    {
                        this.m_frmBar.Close();
                        m_frmBar = null;
                    }
                    m_blnCancel = false;
                }
                // The cursor is restored on every exit, including the early returns.
                this.m_ctlCurrentBox.Cursor = Cursors.Default;
            }
        }


        #endregion

    }
}
