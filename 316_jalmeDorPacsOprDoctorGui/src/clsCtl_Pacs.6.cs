/*
 * Loads study images into a DICOM view box and opens the viewer when a patient row is
 * double-clicked. The double-click handler picks or builds the view box: in double-screen mode it
 * reuses or creates a right-hand viewer window, otherwise it uses the left form's own box. It then
 * fills in the patient details and chooses a loader by modality. The series loader first queries
 * thumbnails for the listed series to fill the preview strip. It then walks the selected image
 * UIDs, updating m_frmBar's progress and re-reading m_blnNeedLoadImage under m_objlock so that
 * clearing that flag stops the load, and finally adds image files to the box. The FormClosed
 * handler resets the left form's viewer state so the next double-click builds a new window.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.Base.Gui;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Pacs.Control.Gui;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using jalmeDor.Pacs.Print.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// 描    述: 影像检查单浏览/诊断业务控制类
    /// </summary>
    public partial class clsCtl_Pacs : clsController_Base
    {
        /// <summary>
        /// 【新版】载入单个序列图像文件到显示窗口
        /// </summary>   
        private void m_mthSetDicomImageBySeriseEX()
        {
            // Every exception is caught below and only a clsLogText is created, so a failure ends
            // the load without a message; the finally block still runs.
            try
            {
                // Marks a new load as wanted and not yet finished; each image loop re-reads
                // m_blnNeedLoadImage under the same lock and stops once it has been cleared.
                lock (m_objlock)
                {
                    m_blnNeedLoadImage = true;
                    m_blnImageLoadComplete = false;
                }

                Decimal[] lngAutoNO = null;


                //是否加载选中的图片
                if (m_blnLoadImageButton)
                {
                    // Sized to the checked series when m_blnLoadImageButton is set, otherwise to
                    // every series row; with no rows the thumbnail query below is skipped.
                    lngAutoNO = new Decimal[objFrmWSLeft.m_lsvSerial.CheckedItems.Count];
                }
                else
                {
                    lngAutoNO = new Decimal[objFrmWSLeft.m_lsvSerial.Items.Count];
                }
                Decimal temp = 0;


                if (objFrmWSLeft.m_lstSerImage != null && lngAutoNO.Length > 0)
                {
                    if (objFrmWSLeft.m_lstSerImage.Count >= 0)
                    {

                        #region 查询出各个序列中的第一张图片
                        clsDcl_PACS cls_dlc_Pacs = new clsDcl_PACS();
                        string strSeriesuIDs = "";
                        DataRow dtrSerTemp = null;

                        #region 查询出各个序列中的第一张图片
                        // Each row's Tag is expected to be a DataRow with a seriesuid column; if
                        // it is not, the as-cast yields null and the indexer throws into the
                        // catch.
                        for (int i = 0; i < lngAutoNO.Length; i++)
                        {
                            if (m_blnLoadImageButton)
                            {
                                dtrSerTemp = objFrmWSLeft.m_lsvSerial.CheckedItems[i].Tag as DataRow;
                            }
                            else
                            {
                                dtrSerTemp = objFrmWSLeft.m_lsvSerial.Items[i].Tag as DataRow;
                            }

                            strSeriesuIDs += "'" + dtrSerTemp["seriesuid"].ToString().Trim() + "',";
                            // Exchanged turns the trimmed series UID into the decimal that the
                            // query below matches against images.numberuid.
                            temp = Exchanged(dtrSerTemp["seriesuid"].ToString().Trim());
                            lngAutoNO[i] = temp;
                        }
                        strSeriesuIDs = strSeriesuIDs.Substring(0, strSeriesuIDs.Length - 1);

                        //查询各个图片的 autono
                        string strSQLImageAutoNo = @"select d.imagedisk,
                                       a.patientid,
                                       b.studyuid,
                                       b.studydate,
                                       b.studytime,
                                       c.seriesuid,
                                       c.modality,
                                       d.instanceuid,
                                       d.smallimage,
                                       d.printstatus,
                                       --d.imagenumber *
                                       to_number(d.imagenumber) as imagenumber
                                  from patients a, series c, studies b, images d
                                 where (a.patientid = b.patientid)
                                   and (b.studyuid = c.studyuid)
                                   and a.patientid = '[patientid]'
                                   and c.modality = '[modality]'
                                   and c.seriesuid = d.seriesuid 
                                   and (d.numberuid = [autonumber])
                                   and d.status = 1
                                   and d.imagenumber >= 1
                                   order by c.seriesuid";


                        int intAutoNoCount = lngAutoNO.Length;
                        string strAutoNo = String.Empty;


                        // With numbers 12 and 34 the text becomes "12 or d.numberuid= 34 ", so the
                        // template's parenthesised condition reads (d.numberuid = 12 or
                        // d.numberuid= 34 ); a single number is inserted alone.
                        if (intAutoNoCount > 1)
                        {
                            for (int i = 0; i < intAutoNoCount; i++)
                            {
                                if (i == 0)
                                    strAutoNo += string.Format("{0} ", lngAutoNO[i]);
                                else
                                    strAutoNo += string.Format("or d.numberuid= {0} ", lngAutoNO[i]);
                            }

                            strSQLImageAutoNo = strSQLImageAutoNo.Replace("[autonumber]", strAutoNo);
                        }
                        else
                        {
                            strSQLImageAutoNo = strSQLImageAutoNo.Replace("[autonumber]", Convert.ToString(lngAutoNO[0]));
                        }




                        string id = objFrmWSLeft.ReportDataInfo.m_strOrderNO;
                        string category = objFrmWSLeft.ReportDataInfo.m_strCategoryName;

                        // The patient placeholder gets the order number and the modality
                        // placeholder the category name, each with single quotes doubled so they
                        // stay inside the SQL string literals; a null value becomes empty.
                        strSQLImageAutoNo = strSQLImageAutoNo.Replace("[patientid]", (id ?? string.Empty).Replace("'", "''")).Replace("[modality]", (category ?? string.Empty).Replace("'", "''"));
                        DataTable dtbImageTemp = new DataTable();

                        List<object> parms = new List<object>();

                        // All values are already written into the SQL text, so the parameter list
                        // is empty; rows are read only when the returned count is positive.
                        Int64 Mcount = cls_dlc_Pacs.m_lngGetData(strSQLImageAutoNo, 1, parms, out dtbImageTemp);


                        // The preview list is cleared only when rows come back; otherwise the
                        // earlier thumbnails stay and are passed to the preview again.
                        if (Mcount > 0 && dtbImageTemp.Rows.Count > 0)
                        {

                            DataRow dr = null;
                            objFrmWSLeft.m_lstSerImage.Clear();
                            // Walking rows from last to first puts the thumbnails in reverse of
                            // the query's seriesuid order; a row with a null smallimage adds
                            // nothing.
                            for (int j = dtbImageTemp.Rows.Count - 1; j >= 0; j--)
                            {
                                dr = dtbImageTemp.Rows[j];
                                object main = dr["smallimage"];
                                if (main == DBNull.Value)
                                {
                                }
                                else
                                {
                                    System.Drawing.Image iptempImage = m_mthConvertByte2Image((byte[])main);
                                    objFrmWSLeft.m_lstSerImage.Add(iptempImage);
                                }
                            }
                        }

                        // Called even when the query returned nothing, so the preview is refreshed
                        // with whatever the list holds.
                        objFrmWSLeft.m_objWSRight.m_mthLoadPreviewImage(objFrmWSLeft.m_lstSerImage);
                        #endregion
                    }
                }


                #endregion


                m_ctlCurrentBox.axViewBox.SetScaleQuality(3);
                m_ctlCurrentBox.m_strStatusContent = "正在加载图片，请不要关闭窗口，以免发生未可预料的错误";

                this.m_ctlCurrentBox.Cursor = Cursors.WaitCursor;


                Dictionary<String, string> lstFilePath = null;


                // Returns the selected image UIDs from m_lsvImages and fills lstFilePath with each
                // UID's file path; the loops below index both dictionaries by the same key.
                Dictionary<String, clsPatientInfo> lstImageUID = m_lstGetSelectedImage(objFrmWSLeft.m_lsvImages, out lstFilePath);


                Inf_clsPACS_QuerySvc objPACS_QueryServices = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                DataTable dtbImageList = null;
                Object objDicomData = null;
                int ii = 0;

                m_ctlCurrentBox.m_mthSetDefaultSetting();

                int brr = 0;
                // lstImageUIDNew and lstFilePathNew are class fields. When they hold more UIDs
                // than the current selection, they drive the load and every visited image is added
                // as a file. Otherwise only the first selected image is added, together with its
                // DICOM data.
                if (lstImageUIDNew.Keys.Count > lstImageUID.Keys.Count)
                {
                    int intCountImages = lstImageUIDNew.Keys.Count;
                    m_blnCancel = false;


                    bool blnIsBcak = false;
                    int roce = 0;
                    // Each pass first checks the stop flag and m_blnCancel; either one returns at
                    // once and leaves the progress form to the finally block.
                    foreach (String strIUID in lstImageUIDNew.Keys)
                    {
                        lock (m_objlock)
                        {
                            if (!m_blnNeedLoadImage)
                            {
                                m_blnImageLoadComplete = true;
                                clsLogText logtxt = new clsLogText();
                                blnIsBcak = true;

                            }
                        }

                        if (blnIsBcak)
                        {
                            return;
                        }

                        if ((m_ctlCurrentBox == null) || (m_blnCancel))
                        {
                            m_blnCancel = false;
                            return;
                        }

                        // Progress is set before the increment, so with 4 images the bar reads 0,
                        // 25, 50 and 75; roce ends as the number of UIDs visited.
                        m_frmBar.m_ctlLoadingBar.Value = (roce * 100) / intCountImages;
                        roce++;

                        objDicomData = m_objGetDicomData(strIUID, lstFilePathNew[strIUID]);

                        // An image entry is added only when dtbImageList holds rows, taking
                        // thumbnail bytes from column 1 and comment text from column 2 of its
                        // first row.
                        if ((dtbImageList == null) || (dtbImageList.Rows.Count <= 0))
                        {
                            continue;
                        }
                        clsDicomImage objDicomImage = new clsDicomImage();

                        objDicomImage.m_strUID = strIUID;
                        if (dtbImageList.Rows[0][1] != DBNull.Value)
                        {
                            objDicomImage.m_objSmallImage = m_mthConvertByte2Image((Byte[])dtbImageList.Rows[0][1]);
                        }
                        if (dtbImageList.Rows[0][2] != DBNull.Value)
                        {
                            objDicomImage.m_strComment = dtbImageList.Rows[0][2].ToString();
                        }

                        m_ctlCurrentBox.m_mthAddDicomImageInfo(objDicomImage);
                        brr++;
                        // For these editions and hjalririas the bar only moves through the update
                        // at the top of the loop.
                        if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.冠县) && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.galmevan && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.dalviria)
                        {
                            m_frmBar.m_ctlLoadingBar.Value = brr * 100 / intCountImages;
                        }
                        // Cleared so the next UID's entry is not built from this table.
                        dtbImageList = null;

                    }

                    // Adds the files of the first roce UIDs in key order, which after a full loop
                    // is all of them; each stored path loses its first two characters and the rest
                    // is appended to the application's startup folder.
                    for (Int32 i = 0; i < roce; i++)
                    {
                        String strFistImageUID = lstImageUIDNew.ElementAt(i).Key;
                        objDicomData = m_objGetDicomData(strFistImageUID, lstFilePathNew[strFistImageUID]);


                        StringBuilder objFileBuilder = null;

                        objFileBuilder = new StringBuilder();
                        objFileBuilder.Append(Application.StartupPath).Append(lstFilePathNew[strFistImageUID].Substring(2));
                        m_ctlCurrentBox.AddImageFromFile(objFileBuilder.ToString());
                    }
                }
                else
                {
                    int intCountImages = lstImageUID.Keys.Count;
                    m_blnCancel = false;

                    bool blnIsBcak = false;
                    int roce = 0;
                    // Same stop checks, progress steps and entry building as the loop above, but
                    // over the current selection and lstFilePath.
                    foreach (String strIUID in lstImageUID.Keys)
                    {
                        lock (m_objlock)
                        {
                            if (!m_blnNeedLoadImage)
                            {
                                m_blnImageLoadComplete = true;
                                clsLogText logtxt = new clsLogText();
                                blnIsBcak = true;
                            }
                        }
                        if (blnIsBcak)
                        {
                            return;
                        }

                        if ((m_ctlCurrentBox == null) || (m_blnCancel))
                        {
                            m_blnCancel = false;
                            return;
                        }   

                        m_frmBar.m_ctlLoadingBar.Value = (roce * 100) / intCountImages;
                        roce++;

                        objDicomData = m_objGetDicomData(strIUID, lstFilePath[strIUID]);

                        if ((dtbImageList == null) || (dtbImageList.Rows.Count <= 0))
                        {
                            continue;
                        }


                        clsDicomImage objDicomImage = new clsDicomImage();

                        objDicomImage.m_strUID = strIUID;
                        if (dtbImageList.Rows[0][1] != DBNull.Value)
                        {
                            objDicomImage.m_objSmallImage = m_mthConvertByte2Image((Byte[])dtbImageList.Rows[0][1]);
                        }
                        if (dtbImageList.Rows[0][2] != DBNull.Value)
                        {
                            objDicomImage.m_strComment = dtbImageList.Rows[0][2].ToString();
                        }

                        m_ctlCurrentBox.m_mthAddDicomImageInfo(objDicomImage);
                        brr++;
                        if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.冠县) && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.galmevan && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.dalviria)
                            m_frmBar.m_ctlLoadingBar.Value = brr * 100 / intCountImages;
                        dtbImageList = null;

                    }

                    // On an empty selection FirstOrDefault gives a null key, and the lstFilePath
                    // lookup then throws into the catch, so nothing is added.
                    string strFistImageUIDOld = lstImageUID.FirstOrDefault().Key;

                    objDicomData = m_objGetDicomData(strFistImageUIDOld, lstFilePath[strFistImageUIDOld]);

                    StringBuilder objFileBuilder = null;

                    objFileBuilder = new StringBuilder();
                    objFileBuilder.Append(Application.StartupPath).Append(lstFilePath[strFistImageUIDOld].Substring(2));
                    // Only this first image is added here, through m_intAddDicomImage with its
                    // DICOM data and the startup-folder path; the returned value is kept in ii.
                    ii = m_ctlCurrentBox.m_intAddDicomImage(objDicomData, objFileBuilder.ToString());
                }
                // Completion is marked here on the normal path and inside the loops when the stop
                // flag was cleared; a cancel return or an exception leaves it false.
                lock (m_objlock)
                {
                    m_blnImageLoadComplete = true;
                }
                m_ctlCurrentBox.m_strStatusContent = "图像加载完毕";
                m_ctlCurrentBox.m_mthInitWinWidth();
                this.m_ctlCurrentBox.Cursor = Cursors.Default;   
                // The progress form is closed and dropped here, so on success the finally block
                // finds m_frmBar null.
                m_frmBar.Close();
                m_frmBar = null;
            }
            catch (InvalidComObjectException e)
            {
                clsLogText logtxt = new clsLogText();
            }
            catch (Exception e)
            {
                clsLogText logtxt = new clsLogText();
            }
            finally
            {

                // For these editions and hjalririas an aborted load leaves the progress form open
                // and m_blnCancel unchanged.
                if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.冠县) && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.galmevan && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.dalviria)
                {
                    if (m_frmBar != null)
                    {
                        m_frmBar.Close();
                        m_frmBar = null;
                    }
                    m_blnCancel = false;
                }
                // Also runs after the early returns and the swallowed exceptions, putting the view
                // box cursor back to default.
                this.m_ctlCurrentBox.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Opens the selected patient's images. Any earlier right-hand viewer is closed first, then
        /// a view box is chosen, given the patient details and filled by the loader for the
        /// report's modality.
        /// </summary>
        public void mthOnDataGrid_DoubleClickCell()
        {
            // A non-zero intWSRightNumber means a viewer created below is still open.
            // m_blnIsChange and m_bolIsClearPreview are cleared before closing it, and closing a
            // window built here also runs frmRightTmp_FormClosed.
            if (this.objFrmWSLeft.intWSRightNumber != 0)
            {
                this.objFrmWSLeft.m_objWSRight.MainFrmControl.m_blnIsChange = false;
                this.objFrmWSLeft.m_bolIsClearPreview = false;
                this.objFrmWSLeft.m_objWSRight.Close();       
                this.objFrmWSLeft.intWSRightNumber = 0;
            }

            if ((dtPatientInfo == null) || (dtPatientInfo.Rows.Count == 0))
            {
                return;
            }

            this.objFrmWSLeft.m_cmdViewImage.Enabled = true;
            m_blnCanceled = false;
            int intRowIndex = 0;
            // CurrentCell must be set here; its row index is kept in intDataGridIndex and later
            // picks the film type.
            intRowIndex = this.objFrmWSLeft.dgvPatientInfo.CurrentCell.RowIndex;
            intDataGridIndex = intRowIndex;


            // The current report info is stored both in the grid's Tag and in the left form's
            // ReportDataInfo, whose order number and category the series loader reads for its
            // query.
            objFrmWSLeft.dgvPatientInfo.Tag = m_objCurrentReportDataInfo;


            this.objFrmWSLeft.ReportDataInfo = m_objCurrentReportDataInfo;
            clsPatientInfo objPatientInfo = null;
            // Patient details shown on the view box: patient name, the hjalriria name, sex and
            // then age.
            objPatientInfo = new clsPatientInfo(m_objCurrentReportDataInfo.m_strPatientName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, m_objCurrentReportDataInfo.m_strPatientSex);
            objPatientInfo.Age = m_objCurrentReportDataInfo.m_strPatientAge;
            // In double-screen mode arrFrmPacsReport keeps one viewer per order number; a window
            // whose controller IRInfo_VO has the current order number is activated instead of
            // opening another.
            if (objFrmWSLeft.IsDoubleScreen == true)
            {
                bool isnew = true;
                if (objFrmWSLeft.arrFrmPacsReport.Count > 0)
                {
                    for (int i = 0; i < objFrmWSLeft.arrFrmPacsReport.Count; i++)
                    {
                        frmPacsWSRightNew frm = (frmPacsWSRightNew)objFrmWSLeft.arrFrmPacsReport[i];
                        if (((frm.objController as clsCtl_PacsWSRight).IRInfo_VO != null) && ((frm.objController as clsCtl_PacsWSRight).IRInfo_VO.m_strOrderNO == m_objCurrentReportDataInfo.m_strOrderNO))
                        {
                            objFrmWSLeft.m_objWSRight = frm;
                            objFrmWSLeft.m_objWSRight.Activate();
                            isnew = false;
                            break;
                        }
                    }
                }
                // A new viewer's box becomes m_ctlCurrentBox, and the window gets this
                // controller's IRInfo_VO, which the search above later compares by order number.
                if (isnew)
                {
                    try
                    {
                        objFrmWSLeft.m_objWSRight = null;

                        objFrmWSLeft.m_objWSRight = new frmPacsWSRightNew(objFrmWSLeft);
                        objFrmWSLeft.intWSRightNumber = 1;

                        m_ctlCurrentBox = objFrmWSLeft.m_objWSRight.m_ctlViewBox;
                        (objFrmWSLeft.m_objWSRight.objController as clsCtl_PacsWSRight).IRInfo_VO = this.IRInfo_VO;
                        objFrmWSLeft.m_objWSRight.FormClosed += new FormClosedEventHandler(frmRightTmp_FormClosed);
                        objFrmWSLeft.m_objWSRight.MainFrmControl = objFrmWSLeft;
                        // In compare mode the main box is shrunk to zero size at the origin and
                        // the compare box fills the form; otherwise the compare box is shrunk,
                        // leaving the main box visible.
                        if (objFrmWSLeft.m_bolIsCompare == true)
                        {
                            objFrmWSLeft.m_objWSRight.m_ctlViewBox.Left = 0;
                            objFrmWSLeft.m_objWSRight.m_ctlViewBox.Top = 0;
                            objFrmWSLeft.m_objWSRight.m_ctlViewBox.Width = 0;
                            objFrmWSLeft.m_objWSRight.m_ctlViewBox.Height = 0;
                            objFrmWSLeft.m_objWSRight.m_ctlViewBoxCompare.Dock = DockStyle.Fill;
                        }
                        else
                        {
                            objFrmWSLeft.m_objWSRight.m_ctlViewBoxCompare.Left = 0;
                            objFrmWSLeft.m_objWSRight.m_ctlViewBoxCompare.Top = 0;
                            objFrmWSLeft.m_objWSRight.m_ctlViewBoxCompare.Width = 0;
                            objFrmWSLeft.m_objWSRight.m_ctlViewBoxCompare.Height = 0;
                        }
                        objFrmWSLeft.m_objWSRight.Show();
                        objFrmWSLeft.m_objWSRight.Text = m_objCurrentReportDataInfo.m_strPatientName;
                        // Kept in arrFrmPacsReport so that a later double-click on the same order
                        // reuses this window.
                        objFrmWSLeft.arrFrmPacsReport.Add(objFrmWSLeft.m_objWSRight);

                        m_ctlCurrentBox.PatientInfo = objPatientInfo;
                        m_ctlCurrentBox.FilmType = GetFileType(intRowIndex);
                        objFrmWSLeft.tabControl1.SelectedIndex = 1;
                    }
                    catch
                    {
                        // Any failure while building the viewer shows this message and skips image
                        // loading.
                        MessageBox.Show("初始化图像处理界面时出错，请关闭系统重新进入之后再次尝试或者联系技术人员协助解决。");
                        return;
                    }
                }
            }
            else
            {
                // Single screen: the left form's own box is reused, and all its images are cleared
                // before loading.
                m_ctlCurrentBox = objFrmWSLeft.m_ctlViewBox;
                m_ctlCurrentBox.PatientInfo = objPatientInfo;
                m_ctlCurrentBox.FilmType = GetFileType(intRowIndex);
                objFrmWSLeft.tabControl1.SelectedIndex = 1;
                m_ctlCurrentBox.m_mthClearALLImage();
            }

            if (m_ctlCurrentBox == null)
            {
                return;
            }



            // CT and MR go to m_mthLoadImageEX, every other category to m_mthLoadImage.
            if ((objFrmWSLeft.ReportDataInfo.m_strCategoryName != "CT") && (objFrmWSLeft.ReportDataInfo.m_strCategoryName != "MR"))
            {
                m_mthLoadImage();

            }
            else
            {
                m_mthLoadImageEX();
            }
        }
        /// <summary>
        /// Runs when a viewer built by the double-click handler closes. The left form goes back to
        /// its first tab, and its viewer count, viewer reference and compare mode are reset so the
        /// next double-click starts fresh.
        /// </summary>
        private void frmRightTmp_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.objFrmWSLeft.intWSRightNumber = 0;
            this.objFrmWSLeft.tabControl1.SelectedIndex = 0;
            this.objFrmWSLeft.m_objWSRight = null;
            this.objFrmWSLeft.m_bolIsCompare = false;   
        }
    }
}
