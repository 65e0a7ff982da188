/*
 * Lets the PACS doctor workstation mark an order's report as written, read the selected patient's
 * name, and load DICOM images into the current view box. m_mthCompareLook picks the target box
 * (the right window's box on a dual screen, otherwise the left one) and chooses one of two loaders
 * from the build and hjalriria settings. Each loader shows a modal frmLoading on the calling
 * thread while a background thread fills m_ctlCurrentBox and updates the bar. The worker closes
 * the bar in its finally block, and that close is what lets ShowDialog return. The workers and
 * loaders share the fields m_ctlCurrentBox, m_frmBar, m_blnCancel, lstImage, lstFilePathNew and
 * loadflag, so m_ctlCurrentBox must be set before any loader runs.
 */
using System;
using jalmeDor.Base.Login;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Pacs.Print.Gui;
using jalmeDor.Ins.MutualAndRecognition.PacsRis.Gui;
using jalmeDor.Pub.Template.Gui;
using jalmeDor.Pub.CustomForm.Gui;
using jalmeDor.Pacs.Opr.Doctor.Svc;
using System.Threading;
using jalmeDor.Pub.FileProcessingLib;
using System.Linq;
using System.Security.Cryptography;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    /// <summary>
    /// PACS文件夹的控制器
    /// </summary>
    public partial class clsCtl_Pacs : clsController_Base
    {
        /// <summary>
        /// 将指定的图像标志为已书写
        /// </summary>
        /// <param name="indexDataTable">指定的图像</param>
        public void UpdateIsWritten(int indexDataTable, out string objReportDataInfo)
        {
            // An out parameter has to be assigned on every path, so it starts empty. The service
            // call below then overwrites it with the text it returns.
            objReportDataInfo = string.Empty;
            // The incoming index goes through m_intGetDataTableIndex before it is used as a row
            // position in dtPatientInfo.
            indexDataTable = m_intGetDataTableIndex(indexDataTable);

            DataRow row = dtPatientInfo.Rows[indexDataTable];

            // Trimmed so that spaces stored around the order ID are not passed on to the service.
            string strOrderID = row["ORDER_ID_CHR"].ToString().Trim();
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            // The order is identified only by its ID and the global hjalriria ID. Whatever report
            // text the service produces comes back through objReportDataInfo.
            objSvc.m_lngUpdateIsWritten(strOrderID, out objReportDataInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }
        /// <summary>
        /// Runs the same lookup as UpdateIsWritten but calls the service's m_lngUpdateIsWritten2
        /// instead.
        /// </summary>
        public void UpdateIsWritten2(int indexDataTable, out string objReportDataInfo)
        {
            objReportDataInfo = string.Empty;
            indexDataTable = m_intGetDataTableIndex(indexDataTable);

            DataRow row = dtPatientInfo.Rows[indexDataTable];

            string strOrderID = row["ORDER_ID_CHR"].ToString().Trim();
            Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
            objSvc.m_lngUpdateIsWritten2(strOrderID, out objReportDataInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 得到选种行的病人姓名
        /// </summary>
        /// <param name="p_ctlDataGrid"></param>
        /// <returns></returns>
        public string m_strGetPatientName(DataGridView p_ctlDataGrid)
        {
            string strRet = "";
            // Returns an empty string unless the current cell's row index is zero or more.
            // Otherwise it reads the trimmed PATIENT_NAME_VCHR value of that row.
            if (p_ctlDataGrid.CurrentCell.RowIndex >= 0)
                strRet = p_ctlDataGrid["PATIENT_NAME_VCHR", p_ctlDataGrid.CurrentCell.RowIndex].Value.ToString().Trim();

            return strRet;
        }

        /// <summary>
        /// 获取影像类型
        /// </summary>
        /// <param name="row">影像行索引</param>
        /// <returns>影像类型</returns>
        private string GetFileType(int row)
        {
            // Reads column 1 of dgvPatientInfo at the given row. A negative row, such as -1 when
            // nothing is selected, yields an empty string instead of an indexer exception.
            return row >= 0 ? objFrmWSLeft.dgvPatientInfo[1, row].Value.ToString().Trim() : string.Empty;
        }

        /// <summary>
        /// 打开阅片窗（首先判断窗口是否已经打开，如果打开了，就不进行操作，否则打开阅片窗）
        /// </summary>
        public void m_mthCompareLook()
        {
            // Comparison reading is refused while the series-compare mode has report windows open.
            // The message box's Yes/No answer is not examined.
            if (objFrmWSLeft.m_bolIsCompare && objFrmWSLeft.arrFrmPacsReport.Count > 0)
            {
                MessageBox.Show("在序列对比窗不能进行对比阅片，请先关闭序列对比窗", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                return;
            }
            //默认的ctl为null
            m_ctlCurrentBox = null;


            //第一步：得到病人信息，首先判断读片工作站是否为双屏，如果是双屏就将SelectIndex+1，否则直接加载阅片窗口
            if (objFrmWSLeft.IsDoubleScreen)//如果是双屏
            {
                //如果第二个屏幕为null时，表明工作站处在单屏状态
                if (objFrmWSLeft.arrFrmPacsReport.Count == 0)
                {
                    MessageBox.Show("请先打开阅片窗，然后再进行对比阅片", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    return;
                }
                // On a dual screen the images go to the right window's view box. That needs at
                // least one report window in arrFrmPacsReport, which is why the count check above
                // returns first.
                m_ctlCurrentBox = objFrmWSLeft.m_objWSRight.m_ctlViewBox;
            }
            else
            {
                m_ctlCurrentBox = objFrmWSLeft.m_ctlViewBox;
            }

            // Neither loader may run without a target box, because every worker writes to
            // m_ctlCurrentBox directly.
            if (m_ctlCurrentBox == null) { return; }

            //第二步：加载新的病人的图片信息，加载新的图片，加载新的影像报告
            if (!(!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Internet) && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.MIS) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HuBin)
            {
                // The condition is true when the build is the Internet one, or the hjalriria is
                // MIS, or it is HuBin. For example, a non-Internet build with a MIS hjalriria
                // takes m_mthLoadImageEX, and a non-Internet build with any other hjalriria except
                // HuBin takes m_mthLoadImage.
                m_mthLoadImageEX();
            }
            else
            {
                // Only reached when none of those three cases holds.
                m_mthLoadImage();
            }
            //新消除Bug：第一次在读片工作站中加载阅片窗口，状态不为最大化，将状态设置为最大化
            ((Form)objFrmWSLeft.m_objWSRight).WindowState = FormWindowState.Maximized;

        }


        /// <summary>
        /// 加载阅片窗图像（全审窗和阅片窗）
        /// </summary>
        public void m_mthLoadImageEX()
        {
            // The comparison is exact and case-sensitive. Anything other than "CT" or "MR" is
            // loaded image by image, and CT and MR go through the series-based worker.
            if (objFrmWSLeft.ReportDataInfo.m_strCategoryName != "CT" && objFrmWSLeft.ReportDataInfo.m_strCategoryName != "MR")
            {
                Thread m_thrLoad = null;
                m_frmBar = null;
                // A fresh loading form is created for each call. The worker writes progress into
                // its m_ctlLoadingBar and closes it when it finishes.
                this.m_frmBar = new frmLoading();
                m_thrLoad = new Thread(m_mthSetDicomImageEX);
                // Marked as a background thread so an unfinished load does not keep the process
                // alive on exit.
                m_thrLoad.IsBackground = true;
                m_thrLoad.Start();
                // ShowDialog blocks here until the worker closes the bar or the user cancels. On
                // cancel the flag is set for the worker and the thread is aborted.
                if (this.m_frmBar.ShowDialog() == DialogResult.Cancel)
                {
                    m_blnCancel = true;
                    m_thrLoad.Abort();
                    m_frmBar = null;
                }
            }
            else
            {
                //异步按需加载,开线程
                Thread m_thrLoad = null;
                m_frmBar = null;
                this.m_frmBar = new frmLoading();
                m_thrLoad = new Thread(m_mthSetDicomImageBySerise);
                m_thrLoad.IsBackground = true;
                m_thrLoad.Start();
                // Same modal wait as above. In this branch m_frmBar is not cleared after a cancel.
                if (this.m_frmBar.ShowDialog() == DialogResult.Cancel)
                {
                    m_blnCancel = true;
                    m_thrLoad.Abort();
                }
            }

        }

        /// <summary>
        /// 加载图像的时候执行
        /// </summary>
        private void m_mthSetDicomImageEX()
        {
            // Preview thumbnails are pushed to the right window first, only when the left window
            // holds a non-empty image list.
            if (objFrmWSLeft.m_lstImage != null && objFrmWSLeft.m_lstImage.Count > 0) objFrmWSLeft.m_objWSRight.m_mthLoadPreviewImage(objFrmWSLeft.m_lstImage);
            m_ctlCurrentBox.m_strStatusContent = "正在加载图片，请不要关闭窗口，以免发生未可预料的错误";
            m_ctlCurrentBox.Cursor = Cursors.WaitCursor;
            //图片路径
            Dictionary<string, string> lstFilePath = null;
            try
            {
                //2、得到选中的文件的文件名列表
                Dictionary<string, clsPatientInfo> lstFile = m_lstGetSelectedImage(objFrmWSLeft.m_lsvImages, out lstFilePath);
                Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                DataTable dtImagePreview = null;
                object objDicom = null;
                int index = 0;
                m_ctlCurrentBox.m_mthSetDefaultSetting();
                m_ctlCurrentBox.axViewBox.SetScaleQuality(1);
                int intCellIndex = 0;
                // Used as the progress divisor. When there are no images the loop below never
                // runs, so no division by zero happens.
                int intCellCount = lstFile.Keys.Count;
                m_blnCancel = false;
                List<Thread> lstThread = new List<Thread>();

                //启动多线程加载图片缓存
                foreach (string key in lstFilePath.Keys)
                {
                    ParameterizedThreadStart m_thrEXImageStart = new ParameterizedThreadStart(m_objGetDicomDataEx);
                    Thread m_thrEXImage = new Thread(m_thrEXImageStart);
                    lstThread.Add(m_thrEXImage);
                    object obj = lstFilePath[key];
                    m_thrEXImage.Start(obj);
                }

                //做一个封锁效果，当所有正在加载图片缓存的多线程执行完毕才解封
                bool flag = false;
                bool blnEndGet;
                // Polls IsAlive with no pause and exits only once every started thread has ended.
                // With no paths the list is empty and the first pass ends the loop.
                while (!flag)
                {
                    bool blnThreadStateIsNotAlive = true;
                    foreach (Thread thr in lstThread)
                    {
                        blnEndGet = thr.IsAlive;

                        if (blnEndGet)
                        {
                            blnThreadStateIsNotAlive = false;
                            break;
                        }
                    }
                    if (blnThreadStateIsNotAlive)
                    {
                        flag = true;
                    }
                }

                int intStep = lstFile.Keys.Count / 10;

                foreach (string key in lstFile.Keys)
                {
                    string strImagePath = lstFilePath[key]; ;
                    // Each image is fetched through m_objGetDicomData after the parallel pass and
                    // added to the box. The returned cell index is used to attach that image's
                    // patient text.
                    objDicom = m_objGetDicomData(key, lstFilePath[key]);
                    index = m_ctlCurrentBox.m_intAddDicomImage(objDicom, lstFilePath[key]);
                    m_ctlCurrentBox.m_mthSetChineseInfo(index, lstFile[key]);
                    // Overwritten on every image, so the box ends up holding the patient info of
                    // the last key loaded.
                    m_ctlCurrentBox.PatientInfo = lstFile[key];
                    // One service query per image. When it returns no rows, the thumbnail, the
                    // progress update and the UID/report bookkeeping are all skipped for that
                    // image.
                    objSvc.m_lngGetDicomImageInfo(key, out dtImagePreview, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


                    if (dtImagePreview == null || !(dtImagePreview.Rows.Count > 0))
                    { continue; }
                    clsDicomImage objDicomImage = new clsDicomImage();
                    objDicomImage.m_strUID = key;
                    // Column 1 holds thumbnail bytes and column 2 holds a comment. A DBNull value
                    // leaves the matching field unset instead of failing the cast.
                    if (!(dtImagePreview.Rows[0][1] == DBNull.Value))
                    {
                        objDicomImage.m_objSmallImage = m_mthConvertByte2Image((byte[])dtImagePreview.Rows[0][1]);
                    }
                    if (!(dtImagePreview.Rows[0][2] == DBNull.Value))
                    {
                        objDicomImage.m_strComment = dtImagePreview.Rows[0][2].ToString();
                    }
                    m_ctlCurrentBox.m_mthAddDicomImageInfo(objDicomImage);

                    // Computed before the increment. With 10 images the bar shows 0, 10, … 90 and
                    // is never set to 100 here, because closing the form ends the display.
                    m_frmBar.m_ctlLoadingBar.Value = intCellIndex * 100 / intCellCount;
                    intCellIndex++;

                    dtImagePreview = null;

                    // Same build and hjalriria condition as in m_mthCompareLook, so UID and report
                    // bookkeeping only happens for the builds that take this route.
                    if (!(!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Internet) && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.MIS) || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HuBin)
                    {
                        //报告单只需要一个保存患者ID，token就够了
                        if (!m_ctlCurrentBox.lstImageUID.ContainsKey(key))
                        {
                            // The ContainsKey guard keeps a repeated key from throwing on Add when
                            // the same image is loaded again.
                            m_ctlCurrentBox.lstImageUID.Add(key, lstFile[key]);
                        }

                        //保存所有的患者对应的危急值报告
                        if (!m_ctlCurrentBox.m_DicReport.ContainsKey(key))
                        {
                            // Every image gets the value in cell 22 of the first selected grid
                            // row, not a per-image value. With no selected row, SelectedRows[0]
                            // throws and the catch below logs it.
                            m_ctlCurrentBox.m_DicReport.Add(key, objFrmWSLeft.dgvPatientInfo.SelectedRows[0].Cells[22].Value.ToString().Trim());
                        }
                    }
                }

                // Empties the cache shared with the loader threads so the next load starts fresh.
                lstImage.Clear();
                lstThread.Clear();
                m_ctlCurrentBox.m_strStatusContent = "图像加载完毕";
                // Window width is set up only after all images are in the box.
                m_ctlCurrentBox.m_mthInitWinWidth();
                m_ctlCurrentBox.Cursor = Cursors.Default;

            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed. The finally block still closes the bar, so the
                // waiting ShowDialog returns.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Closing the bar ends the modal wait in m_mthLoadImageEX. The cancel flag is
                // reset for the next load.
                m_frmBar.Close();
                m_frmBar = null;
                m_blnCancel = false;
                m_ctlCurrentBox.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        public void m_mthLoadImage()
        {
            // _m_mthSetDicomImage returns the image count, -1 for a COM object error or -2 for any
            // other error. Only a count of 0 stops here, so the negative codes still open the
            // loading dialog.
            int k = _m_mthSetDicomImage();
            if (k == 0)
                return;
            if (m_frmBar != null)
                m_frmBar = null;
            m_frmBar = null;
            m_frmBar = new frmLoading();
            Thread m_thrLoad = null;
            // The checks flag on the left window picks m_mthSetDicomImaget, which can download
            // missing images, over the other worker.
            if (objFrmWSLeft.checks)
                m_thrLoad = new Thread(m_mthSetDicomImaget);
            else
                m_thrLoad = new Thread(m_mthSetDicomImage);
            m_thrLoad.IsBackground = true;
            m_thrLoad.Start();
            // Same modal wait as m_mthLoadImageEX: the worker closes the bar, or Cancel sets
            // m_blnCancel and aborts the thread.
            if (this.m_frmBar.ShowDialog() == DialogResult.Cancel)
            {
                m_blnCancel = true;
                m_thrLoad.Abort();
                m_frmBar = null;
            }
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        public void m_mthLoadImageByIndex(ref int p_intStart, ref int p_intEnd)
        {
            //1、首先加载病人的图片信息和影像报告
            if (p_intStart == 0 && p_intEnd == 0)
            {
                // Start and end both zero mark the first call. Only then are preview thumbnails
                // loaded.
                if (objFrmWSLeft.m_lstImage != null && objFrmWSLeft.m_lstImage.Count > 0) objFrmWSLeft.m_objWSRight.m_mthLoadPreviewImage(objFrmWSLeft.m_lstImage);
            }

            //2、打开进度框，开始向ctlBox添加图片
            m_ctlCurrentBox.m_strStatusContent = "正在加载图片，请不要关闭窗口，以免发生未可预料的错误";
            m_ctlCurrentBox.Cursor = Cursors.WaitCursor;
            //图片路径
            Dictionary<string, string> lstFilePath = null;

            Dictionary<string, clsPatientInfo> lstCurrentImage;

            int m_intStart = 0;
            int m_intEnd = 0;

            try
            {
                //2、得到选中的文件的文件名列表
                if (strSetting7008 == "0")
                    lstCurrentImage = m_lstGetSelectedImage(objFrmWSLeft.m_lsvImages, out lstFilePath);
                else
                    lstCurrentImage = m_lstGetAllImage(objFrmWSLeft.m_lstCurrentImage, out lstFilePath);


                Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();

                DataTable dtImagePreview = null;

                object objDicom = null;

                int index = 0;

                m_ctlCurrentBox.m_mthSetDefaultSetting();
                int intCellIndex = 0;
                int intCellCount = lstCurrentImage.Keys.Count;
                m_blnCancel = false;
                List<Thread> lstThread = new List<Thread>();
                //启动多线程加载图片缓存
                foreach (string pathKey in lstFilePath.Keys)
                {
                    ParameterizedThreadStart m_thrEXImageStart = new ParameterizedThreadStart(m_objGetDicomDataEx);
                    Thread m_thrEXImage = new Thread(m_thrEXImageStart);
                    lstThread.Add(m_thrEXImage);
                    object obj = lstFilePath[pathKey];
                    m_thrEXImage.Start(obj);
                }

                //做一个封锁效果，当所有正在加载图片缓存的多线程执行完毕才解封
                bool flag = false;
                bool blnEndGet;
                // Same no-pause poll as in m_mthSetDicomImageEX, waiting until no loader thread is
                // alive.
                while (!flag)
                {
                    bool blnThreadStateIsNotAlive = true;
                    foreach (Thread thr in lstThread)
                    {
                        blnEndGet = thr.IsAlive;

                        if (blnEndGet)
                        {
                            blnThreadStateIsNotAlive = false;
                            break;
                        }
                    }
                    if (blnThreadStateIsNotAlive)
                    {
                        flag = true;
                    }
                }
                //如果点击添影.第一次开始计算两个下标
                int intStep = lstCurrentImage.Keys.Count / lstCurrentImage.Keys.Count;

                m_intStart = 0;
                m_intEnd = intStep;

                // First call example with 5 images: this call loads index 0, then hands back start
                // 1 and end 5 through the refs so the caller can request the rest. A later call
                // uses the passed range as given.
                if (p_intStart == 0 && p_intEnd == 0)
                {
                    p_intStart = intStep;
                    p_intEnd = lstCurrentImage.Keys.Count;
                }
                else
                {
                    m_intStart = p_intStart;
                    m_intEnd = p_intEnd;
                }

                string key = string.Empty;
                for (int i = m_intStart; i < m_intEnd; i++)
                {
                    key = lstCurrentImage.Keys.ElementAt(i);
                    string strImagePath = lstFilePath[key]; ;
                    // Reads the object the loader threads cached in lstImage under this path. A
                    // path with no cached entry throws KeyNotFoundException, which is caught and
                    // logged.
                    objDicom = lstImage[strImagePath];
                    index = m_ctlCurrentBox.m_intAddDicomImage(objDicom, lstFilePath[key]);

                    m_ctlCurrentBox.m_mthSetChineseInfo(index, lstCurrentImage[key]);
                    m_ctlCurrentBox.PatientInfo = lstCurrentImage[key];
                    objSvc.m_lngGetDicomImageInfo(key, out dtImagePreview, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                    if (dtImagePreview == null || !(dtImagePreview.Rows.Count > 0))
                    { continue; }
                    clsDicomImage objDicomImage = new clsDicomImage();
                    objDicomImage.m_strUID = key;
                    if (!(dtImagePreview.Rows[0][1] == DBNull.Value))
                    {
                        objDicomImage.m_objSmallImage = m_mthConvertByte2Image((byte[])dtImagePreview.Rows[0][1]);
                    }
                    if (!(dtImagePreview.Rows[0][2] == DBNull.Value))
                    {
                        objDicomImage.m_strComment = dtImagePreview.Rows[0][2].ToString();
                    }

                    m_ctlCurrentBox.m_mthAddDicomImageInfo(objDicomImage);
                    // Progress is shown only on the first call. There the single image gives 0 *
                    // 100 / 1 = 0.
                    if (m_intStart == 0)
                    {
                        m_frmBar.m_ctlLoadingBar.Value = intCellIndex * 100 / 1;
                    }
                    intCellIndex++;


                    dtImagePreview = null;
                }

                lstImage.Clear();
                lstThread.Clear();
                m_ctlCurrentBox.m_strStatusContent = "图像加载完毕";
                m_ctlCurrentBox.m_mthInitWinWidth();
                m_ctlCurrentBox.Cursor = Cursors.Default;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                //完成所有的加载，进要关闭窗口
                if (m_intStart == 0)
                {
                    m_frmBar.Close();
                    m_frmBar = null;
                    m_blnCancel = false;
                    m_ctlCurrentBox.Cursor = Cursors.Default;
                }
                else m_ctlCurrentBox.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// 加载普通的图像
        /// </summary>
        /// <returns>返回图片数</returns>

        private int _m_mthSetDicomImage()
        {
            try
            {
                // Runs on the calling thread before the worker starts. It only prepares the box
                // and counts the selected images; no image is added here.
                if (objFrmWSLeft.m_lstImage != null && objFrmWSLeft.m_lstImage.Count > 0) objFrmWSLeft.m_objWSRight.m_mthLoadPreviewImage(objFrmWSLeft.m_lstImage);
                m_ctlCurrentBox.m_strStatusContent = "正在加载图片，请不要关闭窗口，以免发生未可预料的错误";
                m_ctlCurrentBox.Cursor = Cursors.WaitCursor;
                //2、得到选中的文件的文件名列表
                Dictionary<string, string> lstFilePath = null;
                Dictionary<string, clsPatientInfo> lstFile = m_lstGetSelectedImage(objFrmWSLeft.m_lsvImages, out lstFilePath);
                Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                m_ctlCurrentBox.m_mthSetDefaultSetting();
                // The count lets m_mthLoadImage skip the dialog and worker when nothing is
                // selected.
                int returnInt = lstFile.Keys.Count;
                m_ctlCurrentBox.Cursor = Cursors.Default;
                return returnInt;
            }
            catch (InvalidComObjectException)
            {
                // A COM object error returns -1 without logging. Other errors are logged and
                // return -2.
                return -1;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = null;
                objLog = new clsLogText();
                objLog.LogError(objEx);
                return -2;
            }
        }

        /// <summary>
        /// 加载图像的时候执行
        /// </summary>
        private void m_mthSetDicomImaget()
        {
            try
            {
                // The list from m_lstGetSelectedImage is built here, but the loop below iterates
                // the field lstFilePathNew. The local lstFilePath is used only for the fallback
                // AddImageFromFile.
                if (objFrmWSLeft.m_lstImage != null && objFrmWSLeft.m_lstImage.Count > 0) objFrmWSLeft.m_objWSRight.m_mthLoadPreviewImage(objFrmWSLeft.m_lstImage);
                m_ctlCurrentBox.m_strStatusContent = "正在加载图片，请不要关闭窗口，以免发生未可预料的错误";
                m_ctlCurrentBox.Cursor = Cursors.WaitCursor;
                //2、得到选中的文件的文件名列表
                Dictionary<string, string> lstFilePath = null;
                Dictionary<string, clsPatientInfo> lstFile = m_lstGetSelectedImage(objFrmWSLeft.m_lsvImages, out lstFilePath);


                Inf_clsPACS_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();

                DataTable dtImagePreview = null;

                object objDicom = null;

                int index = 0;

                m_ctlCurrentBox.m_mthSetDefaultSetting();
                int intCellIndex = 0;
                int intCellCount = lstFilePathNew.Keys.Count;
                m_blnCancel = false;
                // k numbers the image being downloaded in the user messages and advances only
                // after a failed hash lookup or a successful unzip. prev drives the progress bar.
                int k = 1;
                int prev = 0;
                int checkloop = 0;

                if (intCellCount > 0)
                {
                    foreach (string key in lstFilePathNew.Keys)
                    {
                        // Checked before every image. A cancel from the dialog, or the box going
                        // away, clears the flag and leaves the method, and the finally block still
                        // runs.
                        if (m_ctlCurrentBox == null || m_blnCancel)
                        {
                            m_blnCancel = false;
                            return;
                        }
                        // Set before the image loads. With 4 images the bar shows 0, 25, 50 and
                        // 75.
                        m_frmBar.m_ctlLoadingBar.Value = prev * 100 / intCellCount;

                        prev++;
                        objDicom = m_objGetDicomData(key, lstFilePathNew[key]);
                        index = m_ctlCurrentBox.m_intAddDicomImage(objDicom, lstFilePathNew[key]);
                        checkloop++;
                        loadflag = true;

                        // A null object means the image is not available locally, so it is fetched
                        // from the file service, unpacked, and then added from its file path.
                        if (objDicom == null)
                        {
                            frmTipsForm p_frmTipsForm = null;
                            // Invoke runs synchronously, so the tips form exists before it is
                            // used. BeginInvoke then shows it without blocking this worker on its
                            // ShowDialog.
                            objFrmWSLeft.Invoke(new Action(() =>
                            {
                                p_frmTipsForm = new frmTipsForm("准备下载图片,共" + intCellCount + "张");
                            }));
                            objFrmWSLeft.BeginInvoke(new Action(() =>
                            {
                                p_frmTipsForm.ShowDialog();
                            }));
                            try
                            {
                                FileServiceClient fileService = new FileServiceClient();
                                // The service base address is built from the configured endpoint's
                                // host and port only, and the availability check is made against
                                // FileService.svc under it.
                                string baseAddress = "http://" + fileService.Endpoint.Address.Uri.Authority + "/";
                                int imageAllNum = 0;
                                clsPictureBoxValue[] m_objPicArr = new clsPictureBoxValue[1];
                                clsPictureBoxValue m_objPicValue = null;
                                if (!DownFileHelper.CheckWebStatus(baseAddress + "FileService.svc"))
                                {
                                    MessageBox.Show("图像服务异常，请稍后再试");
                                    // Leaves the whole method, not just this image. The finally
                                    // block closes the tips form and the outer finally still runs.
                                    return;
                                }
                                //获取文件服务器地址
                                string m_strFieldPath = string.Empty;
                                string p_strFieldPath = string.Empty;
                                Inf_clsPACS_QuerySvc m_objSvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                                //文件服务器路径定位
                                m_objSvc.m_lngGetFileServicePath(key, out p_strFieldPath, out m_strFieldPath, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                if (string.IsNullOrEmpty(m_strFieldPath))
                                {
                                    // Inside the try, continue still runs the finally, so the tips
                                    // form is closed before the next image.
                                    continue;
                                }
                                string strHashValue = fileService.CompareFileHashValue(m_strFieldPath, "");
                                // An empty hash means the server could not give one for this file.
                                // The message appears only when k has reached the image count,
                                // i.e. on the last attempt.
                                if (string.IsNullOrEmpty(strHashValue))
                                {
                                    //最后一个也下载失败说明没有影像是损坏的
                                    if (k == intCellCount)
                                    {
                                        MessageBox.Show("图像下载失败，可能是图像尚未上传。");
                                    }

                                    k++;
                                    continue;
                                }

                                // The local path is the executable's directory plus the server
                                // path from its "DcmImageArchive" segment on. If that segment is
                                // missing, Substring throws and the catch shows the message.
                                string p_strFileName = m_strFieldPath.Substring(m_strFieldPath.IndexOf("DcmImageArchive"));
                                string strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                                string p_sourceFile = strPath + "\\" + p_strFileName;
                                // Everything up to and including the last backslash becomes the
                                // folder the archive is unpacked into.
                                var directoryPath = p_sourceFile.Substring(0, p_sourceFile.LastIndexOf("\\") + 1);


                                bool blnDownBack = false;
                                //如果图片存在并且哈希值较验不过则删除后重新下载
                                if (File.Exists(p_sourceFile) && !strHashValue.Equals(m_strGetHashValue(p_sourceFile)))
                                {
                                    File.Delete(p_sourceFile);
                                    blnDownBack = true;
                                }
                                else if (!File.Exists(p_sourceFile))
                                    blnDownBack = true;
                                if (blnDownBack)
                                {
                                    // The download reports progress through the tips form, using k
                                    // and the total count in its caption.
                                    DownFileHelper.DownloadFile(baseAddress + m_strFieldPath, p_sourceFile, "正在下载第" + k + "张图片,共" + intCellCount + "张。当前", objFrmWSLeft, p_frmTipsForm);
                                }
                                //准备解压图像
                                if (File.Exists(p_sourceFile) && !File.Exists(directoryPath))
                                {
                                    //如果解压失败说明压缩包损坏，删除压缩文件
                                    try
                                    {
                                        p_frmTipsForm.OnChangeTipsEventHandler("正在解压第" + k + "张图片,共" + intCellCount + "张。");
                                        ZipHelper.UnZip(p_sourceFile, directoryPath, "", true);
                                    }
                                    catch (Exception)
                                    {
                                        // A failed unzip deletes the local archive and the path
                                        // returned by the service, warns on the UI thread, and
                                        // skips this image.
                                        File.Delete(p_sourceFile);
                                        File.Delete(p_strFieldPath);
                                        objFrmWSLeft.Invoke(new Action(() =>
                                        {
                                            MessageBox.Show("第" + k + "张图片压缩包损坏，请重新下载或上传该图片。");
                                        }));
                                        continue;
                                    }
                                    //完成一张下载+解压结束循环
                                    k++;

                                }
                                // Runs on the UI thread over m_objPicArr. Its only element is
                                // never assigned in this method, so the loop finds nothing to
                                // process.
                                objFrmWSLeft.Invoke(new Action(() =>
                                {
                                    if (m_objPicArr != null)
                                    {
                                        foreach (var item in m_objPicArr)
                                        {
                                            if (item == null)
                                                continue;
                                            byte[] p_bytImage = item.m_bytImage;
                                        }
                                    }
                                }));
                            }
                            catch (Exception ex)
                            {

                                // Download errors are shown on the UI thread and do not stop the
                                // loop. The image is still added from its path afterwards.
                                objFrmWSLeft.Invoke(new Action(() =>
                                {
                                    MessageBox.Show(ex.Message);

                                }));

                            }
                            finally
                            {
                                CloseTipsForm(p_frmTipsForm);
                            }
                            // After the download attempt the image is added straight from its path
                            // in the local lstFilePath. That path must therefore exist for every
                            // key in lstFilePathNew.
                            m_ctlCurrentBox.axViewBox.AddImageFromFile(lstFilePath[key]);

                        }
                        // intCellIndex only advances after an info row is found, so auto-fit
                        // repeats until the first image that has service data.
                        if (intCellIndex == 0)
                            m_ctlCurrentBox.axViewBox.CellsAutoFit();

                        // From here the thumbnail and comment handling is the same as in the other
                        // loaders: no rows skips, and a DBNull column is left unset.
                        objSvc.m_lngGetDicomImageInfo(key, out dtImagePreview, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (dtImagePreview == null || !(dtImagePreview.Rows.Count > 0))
                        { continue; }
                        clsDicomImage objDicomImage = null;
                        objDicomImage = new clsDicomImage();
                        objDicomImage.m_strUID = key;

                        if (!(dtImagePreview.Rows[0][1] == DBNull.Value))
                        {
                            objDicomImage.m_objSmallImage = m_mthConvertByte2Image((byte[])dtImagePreview.Rows[0][1]);
                        }
                        if (!(dtImagePreview.Rows[0][2] == DBNull.Value))
                        {
                            objDicomImage.m_strComment = dtImagePreview.Rows[0][2].ToString();
                        }

                        m_ctlCurrentBox.m_mthAddDicomImageInfo(objDicomImage);

                        intCellIndex++;
                        // This is the negation of the route condition in m_mthCompareLook, so it
                        // holds exactly for the builds sent to m_mthLoadImage. Only those builds
                        // update the bar here.
                        if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Internet) && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.MIS && !(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HuBin))
                        {
                            m_frmBar.m_ctlLoadingBar.Value = intCellIndex * 100 / intCellCount;
                        }


                        dtImagePreview = null;
                    }

                    // Reached only when there was at least one image. With none, the status text
                    // still reads as loading.
                    m_ctlCurrentBox.m_strStatusContent = "图像加载完毕";
                    m_ctlCurrentBox.m_mthInitWinWidth();

                }
            }
            catch (InvalidComObjectException)
            {
                // A COM object error ends the load silently. The finally block still resets the
                // cursor and, for the builds below, the bar.
                return;
            }
            catch (Exception objEx)
            {
                // Other errors are logged and not shown to the user.
                clsLogText objLog = null;
                objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // The bar is closed only for those same builds.
                if (!clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.Internet) && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.MIS && !(clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.HuBin))
                {
                    if (m_frmBar != null)
                    {
                        // loadflag is cleared only when a bar exists to close. When the bar was
                        // already gone it keeps the true value set during loading.
                        loadflag = false;
                        m_frmBar.Close();
                    }
                    m_frmBar = null;
                    m_blnCancel = false;

                }

                // The cursor is restored on every exit path, including cancel and early return.
                m_ctlCurrentBox.Cursor = Cursors.Default;
            }
        }
    }
}
