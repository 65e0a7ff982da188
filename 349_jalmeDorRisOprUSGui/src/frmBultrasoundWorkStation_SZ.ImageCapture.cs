/*
 * Handles the image side of the ultrasound workstation form: saving captured frames, opening the
 * track-record and batch-export windows, and serving the image view box (positive flag, file
 * naming, saving an original that may first need downloading and unzipping). It also covers
 * paging, report printing, the analysis capture interval, per-field input limits and the lesion
 * filters used by computer-aided analysis. Most paths go through the shared objController, whose
 * m_lstImage holds the patient's images and m_lstImageTemp the paged set. The selected image is
 * always found as m_intCurrentPage * ItemCount + m_intSelectIndex in m_lstImageTemp, so those
 * three values must describe the same page layout the controller used.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Emr.EditorModule;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.Base.Utility.Gui;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Ris.Opr.US.Gui.FileManager;

namespace jalmeDor.Ris.Opr.US.Gui
{
    public partial class frmBultrasoundWorkStation_SZ : frmMDI_Child_Base
    {
        #region CreateImageRelatedInfo

        /// <summary>
        /// Capture callback that saves a grabbed frame for the open report. The manager is created
        /// lazily on first use. Saving needs all four of: a current list item, its Tag, a report ID
        /// and a non-null image. The manager writes the file, fills strFilePath through ref, and
        /// can also return an annotation record, which is queued to the thread pool for background
        /// work. The finally block runs even when saving throws and the error is only logged. So if
        /// a file did reach disk, the controller still gets its image record and the current page
        /// is refreshed unless BlnIsOver is set.
        /// </summary>
        public void m_mthCaptured(object sender, jalmeDor.Ris.Control.CapturedEventArgs e)
        {
            clsRISImageInfo objRisImageInfoOriginal = null;
            clsRISImageInfo objRisImageInfoAnnotation = null;
            string strFilePath = string.Empty;
            Image imgTmpImage = null;
            try
            {
                // The image is read before any check so that a null capture simply skips the save
                // branch instead of throwing.
                imgTmpImage = e.CapturedImage;
                if (m_objManager == null)
                {
                    m_objManager = new clsImageFileManager();
                }
                if (m_objCurrentItem != null && m_objCurrentItem.Tag != null && !string.IsNullOrEmpty(m_strReportID) && imgTmpImage != null)
                {
                    // The current file time in UTC, as text, is passed to the manager as a
                    // per-capture value, so two captures in the same session get different
                    // strings.
                    string strRandom = System.Convert.ToString(DateTime.Now.ToFileTimeUtc());
                    // The Tag is cast with 'as'. If it is not a clsUltraSoundReport, reading
                    // m_strPatientID throws, and the catch below only logs the error. The 1 is a
                    // fixed argument to the manager.
                    objRisImageInfoOriginal = m_objManager.m_objSaveImageInfoWithMac(m_strReportID
                                                                                    , (m_objCurrentItem.Tag as clsUltraSoundReport).m_strPatientID
                                                                                    , "US"
                                                                                    , m_dtpRecordDate.Value
                                                                                    , imgTmpImage
                                                                                    , ref strFilePath
                                                                                    , ref objRisImageInfoAnnotation
                                                                                    , 1
                                                                                    , strRandom);

                    // Both the annotation record and the pool must exist. Otherwise the annotation
                    // is not queued, and the original image is still registered in finally.
                    if ((objRisImageInfoAnnotation != null) && (m_objThreadPool != null))
                    {
                        m_objThreadPool.m_mthAddToQueue(objRisImageInfoAnnotation);
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            finally
            {
                // Registration depends on the file really existing on disk, not only on the
                // manager having returned an info object. A failed write therefore never adds a
                // record pointing at a missing file.
                if ((!string.IsNullOrEmpty(strFilePath)) && (objRisImageInfoOriginal != null) && System.IO.File.Exists(strFilePath))
                {
                    objController.m_mthCreateImageVO(objRisImageInfoOriginal);
                    if (!BlnIsOver)
                    {
                        objController.m_mthSetPage(m_intCurrentPage);
                    }
                }
            }
        }

        /// <summary>
        /// Key handler on the capture control that forwards one function key to the capture button
        /// handler, passing null for both sender and event args.
        /// </summary>
        private void m_mthOKCaptureUserControlKeyPress(object sender, KeyEventArgs e)
        {
            clsLogText objLog = new clsLogText();
            try
            {
                if (m_pnlImgView.Controls != null)
                {
                    // Capture is bound to F4 for the one hjalriria ID and to F2 everywhere else, so
                    // each site has exactly one capture key.
                    if (e.KeyCode == Keys.F4 && clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR=="0001200")
                        m_btnCapture_Click(null, null);
                    else if (e.KeyCode == Keys.F2 && clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR != "0001200")
                        m_btnCapture_Click(null, null);
                }
            }
            catch (Exception objEx)
            {
                objLog.LogError(objEx.ToString());
            }
        }

        #endregion

        #region FormTrackRecord

        /// <summary>
        /// Reuses the track-record window while it is alive and creates a new one once it is null
        /// or disposed. It then shows the window in the MDI parent in normal state and clears
        /// ParamSet.
        /// </summary>
        private void m_mthShowTrackRecord()
        {
            try
            {
                if (m_objFrmTR == null || m_objFrmTR.IsDisposed)
                {
                    m_objFrmTR = new frmTrackRecord();
                }

                m_objFrmTR.Show_MDI_Child(this.MdiParent);
                m_objFrmTR.WindowState = FormWindowState.Normal;

                m_objFrmTR.ParamSet = false;

                // The handler is removed before it is added, so calling this method repeatedly on
                // the same window instance leaves exactly one subscription. Removing a handler
                // that was never added is a no-op in C#.
                m_objFrmTR.UserControlGarrotraTrackRecordImageSave -= m_mthSaveProblemImage;
                m_objFrmTR.UserControlGarrotraTrackRecordImageSave += m_mthSaveProblemImage;
            }
            catch (Exception objEx)
            {
                string strMessage = objEx.ToString();
                clsLogText objLog = new clsLogText();
                objLog.LogError(strMessage);
            }
        }

        private void m_btnTrackRecord_Click(object sender, EventArgs e)
        {
            m_mthShowTrackRecord();
        }

        /// <summary>
        /// Creates the track-record window if needed, subscribing the image-save handler only on
        /// creation. It then detaches the window from any MDI parent and hides it. A later
        /// m_mthShowTrackRecord call re-parents it and still keeps a single subscription because of
        /// its remove-then-add step.
        /// </summary>
        private void m_mthImageBoxDoubleClick()
        {
            if (m_objFrmTR == null || m_objFrmTR.IsDisposed)
            {
                m_objFrmTR = new frmTrackRecord();
                m_objFrmTR.UserControlGarrotraTrackRecordImageSave += m_mthSaveProblemImage;
            }
            if (m_objFrmTR.MdiParent != null)
            {
                m_objFrmTR.MdiParent = null;
            }
            m_objFrmTR.Hide();
        }
        #endregion


        #region 录入日期

        private void m_dtpRecordDate_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the picker into the read-only text as a date with zero-padded month and day;
            // the time part is dropped. The delivery and report date handlers below follow the
            // same pattern.
            m_txtRecordDate.Text = m_dtpRecordDate.Value.ToString("yyyy-MM-dd");            
        }

        #endregion

        #region 登记日期

        /// <summary>
        /// 登记日期显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dtpDeliverDate_ValueChanged(object sender, EventArgs e)
        {
            m_txtDeliverDate.Text = m_dtpDeliverDate.Value.ToString("yyyy-MM-dd");
        }

        #endregion

        #region 报告日期

        /// <summary>
        /// 报告日期显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dtpReportDate_ValueChanged(object sender, EventArgs e)
        {
            m_txtReportDate.Text = m_dtpReportDate.Value.ToString("yyyy-MM-dd");
        }

        #endregion       

        #region GeneralEvent

        /// <summary>
        /// Updates the positive flag of the selected image, but only while m_blnChangePositiveFlag
        /// is set.
        /// </summary>
        internal void ctlViewBox_PositiveChanged(int PositiveStatus)
        {
            if (m_blnChangePositiveFlag)
            {
                int imgIndex = m_intCurrentPage * ItemCount + m_intSelectIndex; //在全集合中定位图像index
                // Example: page 2 with ItemCount 12 and selection 3 gives index 27. The guard
                // returns when that index falls outside m_lstImageTemp, when the page is negative,
                // or when the image has no UID, because the server update is keyed by UID.
                if (m_intCurrentPage < 0 || objController.m_lstImageTemp.Count == 0 || imgIndex < 0 || imgIndex >= objController.m_lstImageTemp.Count
                    || string.IsNullOrWhiteSpace(objController.m_lstImageTemp[imgIndex].m_strImageUID))
                {
                    return;
                }

                // The server is updated first and the in-memory item after it, so a throwing
                // service call leaves the local flag unchanged. The returned count is not checked.
                clsServiceProxyFactory.Create<Inf_clsFileService>().m_lngUpdatePositive(objController.m_lstImageTemp[imgIndex].m_strImageUID, m_strHjalririaID, PositiveStatus);

                objController.m_lstImageTemp[imgIndex].m_intIsPositive = PositiveStatus;
            }
        }

        /// <summary>
        /// Opens or re-shows the batch export window for the current patient. The back-reference
        /// and the image list are reassigned on every call, so the window always works on the
        /// controller's current m_lstImage even when it was created for an earlier list.
        /// </summary>
        internal void ctlViewBox_ExportClick()
        {
            try
            {
                if (m_frmBultraSoundSavePic == null || m_frmBultraSoundSavePic.IsDisposed)
                {//如果没有创建过窗体实例，那么打开超声图像管理窗体的时候默认列出来当前患者所有图像
                    m_frmBultraSoundSavePic = new frmBultraSoundSavePic(this, m_txtName.Text, objController.m_lstImage);
                }
                m_frmBultraSoundSavePic.Text = m_txtName.Text + "_批量导出图片";
                m_frmBultraSoundSavePic.Show_MDI_Child(this.MdiParent);
                m_frmBultraSoundSavePic.m_frmBultrasoundWorkStation_SZ = this;
                m_frmBultraSoundSavePic.m_lstImage = objController.m_lstImage;

                if (m_frmBultraSoundSavePic.m_strPatientName != m_txtName.Text)
                {//查看大图的时候，如果右侧图像预览窗体已经打开并且窗体中的病人与大图的病人不一致的时候，需要查询出所有属于大图病人的图像，如果右侧图像预览窗体没有打开，此代码不会执行，因为在执行了窗体实例化语句的时候，已经列出来了当前病人所有图像
                    m_frmBultraSoundSavePic.m_strPatientName = m_txtName.Text;
                    m_frmBultraSoundSavePic.m_btnFind_Click(null, null);
                }
                if (m_blnShowFullPictureFlag)
                {//查看大图的时候，用这个判断语句使右侧图像预览窗体先定位到大图的一页，然后再进行查看大图的动作，进行定位
                    // strFileName is the value set by the "view full picture" menu handler. The
                    // flag is cleared right after use so that a later plain export does not jump
                    // to that image again.
                    m_frmBultraSoundSavePic.m_ShowFullPicture(strFileName);
                    m_blnShowFullPictureFlag = false;
                }
                m_frmBultraSoundSavePic.Show();
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// Menu handler for "view full picture". It needs at least one selected list item, because
        /// SelectedItems[0] throws on an empty selection. A null Tag becomes an empty file name. It
        /// then reuses the export window path with the full-picture flag raised.
        /// </summary>
        internal void 查看大图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            m_blnShowFullPictureFlag = true;
            strFileName = listViewImage.SelectedItems[0].Tag == null ? "" : listViewImage.SelectedItems[0].Tag.ToString();
            ctlViewBox_ExportClick();
        }

        /// <summary>
        /// Builds a file name of the form patient name, image type label, image UID for the
        /// selected image. Types 0 to 3 map to the manual, original, annotated and trace snapshot
        /// labels. Any other type leaves the label empty, e.g. "Name--UID". If the lookup throws,
        /// for example because the index is out of range, the error is logged and an empty string
        /// is returned.
        /// </summary>
        internal string ctl_ViewBox_GetImageName()
        {
            string Type = ""; string Type2 = "";
            try
            {
                clsRISImageInfo clsRIS = objController.m_lstImageTemp[m_intCurrentPage * ItemCount + m_intSelectIndex];
                switch (clsRIS.m_intImageType)
                {
                    case 0:
                        Type = "手工采集";
                        break;
                    case 1:
                        Type = "原图";
                        break;
                    case 2:
                        Type = "标注图";
                        break;
                    case 3:
                        Type = "轨迹快照";
                        break;
                    default:
                        break;
                }

                //命名方式：患者姓名-图像标注或者原图-图像UID
                Type2 = m_txtName.Text + "-" + Type + "-" + clsRIS.m_strImageUID;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            return Type2;
        }
        #endregion

        #region FormMethod

        /// <summary>
        /// The spin box is 1-based and the controller's pages are 0-based, so entering 3 asks for
        /// page 2.
        /// </summary>
        private void btn_gotoPage_Click(object sender, EventArgs e)
        {
            objController.m_mthSetPage((int)nud_PageIndex.Value - 1);
        }

        /// <summary>
        /// Enter in the page box acts like the go button.
        /// </summary>
        private void nud_PageIndex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_gotoPage_Click(null, null);
            }
        }

        /// <summary>
        /// Re-requests the current page so that the controller can apply the new
        /// show-invalid-images setting to what is displayed.
        /// </summary>
        private void chk_VisibleInvalidImg_CheckedChanged(object sender, EventArgs e)
        {
            objController.m_mthSetPage(m_intCurrentPage);
        }
        #endregion

        #region 打印

        /// <summary>
        /// Prints only when an ultrasound number is filled in. The printed form is drawn over a
        /// background image under the startup folder, so a missing file stops printing with a
        /// message that shows the folder. Print() then raises BeginPrint, PrintPage once per page,
        /// and EndPrint, which are handled by the three methods below.
        /// </summary>
        private void btn_Ex_Click(object sender, EventArgs e)
        {
            if (m_txtBultraSoundID.Text.Trim() != string.Empty)
            {
                if (!System.IO.File.Exists(Application.StartupPath + "//RisImages//超声检查报告单.png"))
                {
                    MessageBox.Show("无法打印，超声检查报告单背景图片丢失，路径：" + Application.StartupPath + @"\RisImages");
                    return;
                }
                printDocument3.Print();
            }
        }

        /// <summary>
        /// Lets the controller prepare its page data before the first PrintPage event of this
        /// document.
        /// </summary>
        private void printDocument3_BeginPrint(object sender, PrintEventArgs e)
        {
            objController.m_mthInitialPrintData3();
        }

        private void printDocument3_EndPrint(object sender, PrintEventArgs e)
        {
            objController.m_mthEndPrint();
        }

        private void printDocument3_PrintPage(object sender, PrintPageEventArgs e)
        {
            objController.m_mthPrintPage3(e);
        }

        #endregion

        #region 分析相关

        /// <summary>
        /// Accepts any integer other than zero from the combo text and applies it to whichever live
        /// view exists. It then stores the value for the logged-in employee through the file
        /// service. The success message appears only when the service reports more than zero
        /// affected rows. Text that does not parse, or zero, changes nothing.
        /// </summary>
        private void btn_SaveIntervalInfo_Click(object sender, EventArgs e)
        {
            int res1 = 0;
            if (int.TryParse(m_cboAnalysisInterval.Text.ToString(), out res1) && res1 != 0)
            {
                if (m_objUSBConvexProbeView != null)
                    m_objUSBConvexProbeView.m_intAnalysisInterval = res1;

                if (m_objOKImgView != null)
                    m_objOKImgView.m_intAnalysisInterval = res1;

                if (clsServiceProxyFactory.Create<Inf_clsFileService>().m_lngUpdateIntervalInfo(LoginInfo.m_strEmpID, 0, res1,m_strHjalririaID) > 0)
                {
                    MessageBox.Show("设置成功，采集间隔时间已更改！");
                }
            }
        }
        
        /// <summary>
        /// Fills the interval choices, then selects the employee's saved interval. Only rows with
        /// business code "002" are used in both lookups. The item list is cleared only when the
        /// first query returns rows, so an empty result keeps the existing items. There is no try
        /// block here, so a service error or a non-numeric intervals_int value reaches the caller.
        /// </summary>
        public void m_mthIntervalComboBoxLoad(string m_strEmpID)
        {
            Inf_clsFileService objFileService = clsServiceProxyFactory.Create<Inf_clsFileService>();
            DataTable dtbTemp = new DataTable();

            if (objFileService.m_lngGetIntervalComboBoxInfo(m_strHjalririaID, out dtbTemp) > 0 && dtbTemp.Rows.Count > 0)
            {
                m_cboAnalysisInterval.Items.Clear();
                foreach (DataRow drvTmpRow in dtbTemp.Rows)
                {
                    if (drvTmpRow["businesscode_chr"].ToString() == "002")
                    {
                        m_cboAnalysisInterval.Items.Add(drvTmpRow["itemtext_vchr"]);
                    }
                }
            }
            dtbTemp.Clear();
            int iTmpInterval = 0;
            if (objFileService.m_lngGetIntervalInfoByEmpId(m_strEmpID, m_strHjalririaID, out dtbTemp) > 0 && dtbTemp != null && dtbTemp.Rows.Count > 0)
            {
                foreach (DataRow drvTmpRow in dtbTemp.Rows)
                {
                    if (drvTmpRow["businesscode_chr"].ToString() == "002")
                    {
                        // When several matching rows exist, the last one wins.
                        iTmpInterval = int.Parse(drvTmpRow["intervals_int"].ToString());
                    }
                }
                // A saved interval of zero, or no matching row, leaves the combo text and both
                // views untouched.
                if (iTmpInterval != 0)
                {
                    m_cboAnalysisInterval.Text = iTmpInterval.ToString();
                    if (m_objUSBConvexProbeView != null)
                        m_objUSBConvexProbeView.m_intAnalysisInterval = iTmpInterval;
                    if (m_objOKImgView != null)
                        m_objOKImgView.m_intAnalysisInterval = iTmpInterval;
                }
            }
        }
      
        #endregion

        #region "影像文件生成"

        /// <summary>
        /// Saves the selected image to p_strSaveImagePath. If the local file is missing, it first
        /// fetches a zipped copy from object storage or the web file service and extracts it. The
        /// selected image is looked up outside the try, so the current page and selection must
        /// index into m_lstImageTemp.
        /// </summary>
        internal void ctl_ViewBox_SaveOriginalImage(string p_strSaveImagePath)
        {
            clsRISImageInfo objNeedImage = objController.m_lstImageTemp[m_intCurrentPage * ItemCount + m_intSelectIndex];

            bool download = false;
            bool pingState = true;
            frmTipsForm frmTips = null;
            clsLogText objLog = new clsLogText();
            string webServerPath = null;
            try
            {
                // A download is attempted only when a file name is known but the file is absent
                // locally. The web service host is taken from the WCF client's endpoint and probed
                // first, and an unreachable service disables the download path.
                if (objNeedImage != null && !string.IsNullOrWhiteSpace(objNeedImage.m_strFileName) && !File.Exists(objNeedImage.m_strFileName))
                {
                    download = true;

                    FileServiceClient FileClient = new FileServiceClient();
                    webServerPath = "http://" + FileClient.Endpoint.Address.Uri.Authority + "/";
                    //添加网站是否可用的检察
                    if (!DownFileHelper.CheckWebStatus(webServerPath + "FileService.svc"))
                    {
                        pingState = false;
                    }
                }


                #region 创建存储实例
                //存储对象
                if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                {
                    ObjectStorage = GARROTRAObjectStorageTool.Create(int.Parse(m_strImageFormOSS));
                }
                #endregion

                if (objNeedImage != null && download && pingState)
                {
                    // Without a server-relative path there is nothing to fetch, so the user is
                    // told the file is not on the server and nothing is saved.
                    if (string.IsNullOrEmpty(objNeedImage.m_strFileServerRelativePath))
                    {
                        MessageBox.Show("服务器中未找到改文件！");
                        return;
                    }
                    string rebuildFileName = "";
                    string zipPath = "";
                    string unZipPath = "";
                    this.m_mthRebuildPath(objNeedImage.m_strFileName, out rebuildFileName, out zipPath, out unZipPath);
                    // The image record is repointed to the rebuilt local path, so later reads in
                    // this method, and elsewhere through the shared record, use the archive
                    // location under the startup folder.
                    if (!string.IsNullOrEmpty(rebuildFileName))
                    {
                        objNeedImage.m_strFileName = rebuildFileName;
                    }

                    try
                    {
                        //uid文件(带路径)存在则不执行下载
                        if (System.IO.File.Exists(zipPath))
                        {
                            download = false;
                        }
                        if (download)
                        {
                            if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                            {
                                string md5 = string.Empty;
                                // Object storage writes to a fixed path, so the zip's directory is
                                // created first. The HTTP helper is given the target path and the
                                // layout panel directly.
                                string Directors = zipPath.Substring(0, zipPath.LastIndexOf("\\") + 1);
                                if (!System.IO.Directory.Exists(Directors))
                                {
                                    System.IO.Directory.CreateDirectory(Directors);
                                }
                                ObjectStorage.DownLoadObject(objNeedImage.m_strFileServerRelativePath, zipPath, ref md5);
                            }
                            else
                            {
                                DownFileHelper.DownloadFile(webServerPath + objNeedImage.m_strFileServerRelativePath, zipPath, "", this.tableLayoutPanel1, frmTips);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        objLog.LogError(string.Format("[DownloadZipError][Exception:{0}][ReportID:{1}][Path:{2}]", ex.Message, objNeedImage.m_strReportID, rebuildFileName));
                    }
                    // Extraction runs only when a zip is present and the image itself is not, so
                    // an already extracted image is never overwritten.
                    if (System.IO.File.Exists(zipPath) && !System.IO.File.Exists(rebuildFileName))
                    {
                        frmTips = new frmTipsForm("");
                        try
                        {
                            ZipHelper.UnZip(zipPath, unZipPath, "", true);
                        }
                        catch (Exception ex)
                        {
                            objLog.LogError(string.Format("[UnZipError][Exception:{0}][ReportID:{1}][Path:{2}]", ex.Message, objNeedImage.m_strReportID, rebuildFileName));
                            // A zip that fails to extract is deleted together with any partial
                            // image, so the next attempt downloads it again instead of reusing a
                            // broken archive.
                            try
                            {
                                System.IO.File.Delete(zipPath);
                                System.IO.File.Delete(objNeedImage.m_strFileName);

                            }
                            catch (Exception er)
                            {
                                objLog.LogError(er.ToString());
                            }
                            return;
                        }
                    }

                }
                if (objNeedImage != null)
                {
                    // Example: source "...\a.jpg" and target "C:\out\b.bmp" give "C:\out\b.jpg".
                    // The target keeps its folder and base name but takes the source file's
                    // extension. The bitmap is disposed by using, which releases the source file.
                    using (Bitmap ff = new Bitmap(objNeedImage.m_strFileName))
                    {
                        string extension = objNeedImage.m_strFileName.Substring(objNeedImage.m_strFileName.LastIndexOf(".") + 1, objNeedImage.m_strFileName.Length - objNeedImage.m_strFileName.LastIndexOf(".") - 1);
                        p_strSaveImagePath = p_strSaveImagePath.Substring(0, p_strSaveImagePath.LastIndexOf(".") + 1) + extension;
                        ff.Save(p_strSaveImagePath);
                    }
                }
            }
            catch (Exception objEx)
            {
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// Maps a stored image path to a local path under the startup folder, plus the zip path and
        /// extraction folder that go with it.
        /// </summary>
        private void m_mthRebuildPath(string p_strFileName, out string p_strRebuildFileName, out string p_strZipPath, out string p_strUnZipPath)
        {
            p_strRebuildFileName = "";
            p_strZipPath = "";
            p_strUnZipPath = "";
            bool blnExitFlag = false;
            #region  多磁盘检索
            if (!string.IsNullOrEmpty(p_strFileName))
            {
                if (p_strFileName.Contains(m_strDefaultArchiveFolder))
                {
                    // Example: with archive folder "Arc" and "D:\x\Arc\sub\a.jpg", the split gives
                    // "D:\x\" and "\sub\a.jpg". The rebuilt file is StartupPath\Arc\sub\a.jpg, the
                    // zip is that path plus ".zip", and the unzip folder is StartupPath\Arc\sub\.
                    // Empty pieces are dropped, so a path that starts with the folder name yields
                    // fewer pieces.
                    string[] tmpArray = p_strFileName.Split(new string[] { m_strDefaultArchiveFolder }, StringSplitOptions.RemoveEmptyEntries);
                    if (tmpArray != null && tmpArray.Length > 1)
                    {
                        blnExitFlag = true;
                        p_strRebuildFileName = string.Format("{0}\\{1}{2}", Application.StartupPath, m_strDefaultArchiveFolder, tmpArray[1].ToString().Trim());
                        p_strZipPath = string.Format("{0}.zip", p_strRebuildFileName, tmpArray[1].ToString().Trim());
                        p_strUnZipPath = p_strRebuildFileName.Substring(0, p_strRebuildFileName.LastIndexOf(@"\") + 1);
                    }
                }
            }
            // When the archive folder is not found, the stored path is kept as is, with ".zip"
            // appended for the archive and its own directory used for extraction.
            if (!blnExitFlag)
            {
                p_strRebuildFileName = p_strFileName;
                p_strZipPath = string.Format("{0}.zip", p_strFileName);
                p_strUnZipPath = p_strFileName.Substring(0, p_strFileName.LastIndexOf(@"\") + 1);
            }
            #endregion
        }

        #endregion
        
        /// <summary>
        /// Opens the related-records dialog modally, only when both the patient ID and the site ID
        /// are non-blank.
        /// </summary>
        private void btn_OpenDependForm_Click(object sender, EventArgs e)
        {
            if (m_strPatientID != null && !string.IsNullOrWhiteSpace(m_strPatientID) && m_strHjalririaID != null && !string.IsNullOrWhiteSpace(m_strHjalririaID))
            {
                frmOpenForm frmExec = new frmOpenForm(m_strPatientID, m_strHjalririaID, m_strPatientID, null);
                frmExec.ShowDialog();
            }
        }

        /// <summary>
        /// Leaving a non-blank age field runs the birth-date leave logic so that the two fields
        /// stay consistent.
        /// </summary>
        private void m_txtAge_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(m_txtAge.Text.Trim()))
            {
                m_dtpBirth_Leave(null, null);
            }
        }

        #region 基本信息文本限制

        /// <summary>
        /// Counts display width in bytes: each character counts 1, and each character that ASCII
        /// encodes as '?' (byte 63) counts 2. Non-ASCII characters such as Chinese become '?' under
        /// ASCIIEncoding, and a literal '?' is counted the same way. Example: "ab" followed by two
        /// Chinese characters gives 2 + 2 * 2 = 6. Null, empty or whitespace-only input returns 0,
        /// and so does any exception.
        /// </summary>
        public int m_mthGetStringLength(string p_strMessage)
        {
            int count = 0;//统计总字节数(汉字2个字符，其余1个)  
            ASCIIEncoding ascii = null;
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strMessage))
                {
                    ascii = new ASCIIEncoding();

                    byte[] byteArray = ascii.GetBytes(p_strMessage);

                    if (byteArray != null && byteArray.Length > 0)
                    {
                        foreach (byte b in byteArray)
                        {
                            if (b == 63)
                            {
                                count++;
                            }
                            count++;
                        }
                    }
                }             

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            finally
            {
                if (ascii != null)
                {
                    ascii = null;
                }
            }
            return count;
        }

        /// <summary>
        /// Blocks typing once the address already measures 50 or more units. Backspace (char 8) and
        /// Enter are always let through so the user can still delete text or move on. The check
        /// uses the text before the key is applied.
        /// </summary>
        private void m_txtAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (m_txtAddress != null)
                {
                    if (m_mthGetStringLength(m_txtAddress.Text) >= 50)
                    {
                        if (e.KeyChar != (char)8 && e.KeyChar != '\r')
                        {
                            e.Handled = true;
                            MessageBox.Show("输入地址已经达到限制长度，请确认！");
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// Keeps the birth date between 150 years before the current date held in m_datCurrentDate
        /// and that date itself. Any value outside the range, and the DateTime min and max values,
        /// are reset to that date. Setting Value inside this handler raises ValueChanged again, but
        /// the reset value passes both tests, so the re-entry stops after one pass.
        /// </summary>
        private void m_dtpBirth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                DateTime dtmServerTime = m_datCurrentDate;

                if (m_dtpBirth.Value != DateTime.MaxValue && m_dtpBirth.Value != DateTime.MinValue)
                {
                    if (dtmServerTime.AddYears(-150) >= m_dtpBirth.Value)
                    {
                        m_dtpBirth.Value = dtmServerTime;
                        MessageBox.Show("输入的出生日期距今超过了150年了，请确认！");
                    }
                    else if (m_dtpBirth.Value > dtmServerTime)
                    {
                        m_dtpBirth.Value = dtmServerTime;
                        MessageBox.Show("输入的出生日期不可以是今天之后，请确认！");
                    }
                }
                else
                {
                    m_dtpBirth.Value = dtmServerTime;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// Hospital visit count: only digits are accepted, up to 3 units of text. Backspace and
        /// Enter always pass.
        /// </summary>
        private void m_txtBinTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (m_txtBinTime != null)
                {
                    if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '\r')
                    {
                        e.Handled = true;
                        MessageBox.Show("只能输入数字，请确认！");
                    }
                    else if (m_mthGetStringLength(m_txtBinTime.Text) >= 3)
                    {
                        if (e.KeyChar != (char)8 && e.KeyChar != '\r')
                        {
                            e.Handled = true;
                            MessageBox.Show("输入住院次数已经达到限制长度，请确认！");
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// Bed number is limited to 7 units, with any characters allowed.
        /// </summary>
        private void m_txtBedNO_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (m_txtBedNO != null)
                {
                    if (m_mthGetStringLength(m_txtBedNO.Text) >= 7)
                    {
                        if (e.KeyChar != (char)8 && e.KeyChar != '\r')
                        {
                            e.Handled = true;
                            MessageBox.Show("输入住院床号已经达到限制长度，请确认！");
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// Phone number: digits only, up to 11 units.
        /// </summary>
        private void m_txtTel_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (m_txtTel != null)
                {
                    if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar != '\r')
                    {
                        e.Handled = true;
                        MessageBox.Show("只能输入数字，请确认！");
                    }
                    else if (m_mthGetStringLength(m_txtTel.Text) >= 11)
                    {
                        if (e.KeyChar != (char)8 && e.KeyChar != '\r')
                        {
                            e.Handled = true;
                            MessageBox.Show("输入手机号码已经达到限制长度，请确认！");
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// A minus sign is swallowed silently with no message. Other input is limited to 15 units.
        /// </summary>
        private void m_txtAge_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (m_txtAge != null)
                {
                    if (e.KeyChar == '-')
                    {
                        e.Handled = true;
                    }
                    else if (m_mthGetStringLength(m_txtAge.Text) >= 15)
                    {
                        if (e.KeyChar != (char)8 && e.KeyChar != '\r')
                        {
                            e.Handled = true;
                            MessageBox.Show("输入年龄已经达到限制长度，请确认！");
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        #endregion

        #region 推送图像完成回调
        /// <summary>
        /// Callback for a finished image push. The argument arrives as object, and only a
        /// clsRISImageInfo is forwarded to the controller; anything else, including null, is
        /// ignored.
        /// </summary>
        public void m_mthSendToReport(object p_objInfo)
        {
            try
            {
                if (p_objInfo != null && p_objInfo is clsRISImageInfo)
                {
                    clsRISImageInfo objRisImageInfo = p_objInfo as clsRISImageInfo;
                    objController.m_mthSendImageToReport(objRisImageInfo);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Resets the controller's print state before a report print job: page counter 0, total 1,
        /// and no cached report or image list, so each job starts from scratch.
        /// </summary>
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                objController.m_intCurrentPrintPage = 0;
                objController.m_intTotalPrintPages = 1;
                objController.m_objPrintReport = null;
                objController.m_lstPrintImageInfo = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// Resets the same four fields after the job, so that no report or image list stays held by
        /// the controller between prints.
        /// </summary>
        private void printDocument1_EndPrint(object sender, PrintEventArgs e)
        {
            try
            {
                objController.m_intCurrentPrintPage = 0;
                objController.m_intTotalPrintPages = 1;
                objController.m_objPrintReport = null;
                objController.m_lstPrintImageInfo = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// Each page is drawn by the controller with the second argument false. Errors are logged
        /// instead of thrown out of the print loop.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                objController.m_mthBUltraSoundReportPrintPage(e, false);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }


       
        #region 计算机辅助分析相关
        /// <summary>
        /// Shows the hint "tick to focus on subclass: malignant mass" on hover. A new ToolTip is
        /// created on each entry; the other checkbox hover handlers below work the same way.
        /// </summary>
        private void checkBox_cls1_MouseEnter(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(checkBox_cls1, "勾选关注细分类：恶性肿块");
        }

        private void checkBox_cls2_MouseEnter(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(checkBox_cls2, "勾选关注细分类：淋巴结");
        }

        private void checkBox_cls3_MouseEnter(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(checkBox_cls3, "勾选关注细分类：肿块");
        }

        private void checkBox_cls4_MouseEnter(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(checkBox_cls4, "勾选关注细分类：囊肿");
        }

        private void checkBox_cls5_MouseEnter(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(checkBox_cls5, "勾选关注细分类：增生");
        }

        private void checkBox_switch_MouseEnter(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(checkBox_switch, "勾选显示病灶分类名");
        }

        /// <summary>
        /// Reads the analysis checkboxes into three outputs. iFlag is 1 when lesion class names
        /// should be shown and 0 otherwise. detailsStr lists the ticked subclass numbers, e.g.
        /// boxes 1 and 3 give "1,3". filterStr lists the ticked filters, e.g. "Breast,Double". No
        /// ticks give an empty string, because the trailing comma is trimmed.
        /// </summary>
        public void GetCheckBoxsState(ref int iFlag, ref string detailsStr, ref string filterStr)
        {
            int tmpLabel = 0;
            if (checkBox_switch.Checked)
            {
                tmpLabel = 1;
            }
            iFlag = tmpLabel;

            string tmpDetailsStr = "";
            if (checkBox_cls1.Checked)
            {
                tmpDetailsStr = tmpDetailsStr + "1" + ",";
            }
            if (checkBox_cls2.Checked)
            {
                tmpDetailsStr = tmpDetailsStr + "2" + ",";
            }
            if (checkBox_cls3.Checked)
            {
                tmpDetailsStr = tmpDetailsStr + "3" + ",";
            }
            if (checkBox_cls4.Checked)
            {
                tmpDetailsStr = tmpDetailsStr + "4" + ",";
            }
            if (checkBox_cls5.Checked)
            {
                tmpDetailsStr = tmpDetailsStr + "5" + ",";
            }
            tmpDetailsStr = tmpDetailsStr.TrimEnd(',');
            detailsStr = tmpDetailsStr;

            string tmpFilterStr = "";
            if (ckb_Breast.Checked)
            {
                tmpFilterStr = tmpFilterStr + "Breast" + ",";
            }
            if (ckb_Color.Checked)
            {
                tmpFilterStr = tmpFilterStr + "Color" + ",";
            }
            if (ckb_Double.Checked)
            {
                tmpFilterStr = tmpFilterStr + "Double" + ",";
            }
            tmpFilterStr = tmpFilterStr.TrimEnd(',');
            filterStr = tmpFilterStr;
        }

        /// <summary>
        /// Re-applies the lesion display and analysis filters and redraws lesions on the stored
        /// images. It runs only when m_blnIs64Process is set. When both views exist only the OK
        /// view is used, because of the else-if.
        /// </summary>
        private void DrawSelectedLesion()
        {
            if (!m_blnIs64Process)
                return;
            if ((m_objOKImgView != null) || (m_objUSBConvexProbeView != null))
            {
                int flag = 0;
                string details = "";
                string filter = "";
                GetCheckBoxsState(ref flag, ref details, ref filter);
                bool flagOKImgView = false;
                bool flagUSBConvexView = false;

                if (this.m_objOKImgView != null)
                {
                    flagOKImgView = true;
                    m_objOKImgView.m_mthSetCheckState4Show(flag, details);
                    m_objOKImgView.m_mthSetCheckState4Analysis(filter);
                }
                else if (this.m_objUSBConvexProbeView != null)
                {
                    flagUSBConvexView = true;
                    m_objUSBConvexProbeView.m_mthSetCheckState4Show(flag, details);
                    m_objUSBConvexProbeView.m_mthSetCheckState4Analysis(filter);
                }

                if (this.objController.m_lstImage != null)
                {
                    foreach (clsRISImageInfo info in objController.m_lstImage)
                    {
                        // Types 0, 2 and 3 (manual, annotated and trace snapshot by the naming
                        // switch above) are skipped, so the original images and any other types
                        // are redrawn.
                        if (info != null && info.m_intImageType != 2 && info.m_intImageType != 0 && info.m_intImageType != 3)
                        {
                            string filename = info.m_strFileName;
                            if (flagOKImgView)
                            {
                                m_objOKImgView.m_mthDrawSelectedLesion(filename);
                            }
                            else if (flagUSBConvexView)
                            {
                                m_objUSBConvexProbeView.m_mthDrawSelectedLesion(filename);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The checkbox is disabled for the duration of the synchronous redraw and enabled again
        /// afterwards. The other subclass handlers below repeat this pattern.
        /// </summary>
        private void checkBox_cls1_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_cls1.Enabled = false;
            DrawSelectedLesion();
            checkBox_cls1.Enabled = true;
        }

        private void checkBox_cls3_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_cls3.Enabled = false;
            DrawSelectedLesion();
            checkBox_cls3.Enabled = true;
        }

        private void checkBox_cls2_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_cls2.Enabled = false;
            DrawSelectedLesion();
            checkBox_cls2.Enabled = true;
        }

        private void checkBox_cls4_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_cls4.Enabled = false;
            DrawSelectedLesion();
            checkBox_cls4.Enabled = true;

        }

        private void checkBox_cls5_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_cls5.Enabled = false;
            DrawSelectedLesion();
            checkBox_cls5.Enabled = true;
        }
        #endregion

        /// <summary>
        /// After the base handler runs, any visibility change while m_blnIsNull is set closes the
        /// form.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (m_blnIsNull)
            {
                this.Close();
            }

        }
    }
}
