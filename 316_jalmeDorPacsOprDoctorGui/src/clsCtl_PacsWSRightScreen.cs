/*
 * Loads the DICOM images and JPEG thumbnails of the selected series for the right-hand viewer
 * form. It gets the file list from clsDcl_PacsScreen, downloads each zipped file from a WCF file
 * service, a local archive server or object storage, unzips it, and passes the local paths to the
 * viewer through three events. When PreDownCnt is 0, m_mthDownloadRptImage handles files one by
 * one. Otherwise m_mthConvertDataIntoDicomWithIdx fills Queue4DicomSrc, several workers move
 * finished zips to Queue4DicomDst, one unzip thread drains it, and a separate thread fetches
 * thumbnails. All shared state (StopLoading, RunningLoading, counters, per-series maps) lives on
 * the form. Set_GUI_Apperance must run before anything else, and m_mthInit before a download.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Collections.Concurrent;
using System.Diagnostics;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pacs.Opr.Doctor.Gui;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.FileProcessingLib;

using PublicTool = jalmeDor.Pacs.Opr.Doctor.Gui.clsPacsUtitlyTool;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public class clsCtl_PacsWSRightScreen : clsController_Base
    {
        private const string m_strFilePath = @"DcmImageArchive\";

        /// <summary>
        /// The form this controller drives; Set_GUI_Apperance assigns it. Almost every method
        /// dereferences it without a null check, so it must be set before m_mthInit or any download
        /// starts.
        /// </summary>
        private frmPacsWSRightScreen m_objViewer = null;
        private clsDcl_PacsScreen m_objDomain = null;
        private PublicTool m_objTool = null;
        private Thread m_objDownloadThread = null;
        /// <summary>
        /// This only chooses between the two load paths: values below 2 take the one-by-one path
        /// and 2 takes the queue path. The number of queue workers comes from the form's
        /// m_intThreadNum, not from this value.
        /// </summary>
        private int ThreadCount { get; set; }  = 1;
        /// <summary>
        /// The default of 10 never reaches a download, because the constructor always overwrites it
        /// from TS04.
        /// </summary>
        private int PreDownCnt { get; set; } = 10;
        private double PreTimeSpanDicom { get; set; } = 0d;
        private double PreTimeSpanThumb { get; set; } = 0d;

        /// <summary>
        /// Value of setting 7009. Blank or "0" means files come from the file services; any other
        /// value is passed as an integer to GARROTRAObjectStorageTool.Create.
        /// </summary>
        private string m_strImageFormOSS = "0";
        /// <summary>
        /// Each download routine creates this at its start when setting 7009 is neither blank nor
        /// "0". Queue workers, the thumbnail thread and the silent thread all assign the same
        /// field, so whichever one ran last owns the instance.
        /// </summary>
        private IObjectStorage ObjectStorage = null;

        /// <summary>
        /// Not assigned anywhere in this class.
        /// </summary>
        public Thread _DownloadDicomThread = null;
        public Thread _DownloadThumbThread = null;
        /// <summary>
        /// Holds the single unzip thread of the queue path. m_mthLoadImagesSerials aborts a running
        /// one before starting its replacement, so at most one drains Queue4DicomDst.
        /// </summary>
        public Thread _UnzipDicomThread = null;
        /// <summary>
        /// A copy of the dictionary for the current queue-path load. It is used to bind series
        /// boxes and to set the total file count that ends the unzip thread.
        /// </summary>
        private Dictionary<string, FileWithIP> m_dicFiles = null;

        /// <summary>
        /// Backing field of IPBelongsPACS, set by m_mthLoadImagesSerials at the start of every
        /// load.
        /// </summary>
        protected bool _blnBelongs = false;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The direct cast throws InvalidCastException if this controller is attached to any
            // form other than frmPacsWSRightScreen.
            m_objViewer = (frmPacsWSRightScreen)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public clsCtl_PacsWSRightScreen()
        {
            // The domain object and the tool are created once and reused by every method,
            // including the background threads.
            m_objDomain = new clsDcl_PacsScreen();
            m_objTool = new PublicTool();

            // PreDownCnt comes from system parameter TS04 for the current hjalriria, and a blank
            // value counts as 0. The value must be an integer string, because int.Parse throws
            // otherwise. Any non-zero value selects the multi-thread download and, in m_mthInit,
            // shows the prior/next page buttons.
            string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            string strPreDownCnt = clsGlobalParameterSettingTool.s_strGetSysParameterValue(("TS04"), strHjalririaID);
            strPreDownCnt = string.IsNullOrWhiteSpace(strPreDownCnt) ? "0" : strPreDownCnt;

            // For example, a TS04 of "5" gives PreDownCnt 5 and ThreadCount 2, while a blank value
            // gives 0 and keeps ThreadCount at 1.
            PreDownCnt = int.Parse(strPreDownCnt);
            if (PreDownCnt != 0)
                ThreadCount = 2;
        }

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInit()
        {
            try
            {
                // Hooking the resize event here keeps the tips bar width in step with the view box
                // for the life of the form.
                m_objViewer.m_ctlViewBox.ViewBox.Resize += new EventHandler(m_mthViewBoxResize);

                DataTable dbtWinWidth = null;
                // Loads the stored window width/level presets. The view box only receives them
                // when at least one row exists, so an empty table leaves its current data in
                // place.
                m_objDomain.m_lngGetPacsWinWidth(out dbtWinWidth);
                if (dbtWinWidth != null && dbtWinWidth.Rows.Count > 0)
                {
                    m_objViewer.m_ctlViewBox.WinWidthData = dbtWinWidth;
                }

                // Read here and read later by every download routine at its start. If m_mthInit
                // fails before this point, the field keeps its default "0" and files come from the
                // file services.
                m_strImageFormOSS = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7009",clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            } catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            } finally
            {
                // Runs in finally, so the tips bar is sized even when loading presets fails. The
                // null arguments are harmless because the handler ignores sender and e.
                this.m_mthViewBoxResize(null, null);
                if (PreDownCnt != 0)
                {
                    m_objViewer.btn_Prior.Visible = true;
                    m_objViewer.btn_Next.Visible = true;
                }
            }
        }

        /// <summary>
        /// 右侧影像窗口大小变化事件，实时调整提示信息栏的宽度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_mthViewBoxResize(object sender, EventArgs e)
        {
            if (m_objViewer.m_ctlViewBox != null && m_objViewer.m_ctlViewBox.ViewBox != null)
            {
                // The tips bar takes whatever width is left after the series panel, the view box
                // and 8 pixels of margin. For example, a form 1600 wide with a 120-wide panel and
                // a 1200-wide box gives 1600 - 120 - 1200 - 8 = 272.
                m_objViewer.m_tlpTips.Width = m_objViewer.Width - m_objViewer.panel_Series.Width - m_objViewer.m_ctlViewBox.ViewBox.Width - 4 * 2;
            }
        }

        /// <summary>
        /// 调整好窗宽窗位后询问是否保存更改为该病人专属的窗宽窗位值
        /// </summary>
        public void m_mthUpdateWinWidth()
        {
            // Saves the view box's edited presets. It first re-reads the stored presets to learn
            // which names already exist, then walks the rows by RowState. Column 0 of each row is
            // treated as the name and column 1 as the value.
            try
            {
                if (m_objViewer.m_ctlViewBox != null && m_objViewer.m_ctlViewBox.WinWidthData != null)
                {
                    DataTable dtbResult = null;
                    m_objDomain.m_lngGetPacsWinWidth(out dtbResult);

                    List<string> lstResult = null;
                    if (dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        lstResult = new List<string>();
                        foreach (DataRow dr in dtbResult.Rows)
                        {
                            // Only the names are needed. They decide whether an added row updates
                            // an existing preset or creates a new one.
                            lstResult.Add(dr["name_vchr"].ToString());
                        }
                    }

                    foreach (DataRow dr in m_objViewer.m_ctlViewBox.WinWidthData.Rows)
                    {
                        switch (dr.RowState)
                        {
                            // An added row whose name already exists in the store is written as a
                            // modification; otherwise it is inserted. When nothing is stored yet,
                            // lstResult stays null and every added row is inserted.
                            case DataRowState.Added:
                                if (lstResult != null)
                                {
                                    if (lstResult.Contains(dr[0].ToString()))
                                    {
                                        m_objDomain.m_lngModifyPacsWinWidth(dr[0].ToString(), dr[1].ToString());
                                    }
                                    else
                                    {
                                        m_objDomain.m_lngAddPacsWinWidth(dr[0].ToString(), dr[1].ToString());
                                    }
                                }
                                else
                                {
                                    m_objDomain.m_lngAddPacsWinWidth(dr[0].ToString(), dr[1].ToString());
                                }
                                break;
                            case DataRowState.Modified:
                                // Blanking a preset's value is how a user removes it. A modified
                                // row with an empty or whitespace value is deleted by name, and
                                // any other modified row is updated.
                                if (string.IsNullOrWhiteSpace(dr[1].ToString()))
                                {
                                    m_objDomain.m_lngDeletePacsWinWidth(dr[0].ToString());
                                }
                                else
                                {
                                    m_objDomain.m_lngModifyPacsWinWidth(dr[0].ToString(), dr[1].ToString());
                                }
                                break;
                            // Unchanged and Deleted rows fall here and are not sent to the store.
                            default:
                                break;
                        }
                    }
                }
            } catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }
        #endregion

        #region ------ 加载辅助函数 ------
        /// <summary>
        /// 用户控件事件：大图下载
        /// </summary>
        public event GarrotraDicomAddHandler UserControlGarrotraDicomAdd;
        /// <summary>
        /// 委托：用户控件事件 用于更新主窗体中的控件 (线程不安全 不能直接调用)
        /// </summary>
        /// <param name="p_strPath"></param>
        public delegate void GarrotraDicomAddHandler(string p_strPath);

        /// <summary>
        /// 用户控件事件：缩略图预览
        /// </summary>
        public event GarrotraThumbAddHandler UserControlGarrotraThumbAdd;
        /// <summary>
        /// 委托：用户控件事件 用于更新主窗体中的控件 (线程不安全 不能直接调用)
        /// </summary>
        /// <param name="p_strSerialsUID"></param>
        /// <param name="p_strPath"></param>
        public delegate void GarrotraThumbAddHandler(string p_strSerialsUID, string p_strPath);

        /// <summary>
        /// 用户控件事件：消息控制
        /// </summary>
        public event GarrotraImagesMessageHandler UserControlGarrotraImagesMessage;
        /// <summary>
        /// 委托：用户控件事件 用于更新主窗体中的控件 (线程不安全 不能直接调用)
        /// </summary>
        /// <param name="p_strStatus"></param>
        /// <param name="p_strMessage"></param>
        public delegate void GarrotraImagesMessageHandler(string p_strStatus, string p_strMessage);
        #endregion

        #region ------ 开始加载 ------

        /// <summary>
        /// 下载所有图像和目录
        /// </summary>
        public void m_mthDownloadImagesSerials()
        {
            // Prepares a fresh load and starts m_mthLoadImagesSerials on a background STA thread.
            // On the queue path it first builds placeholder controls and replaces every shared
            // collection on the form, so nothing from an earlier load survives.
            try
            {
                // 多线程
                if (ThreadCount > 1)
                {
                    // Draws one placeholder box per series from LstSerialsInfo before any file
                    // arrives. m_mthBindingSeriesInfo later gives each box its folder path.
                    m_mthGenerateSeriesControl(m_objViewer.LstSerialsInfo);  // 生成估计的序列显示控件（空控件）
                    if (m_objViewer.m_blnShowThumbnail)
                    {
                        int intCPP = 0;
                        // m_mthGeneratePreviewControl reports how many preview boxes fit. That
                        // count becomes CntPerPage, the page size used for paging and for the
                        // first thumbnails queued for preview.
                        m_mthGeneratePreviewControl(out intCPP);    // 生成估计的图像显示控件（空控件）
                        m_objViewer.CntPerPage = intCPP;
                    }

                    // New, empty instances are created on every call.
                    // m_mthConvertDataIntoDicomWithIdx fills them later on the loader thread, so
                    // code that reads them right after this call sees empty collections.
                    m_objViewer.m_LstDWISelected = new List<frmPacsWSRightScreen.DicomWithIdx>();       // 先新建旧的清空
                    m_objViewer.Queue4DicomSrc = new ConcurrentQueue<frmPacsWSRightScreen.DicomWithIdx>();           // 全序列
                    m_objViewer.Queue4DicomDst = new ConcurrentQueue<frmPacsWSRightScreen.DicomWithIdx>();           // 全序列

                    m_objViewer.DicQueue4DicomSrcInSeries = new Dictionary<string, ConcurrentQueue<frmPacsWSRightScreen.DicomWithIdx>>();                   // 按序列存放待解压的DCM
                    m_objViewer.List4DicomUnzip = new List<frmPacsWSRightScreen.DicomWithIdx>();                      // 全序列待下载的Dicom文件路径，为了判断一个序列是否全部下载完毕，也为了解压使用
                    m_objViewer.DicList4DicomUnzipInSeries = new Dictionary<string, List<frmPacsWSRightScreen.DicomWithIdx>>();         // 按序列存放待解压的DCM
                    if (m_objViewer.m_blnShowThumbnail)
                    {
                        m_objViewer.List4Thumb = new List<string>();                                            // 全序列待下载的Thumb文件路径，为了判断一个序列是否全部下载完毕，也为了解压使用
                        m_objViewer.DicList4ThumbInSeries = new Dictionary<string, List<frmPacsWSRightScreen.ThumbFileInfo>>();              // 按序列存放待解压的Thumb
                        m_objViewer.Queue4ThumbPreview = new ConcurrentQueue<string>();                    // 全序列Thumb预览队列，也可以用于【自动翻页功能】
                    }
                }

                // Plain assignment replaces any handler attached earlier, so each event has
                // exactly these handlers. The handlers are raised on worker threads; the view-box
                // and label paths marshal to the UI thread themselves.
                UserControlGarrotraDicomAdd = new GarrotraDicomAddHandler(this.m_mthLoadDicomImage);      // 委托(线程不安全)
                if (m_objViewer.m_blnShowThumbnail)
                    UserControlGarrotraThumbAdd = new GarrotraThumbAddHandler(this.m_mthLoadThumbnail);   // 委托(线程不安全 不能直接调用)
                UserControlGarrotraImagesMessage = new GarrotraImagesMessageHandler(this.m_mthLoadMessages);  // 委托(线程不安全)

                // Must be cleared before the loader starts, because every download loop and the
                // unzip thread stop as soon as they see StopLoading set.
                m_objViewer.StopLoading = false;

                // The thread is a background thread, so it does not keep the process alive when
                // the form closes.
                m_objDownloadThread = new Thread(this.m_mthLoadImagesSerials); //声明线程
                m_objDownloadThread.SetApartmentState(ApartmentState.STA);
                m_objDownloadThread.IsBackground = true;
                m_objDownloadThread.Start();
            } catch (Exception objEx)
            {
                // Setting StopLoading on failure keeps any worker still running from earlier from
                // carrying on with the half-built state.
                m_objViewer.StopLoading = true;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }
        #endregion      // -------------------- 页面初始化 --------------------

        #region 检查已归档影像是否存在新增(再次下载后是否有新增的影像文件)
        /// <summary>
        /// Looks up the archive records for the series in the first row of dbtSeries. If nothing is
        /// found by patient, study and series UID, it searches again by the study date (formatted
        /// as yyyyMMdd) and the first 20 characters of the series UID. It returns the domain call's
        /// result, or -1 if an exception occurs before the first query.
        /// </summary>
        public long m_lngGetPacsDicomImagesArchive(DataTable dbtSeries, out DataTable p_dtbArchive)
        {
            p_dtbArchive = null;
            long lngRes = -1;
            try
            {
                string strSeriesUID = dbtSeries.Rows[0]["SERIESUID"].ToString();
                string strPatientID = dbtSeries.Rows[0]["PATIENTID"].ToString();
                string strStudyUID = dbtSeries.Rows[0]["STUDYUID"].ToString();
                lngRes = m_objDomain.m_lngGetPacsDicomImagesArchive(strPatientID, strStudyUID, strSeriesUID, out p_dtbArchive);
                if (p_dtbArchive == null || p_dtbArchive.Rows.Count == 0)
                {
                    // 兼容没有STUDYUID的历史数据
                    string strStudyDate = Convert.ToDateTime(dbtSeries.Rows[0]["STUDYDATE"].ToString()).ToString("yyyyMMdd");
                    // A series UID shorter than 20 characters makes Substring throw. The catch
                    // logs it, and the result of the first query is returned with p_dtbArchive
                    // still empty.
                    string strSerialsUID = strSeriesUID.Substring(0, 20);   // 截取序列的前20位
                    lngRes = m_objDomain.m_lngGetPacsDicomImagesArchive(strStudyDate, strSerialsUID, out p_dtbArchive);
                }
            } catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
            return lngRes;
        }

        /// <summary>
        /// Counts .dcm files in the folder and in every subfolder, depth first. A folder that does
        /// not exist makes GetFiles throw, and the caller's catch handles it.
        /// </summary>
        private int m_intDcmFileCount(DirectoryInfo folder)
        {
            int countInCurrent = folder.GetFiles("*.dcm").Length;

            foreach (DirectoryInfo subfolder in folder.GetDirectories())
            {
                countInCurrent += m_intDcmFileCount(subfolder);
            }
            return countInCurrent;
        }

        /// <summary>
        /// Compares the number of files the server lists for the selected series with the number of
        /// .dcm files on disk. It returns true only when the server has more. For example, 120 rows
        /// against 100 local files asks for a reload, while 100 against 100 does not.
        /// </summary>
        public bool m_blnReloadImagesSerials(out int intNewArchived, out DataTable p_dtbResult)
        {
            intNewArchived = 0;
            p_dtbResult = null;
            bool blnReload = false;
            decimal[] decStudyUID = null;
            string strIIsIP = "";
            string strPath = "";
            DataTable dtbResult = null;

            try
            {
                if (m_objViewer.SerialsUID != null && m_objViewer.SerialsUID.Count > 0)
                {
                    decStudyUID = new decimal[m_objViewer.SerialsUID.Count];
                    for (int i = 0; i < m_objViewer.SerialsUID.Count; i++)
                    {
                        if (!string.IsNullOrWhiteSpace(m_objViewer.SerialsUID[i].ToString()))
                        {
                            // Blank UIDs are skipped, so their slots in decStudyUID keep the
                            // default 0.
                            decStudyUID[i] = m_objTool.m_decExchanged(m_objViewer.SerialsUID[i].ToString());

                            string strSUID = m_objViewer.SerialsUID[i];
                            // If the stored local path points inside one series' folder, it is
                            // moved up one level. This way the file count below covers every
                            // series of the study, not just one.
                            if (m_objViewer.m_strDcmLocalPath.Contains(strSUID))
                            {
                                string strNewPath = System.IO.Directory.GetParent(m_objViewer.m_strDcmLocalPath).FullName;
                                m_objViewer.m_strDcmLocalPath = strNewPath;
                            }
                        }
                    }

                    // Uses the same query and arguments as m_mthLoadImagesSerials, so the row
                    // count matches what a fresh load would download.
                    m_objDomain.m_lngGetPacsThumbnail("", strIIsIP, strPath, "", decStudyUID, false, out dtbResult);
                    DataView dv = dtbResult.DefaultView;
                    // Sorting before ToTable makes the first row predictable, which matters
                    // because m_lngGetPacsDicomImagesArchive reads only the first row.
                    dv.Sort = "seriesuid, imagenumber";
                    p_dtbResult = dv.ToTable();

                    int intNew = p_dtbResult.Rows.Count;
                    if (intNew > 0)
                    {
                        DirectoryInfo dicomDir = new DirectoryInfo(m_objViewer.m_strDcmLocalPath);
                        m_objViewer.m_intDcmLocalNumber = m_intDcmFileCount(dicomDir);

                        // This count refreshes m_intDcmLocalNumber on the form as a side effect,
                        // even when no reload is needed.
                        if (intNew > m_objViewer.m_intDcmLocalNumber) blnReload = true;
                        try
                        {
                            DataTable dbtSeries = null;
                            long lngRes = m_lngGetPacsDicomImagesArchive(p_dtbResult, out dbtSeries);
                            int intArchived = 0, intSucceed = 0, intUnnormal = 0, intFollowings = 0;
                            if (lngRes > 0 && dbtSeries?.Rows.Count > 0)
                            {
                                intArchived = dbtSeries.Rows.Count;
                                // Rows are counted by upload status code 0, 1 or 2. A blank or
                                // non-numeric status makes Convert.ToInt32 throw; the inner catch
                                // logs it and intNewArchived stays 0 while blnReload keeps its
                                // value.
                                intSucceed = dbtSeries.AsEnumerable().Count(row => Convert.ToInt32(row["uploadstatus_int"].ToString()) == 0);
                                intUnnormal = dbtSeries.AsEnumerable().Count(row => Convert.ToInt32(row["uploadstatus_int"].ToString()) == 1);
                                intFollowings = dbtSeries.AsEnumerable().Count(row => Convert.ToInt32(row["uploadstatus_int"].ToString()) == 2);
                                
                                // For example, 10 archived rows of which 3 have status 2 gives
                                // intNewArchived = 7.
                                intNewArchived = intArchived - intFollowings;
                            }
                        } catch (Exception objEx)
                        {
                            clsLogText objLog = new clsLogText();
                            objLog.LogError(objEx.ToString());
                        }
                    }
                }
            } catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            } finally
            {
            }
            return blnReload;
        }
        #endregion

        #region 静默下载
        /// <summary>
        /// 静默下载图像文件，启动单独线程
        /// </summary>
        /// <param name="p_dt2Down"></param>
        public void m_mthDownloadImagesSilentBackground(DataTable p_dt2Down)
        {
            // Converts the rows into the relative-path dictionary and returns at once. The work
            // runs on a background MTA thread that does not reset StopLoading, so a stop already
            // in force makes it end immediately.
            Dictionary<string, FileWithIP> dicFile2Down = null;
            m_objTool.m_mthSplitPath(p_dt2Down, out dicFile2Down);

            Thread downThread = new Thread(() => m_mthDownloadSilentBackgroundThread(dicFile2Down));
            downThread.SetApartmentState(ApartmentState.MTA); // MTA
            downThread.IsBackground = true;
            downThread.Start();
        }
        #endregion

        #region 综合的线程控制函数
        /// <summary>
        /// 多线程加载
        /// </summary>
        public void m_mthLoadImagesSerials()
        {
            // Runs on m_objDownloadThread. It resolves whether this PC is an archive server,
            // fetches and sorts the file rows, and then either downloads one by one or sets up the
            // queues and starts the unzip, download and thumbnail threads.
            decimal[] decStudyUID = null;
            string strIIsIP = "";
            string strPath = "";

            DataTable dbtResult = null;
            string strResultInfo = "";
            try
            {
                // 当前计算机IP是否属于作为影像归档监听服务器（该服务器上一般同时搭建WCF文件服务，可下载dicom影像）
                IPBelongsPACS = m_mthCurrentIPBelongsPACS();

                // Status text is only pushed on the one-by-one path; the queue path reports
                // through the progress bar instead.
                if (ThreadCount < 2)
                    UserControlGarrotraImagesMessage?.Invoke(("正在检索序列"), (strResultInfo));  // 通知Label控件加载信息 委托

                if (m_objViewer.SerialsUID != null && m_objViewer.SerialsUID.Count > 0)
                {
                    decStudyUID = new decimal[m_objViewer.SerialsUID.Count];
                    for (int i = 0; i < m_objViewer.SerialsUID.Count; i++)
                    {
                        if (!string.IsNullOrWhiteSpace(m_objViewer.SerialsUID[i].ToString()))
                        {
                            decStudyUID[i] = m_objTool.m_decExchanged(m_objViewer.SerialsUID[i].ToString());
                        }
                    }
                    m_objDomain.m_lngGetPacsThumbnail("", strIIsIP, strPath, "", decStudyUID, false, out dbtResult);

                    // Sorting by series and image number puts each series' files next to each
                    // other. m_mthConvertDataIntoDicomWithIdx needs this because it starts a new
                    // series group every time the folder name changes.
                    DataView dv = dbtResult.DefaultView;
                    dv.Sort = "seriesuid, imagenumber";
                    DataTable dbtRes = dv.ToTable();

                    // This total is what the form displays. The queue path uses the dictionary
                    // count as its own total.
                    m_objViewer.m_intDcmNumber = dbtRes.Rows.Count;
                    strResultInfo = string.Format("预计加载{0}个序列,共{1}个文件", m_objViewer.SerialsUID.Count, m_objViewer.m_intDcmNumber);
                    if (ThreadCount < 2)
                        UserControlGarrotraImagesMessage?.Invoke(("准备下载文件"), (strResultInfo));  // 通知Label控件加载信息 委托

                    if (dbtRes != null && dbtRes.Rows.Count > 0)
                    {
                        Dictionary<string, FileWithIP> dicDicom = null;
                        m_objTool.m_mthSplitPath(dbtRes, out dicDicom);

                        if (dicDicom != null && dicDicom.Count > 0)
                        {
                            if (ThreadCount < 2)
                            {
                                // 生成大图预览
                                if (m_objViewer.m_blnShowThumbnail) m_mthCreatePreviewImage(dicDicom.Keys.ToList());
                                // 单线程下载
                                m_mthDownloadRptImage(dicDicom);
                            } else

                            {
                                // 多线程下载准备
                                m_dicFiles = new Dictionary<string, FileWithIP>(dicDicom);
                                // Binding happens before the queues are built so that each series
                                // box already holds its folder path and is selectable while files
                                // are still arriving.
                                m_mthBindingSeriesInfo(m_dicFiles);
                                m_objViewer.m_intCountFiles = m_dicFiles.Count;
                                m_objViewer.m_blnUseMultiThread = true;
                                m_objViewer.InitProgressBarStatus(0, m_objViewer.m_intCountFiles);
                                m_mthConvertDataIntoDicomWithIdx(dicDicom);

                                // 先启用解压线程
                                if (_UnzipDicomThread?.ThreadState == System.Threading.ThreadState.Running)
                                {
                                    _UnzipDicomThread.Abort();
                                    _UnzipDicomThread = null;
                                }
                                _UnzipDicomThread = new Thread(this.m_mthUnzipDicomQueueThread);
                                _UnzipDicomThread.SetApartmentState(ApartmentState.STA);
                                _UnzipDicomThread.IsBackground = true;
                                _UnzipDicomThread.Start();

                                // 线程数量
                                for (int i = 0; i < m_objViewer.m_intThreadNum; i++)
                                {
                                    // Every worker runs the same method and competes for items in
                                    // the shared Queue4DicomSrc through TryDequeue, so no file is
                                    // handled twice. The 10 ms pause spaces out the thread starts.
                                    Thread objDownLoadBigImgThread = new Thread(this.m_mthDownloadDicomQueueInMultiThread);
                                    objDownLoadBigImgThread.SetApartmentState(ApartmentState.MTA);
                                    objDownLoadBigImgThread.IsBackground = true;
                                    objDownLoadBigImgThread.Start();

                                    System.Threading.Thread.Sleep(10);
                                }

                                // 缩略图异步下载
                                if (m_objViewer.m_blnShowThumbnail)
                                {
                                    // A still-running thumbnail thread from an earlier load is
                                    // aborted so only one thread walks List4Thumb.
                                    if (_DownloadThumbThread?.ThreadState == System.Threading.ThreadState.Running)
                                    {
                                        _DownloadThumbThread.Abort();
                                        _DownloadThumbThread = null;
                                    }
                                    _DownloadThumbThread = new Thread(this.m_mthDownloadThumbThread);
                                    _DownloadThumbThread.SetApartmentState(ApartmentState.STA);
                                    _DownloadThumbThread.IsBackground = true;
                                    _DownloadThumbThread.Start();
                                }
                            }
                        }
                    } else
                    {
                        // Shown when the query returns no rows for the selected series.
                        MessageBox.Show("所选报告图像序列为空，请确认");
                    }
                }
            } catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            } finally
            {
            }
        }
        #endregion

        #region 各种回调函数

        /// <summary>
        /// 添加dicom文件回调函数
        /// </summary>
        /// <param name="p_strPath">dicom文件</param>
        public void m_mthLoadDicomImage(string p_strPath)
        {
            // Handler for UserControlGarrotraDicomAdd. Paths that are blank or not yet on disk are
            // ignored, so raising the event early is harmless.
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strPath) && File.Exists(p_strPath))
                {
                    m_objViewBoxControlInvoke(p_strPath);
                }
            } catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// 创建大图预览
        /// </summary>
        /// <param name="p_lstUID"></param>
        /// <param name="p_intCnt"></param>
        public void m_mthCreatePreviewImage(List<string> p_lstUID, int p_intCnt = -1)
        {
            // Rebuilds the series preview list with one item per UID, each showing a 100x100 grey
            // image stored under the key "Empty". With the default p_intCnt of -1 the counter,
            // which starts at 0 and only grows, never matches, so every UID gets an item. With
            // p_intCnt = 3 and five UIDs, only three items are added.
            List<ListViewItem> lstControl = null;
            Bitmap bmp_Control = null;
            Graphics graph_Control = null;
            try
            {
                m_objViewer.m_lsvSerialsPreview.Items.Clear();   // 清空原有item

                lstControl = new List<ListViewItem>();
                if (p_lstUID != null && p_lstUID.Count > 0)
                {
                    bmp_Control = new Bitmap(100, 100);
                    graph_Control = Graphics.FromImage(bmp_Control);
                    graph_Control.FillRectangle(new SolidBrush(Color.FromArgb(65, 65, 65)), new Rectangle(0, 0, 100, 100));

                    int intCnt = 0;            // 根据阅片控件计算后的控制
                    Image objContEmpty = bmp_Control;
                    m_objViewer.m_imgPreviewList.Images.Add(("Empty"), objContEmpty);
                    foreach (string uid in p_lstUID)
                    {
                        if (intCnt == p_intCnt)
                        {
                            break;
                        }
                        intCnt++;
                        ListViewItem newItem = new ListViewItem("", "Empty");  // 默认的显示图片在后面的imagelist，key为Empty的图片
                        newItem.Name = uid;             // 序列的UID
                        lstControl.Add(newItem);
                    }

                    m_objViewer.m_lsvSerialsPreview.Items.AddRange(lstControl.ToArray());
                }
            } catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            } finally
            {
            }
        }

        /// <summary>
        /// 加载预览图片
        /// </summary>
        /// <param name="p_strUID"></param>
        /// <param name="p_strPath"></param>
        /// <param name="p_objImage"></param>
        public void m_mthLoadPreviewImage(string p_strUID, string p_strPath, Image p_objImage)
        {
            // Gives the preview item whose Name equals p_strUID its own image, stored in the image
            // list under the UID, and keeps the path in Tag. First throws when no item has that
            // Name, and the inner catch logs it.
            try
            {
                try
                {
                    m_objViewer.m_lsvSerialsPreview?.BeginUpdate();

                    if (m_objViewer.m_lsvSerialsPreview != null && m_objViewer.m_lsvSerialsPreview.Items.Count > 0)
                    {
                        ListViewItem item = null;
                        item = m_objViewer.m_lsvSerialsPreview.Items.Cast<ListViewItem>().First(x => x.Name == p_strUID);

                        if (item != null)
                        {
                            if (p_objImage != null)
                            {
                                m_objViewer.m_imgPreviewList.Images.Add(p_strUID, p_objImage);
                            }

                            item.Tag = p_strPath;
                            item.ImageKey = p_strUID;   // 指定使用哪张图
                        }
                    }

                    m_objViewer.m_lsvSerialsPreview?.EndUpdate();
                    m_objViewer.m_lsvSerialsPreview?.Refresh();
                } catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(objEx.ToString());
                }
            } finally
            {
            }
        }

        /// <summary>
        /// 加载预览图片（内含）
        /// </summary>
        /// <param name="p_strImageUID"></param>
        /// <param name="p_strPath"></param>
        public void m_mthLoadThumbnail(string p_strImageUID, string p_strPath)
        {
            // Handler for UserControlGarrotraThumbAdd. It receives a .dcm path and reads the .jpg
            // beside it. For example, "…\S1\0005.dcm" is read as "…\S1\0005.jpg". The image's Tag
            // keeps the .dcm path so a later click can open the full image.
            string strJpgPath = "";
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strPath))
                {
                    Image objImage = null;

                    strJpgPath = p_strPath.Replace(".dcm", ".jpg");
                    if (File.Exists(strJpgPath))
                    {
                        objImage = m_objTool.m_mthReadImageObject(strJpgPath, 3);
                    }

                    if (objImage != null)
                    {
                        objImage.Tag = p_strPath;
                        m_mthLoadPreviewImage(p_strImageUID, p_strPath, objImage);
                    }
                }
            } catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// 加载消息提示
        /// </summary>
        /// <param name="p_strStatus">总的状态返回</param>
        /// <param name="p_strMessage">第一次下载的返回</param>
        public void m_mthLoadMessages(string p_strStatus, string p_strMessage)
        {
            // When called from a worker thread, it re-posts itself to the UI thread with
            // BeginInvoke and returns. A blank argument leaves that label's text unchanged.
            if (m_objViewer.InvokeRequired && m_objViewer.IsHandleCreated)
            {
                m_objViewer.BeginInvoke(new Action<string, string>(m_mthLoadMessages), p_strStatus, p_strMessage);
                return;
            }
            if (!string.IsNullOrWhiteSpace(p_strStatus)) m_objViewer.m_lblStatus.Text = p_strStatus;
            if (!string.IsNullOrWhiteSpace(p_strMessage)) m_objViewer.m_lblTotal.Text = p_strMessage;
        }

        #region 序列预览显示函数
        /// <summary>
        /// 生成序列控件
        /// </summary>
        public void m_mthGenerateSeriesControl(List<frmPacsWSRightScreen.SerialsInfo> lstSeriesInfo)
        {
            // Stacks one placeholder box per series down the series panel. With a panel 120 wide,
            // each box is 112 wide and 92 tall, and the boxes are placed at Y = 4, 104, 204 and so
            // on, each step being 92 plus two gaps of 4.
            int intControlWidth = m_objViewer.panel_Series.Width;  // 指定预览序列控件panel的宽度
            int intControlHigh = intControlWidth;
            m_objViewer.panel_Series.Controls.Clear();      // 清空原有控件集合

            int intInterval = 4;                                    // 上下图片的间隔
            int intImageWidth = intControlWidth - 2 * 4;           // 用于显示图片的控件size
            int intPicWidth = intImageWidth - 20;

            Point p = m_objViewer.panel_Series.Location;            // 最好按照panel所处的位置去定义图片的位置坐标
            int intStartX = p.X + 3;
            int intStartY = intInterval;
            foreach (frmPacsWSRightScreen.SerialsInfo serialsInfo in lstSeriesInfo)
            {
                // 图片显示控件 picBox
                PictureBox picBox = new PictureBox();
                picBox.Location = new Point(intStartX, intStartY);
                intStartY = picBox.Location.Y + intPicWidth + 2 * intInterval; // 下个控件Y坐标 = 当前控件Y + 控件高度Height + 间隔距离
                picBox.Size = new Size(intImageWidth, intPicWidth);
                picBox.SizeMode = PictureBoxSizeMode.Zoom;
                picBox.BackColor = Color.FromArgb(85, 85, 85);

                // The bitmap shows the series' image count and a waiting notice until real content
                // replaces it.
                Bitmap bmp_Control = new Bitmap(intImageWidth - 10, intImageWidth - 10);
                Graphics graph_Control = Graphics.FromImage(bmp_Control);
                SolidBrush sb = new SolidBrush(Color.FromArgb(65, 65, 65));
                graph_Control.FillRectangle(sb, 0, 0, intImageWidth, intImageWidth);

                Rectangle strRect = new Rectangle(0, 2, intImageWidth - 4, intPicWidth - 4);
                StringFormat objStrFor = new StringFormat();
                objStrFor.Alignment = StringAlignment.Center;     //居于控件的中心
                objStrFor.LineAlignment = StringAlignment.Center;  //垂直居中
                graph_Control.DrawString(String.Format("{0} images \r\n 等待下载~", serialsInfo.ImageNum), new Font("微软雅黑", 9), new SolidBrush(Color.FromArgb(180, 180, 180)), strRect, objStrFor);

                // The Tag starts as the series UID. m_mthBindingSeriesInfo later overwrites it
                // with the local folder path, and the click handler only acts once the Tag names
                // an existing folder.
                picBox.Tag = serialsInfo.SerialsUID ?? "";
                picBox.Image = bmp_Control;
                picBox.MouseClick += PicBox_MouseClick_Series;
                picBox.MouseEnter += PicBox_MouseEnter;
                picBox.MouseLeave += PicBox_MouseLeave;

                m_objViewer.panel_Series.Controls.Add(picBox);
            }
        }

        /// <summary>
        /// 绑定序列预览显示文件信息
        /// </summary>
        public void m_mthBindingSeriesInfo(Dictionary<string, FileWithIP> dicomInfo)
        {
            // For each series box, it finds the first file whose relative path contains the box's
            // UID. It stores that file's local folder in the box's Tag and marks the matching
            // SerialsInfo as selectable. The as-cast assumes the panel holds only PictureBox
            // controls.
            System.Windows.Forms.Control.ControlCollection cc = m_objViewer.panel_Series.Controls;
            foreach (object childControl in cc)
            {
                PictureBox pb = childControl as PictureBox;
                string strSerialsUID = pb.Tag.ToString();

                foreach (KeyValuePair<string, FileWithIP> fileWithIP in dicomInfo)
                {
                    string strFilePath = fileWithIP.Value.strFilepath;
                    if (strFilePath.Contains(strSerialsUID))
                    {
                        string strPath = "";
                        string strZipPath = "";
                        string strDestFolderPath = "";
                        m_objTool.m_mthRebuildPath(strFilePath, out strPath, out strZipPath, out strDestFolderPath);
                        m_objViewer.m_strDcmLocalPath = string.IsNullOrEmpty(m_objViewer.m_strDcmLocalPath) ? Path.GetDirectoryName(strPath) : m_objViewer.m_strDcmLocalPath;

                        // Drops the file name to keep the series folder. For example,
                        // "…\S1\0005.dcm" becomes "…\S1".
                        string strSerialsPath = strPath.Substring(0, strPath.LastIndexOf('\\'));       // 用于点击： 打开Series路径
                        pb.Tag = strSerialsPath;

                        // 更新序列数据状态
                        foreach (frmPacsWSRightScreen.SerialsInfo sInfo in m_objViewer.LstSerialsInfo)
                        {
                            string Uid = sInfo.SerialsUID;
                            if (Uid == strSerialsUID)
                            {
                                sInfo.SerialsPath = strSerialsPath;
                                sInfo.BlnCanCheck = true;   // 可以切换序列
                                break;
                            }
                        }
                        // One file is enough to find the series folder, so the search stops at the
                        // first match for this box.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 切换序列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicBox_MouseClick_Series(object sender, MouseEventArgs e)
        {
            // Switches the viewer to the clicked series. It takes the UID from the last folder
            // name and offers a reload if the server has more files. It then points
            // m_LstDWISelected at that series, resets its flags and counters, clears the view box,
            // and fills the first preview page.
            PictureBox picbox = sender as PictureBox;
            string strSerialsPath = picbox.Tag.ToString();
            if (!string.IsNullOrWhiteSpace(strSerialsPath) && Directory.Exists(strSerialsPath))
            {
                // Empties the entries of the series shown before, so they are released before the
                // new series is selected.
                m_objViewer.m_LstDWISelected.Clear();   // 释放当前dicom影像序列占用内存

                string strUID = strSerialsPath.Substring(strSerialsPath.LastIndexOf('\\') + 1);
                m_objViewer.m_strSelectedSeriesUID = strUID;
                
                int intNewArchived = 0;
                DataTable dtbNew = null;
                // On OK, m_mthDownloadImagesSerials replaces the per-series collections at once
                // and fills them later on a background thread. The lookups below therefore read
                // the new collections.
                if (m_blnReloadImagesSerials(out intNewArchived, out dtbNew))
                {
                    DialogResult res = MessageBox.Show("有新归档数据，确定重新加载？", "提示", MessageBoxButtons.OKCancel);
                    if (res == System.Windows.Forms.DialogResult.OK)
                        this.m_mthDownloadImagesSerials();
                }

                // A UID that has no entry, for example before m_mthConvertDataIntoDicomWithIdx has
                // run, ends the handler without changing the view.
                bool blnGet = m_objViewer.DicList4DicomUnzipInSeries.TryGetValue(strUID, out List<frmPacsWSRightScreen.DicomWithIdx> lstDicomWithIdxInSelected);
                if (blnGet)
                {
                    m_objViewer.m_LstDWISelected = lstDicomWithIdxInSelected;
                    int intCount = lstDicomWithIdxInSelected.Count();
                    for (int i = 0; i < intCount; i++)
                    {
                        frmPacsWSRightScreen.DicomWithIdx dicomWithIdxInSelected = lstDicomWithIdxInSelected[i];    // 选中序列重置未添加状态
                        // Clearing blnAdded lets the viewer add every image of this series again,
                        // including images added during an earlier visit.
                        dicomWithIdxInSelected.blnAdded = false;
                    }
                } else
                {
                    return;
                }

                blnGet = m_objViewer.DicQueue4DicomSrcInSeries.TryGetValue(strUID, out ConcurrentQueue<frmPacsWSRightScreen.DicomWithIdx> dicomQueueInSelected);
                if (blnGet)
                {
                    // Replaces the list set just above with a snapshot of the series queue, and
                    // records its size for paging through the series.
                    m_objViewer.m_LstDWISelected = dicomQueueInSelected.ToList();
                    m_objViewer.m_intDicomSeriesCnt = dicomQueueInSelected.Count();
                }

                // Restarting at index 0 with IsSwitchSeries set tells the viewer it is showing a
                // different series, after the old images are cleared.
                m_objViewer.m_intDicomSeriesIdx = 0;          // 初始化已展示的序列数量 来源队列Queue4DicomSrc
                m_objViewer.IsSwitchSeries = true;            // 切换序列
                m_objViewer.m_ctlViewBox.m_mthClearALLImage();  // 必要地清空影像浏览层的原有影像数据

                // 切换时自动加载此序列的前面cntPerpage个图片
                if (m_objViewer.m_blnShowThumbnail)
                {
                    blnGet = m_objViewer.DicList4ThumbInSeries.TryGetValue(strUID, out List<frmPacsWSRightScreen.ThumbFileInfo> lstThumbInSelected);
                    if (blnGet)
                    {
                        int intThumbSrc = lstThumbInSelected.Count;
                        List<string> filePath = new List<string>();
                        // Takes at most one page of thumbnails. With CntPerPage 6 and a series of
                        // 4, four paths are passed, and m_mthInitPreviewImage greys out the
                        // remaining two boxes.
                        int intCnt = m_objViewer.CntPerPage;
                        for (int i = 0; i < intCnt; i++)
                        {
                            if (i == intThumbSrc)
                            {
                                break;
                            }

                            var item = lstThumbInSelected[i];
                            string str = item.strFileFullPath;
                            filePath.Add(str);
                        }

                        // 更新大图预览
                        this.m_mthInitPreviewImage(filePath);
                    }
                }
            }
        }

        /// <summary>
        /// 生成大图预览
        /// </summary>
        public void m_mthGeneratePreviewControl(out int p_intCPP)
        {
            // Works out how many square preview boxes fit in one row of the image panel and
            // creates them. For a panel 800 by 100, each box is 96 wide and 80 tall; 800 - 96 =
            // 704 and 704 / 101 = 6 boxes. The leftover 704 - 606 = 98 gives a start X of 5 + 49 =
            // 54, and each next box is placed 106 further right.
            p_intCPP = 0;

            int intControlWidth = m_objViewer.panel_ImageControl.Width;  // 指定预览图片控件panel的宽度
            int intControlHigh = m_objViewer.panel_ImageControl.Height;
            int intInterval = 5;                                  // 左右图片的间隔
            int intImageWidth = intControlHigh - 4;               // 用于显示图片的控件size
            int intPicWidth = intImageWidth - 16;                  // picBox结束边缘的距离

            intControlWidth -= intImageWidth;
            int intModWidth = intControlWidth / (intImageWidth + intInterval);  // 能产生的预览图片的数量(大图预览的间隔只有5像素)
            p_intCPP = intModWidth;
            int intRealWidth = (intImageWidth + intInterval) * intModWidth;
            int intLeftHeight = intControlWidth - intRealWidth;
            int intHeight = intLeftHeight / 2;

            m_objViewer.panel_ImageControl.Controls.Clear();      // 清空原有控件集合

            Point p = m_objViewer.panel_ImageControl.Location;     // 最好按照panel所处的位置去定义图片的位置坐标
            int intStartX = intInterval + intHeight;               // X按照左右间隔距离起算
            int intStartY = p.Y + 8;             // Y后续不变 根据控件高度决定

            for (int i = 0; i < intModWidth; i++)
            {
                // 图片显示控件 picBox
                PictureBox picBox = new PictureBox();
                picBox.Location = new Point(intStartX, intStartY);
                intStartX = picBox.Location.X + intImageWidth + 2 * intInterval; // 下个控件X坐标 = 当前控件X + 控件宽度Width + 间隔距离
                picBox.Size = new Size(intImageWidth, intPicWidth);
                picBox.SizeMode = PictureBoxSizeMode.Zoom;
                picBox.BackColor = Color.FromArgb(65, 65, 65);

                Bitmap bmp_Control = new Bitmap(intImageWidth, intImageWidth);
                Graphics graph_Control = Graphics.FromImage(bmp_Control);
                SolidBrush sb = new SolidBrush(Color.FromArgb(65, 65, 65));
                graph_Control.FillRectangle(sb, 0, 0, intImageWidth, intImageWidth);

                // An empty Tag marks a box as free. m_mthInitPreviewImage(string) fills the first
                // free box, and the click handler ignores free boxes.
                picBox.Tag = ""; // 先填充空数据
                picBox.Image = bmp_Control;
                picBox.MouseClick += PicBox_MouseClick;
                picBox.MouseEnter += PicBox_MouseEnter;
                picBox.MouseLeave += PicBox_MouseLeave;

                m_objViewer.panel_ImageControl.Controls.Add(picBox);
            }
        }

        /// <summary>
        /// 初始化图片（字符串）
        /// </summary>
        /// <param name="p_strFilePath"></param>
        public void m_mthInitPreviewImage(string p_strFilePath)
        {
            // Puts one thumbnail into the first box whose Tag is blank. When every box is already
            // used, the image is dropped.
            System.Windows.Forms.Control.ControlCollection cc = m_objViewer.panel_ImageControl.Controls;
            if (cc != null && cc.Count > 0)
            {
                int intControlCount = cc.Count;
                for (int i = 0; i < intControlCount; i++)
                {
                    PictureBox pb = cc[i] as PictureBox;
                    string strSecondTag = pb.Tag.ToString();
                    if (!string.IsNullOrWhiteSpace(strSecondTag))
                    {
                        continue;
                    } else
                    {
                        Bitmap bmp = m_objTool.m_mthReadImageObject(p_strFilePath, 3);
                        pb.Image = bmp;

                        // The Tag keeps the matching .dcm path, so clicking the box raises
                        // UserControlGarrotraDicomAdd for the full image.
                        strSecondTag = p_strFilePath.Replace(".jpg", ".dcm");
                        pb.Tag = strSecondTag ?? "";   // 用于弹出大图的浏览

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 初始化图片（可能是多个字符串）
        /// </summary>
        /// <param name="p_lstFilePath"></param>
        public void m_mthInitPreviewImage(List<string> p_lstFilePath)
        {
            // Fills boxes in order from the list: box i gets path i. Boxes beyond the list get a
            // plain grey bitmap and an empty Tag, which frees them again.
            System.Windows.Forms.Control.ControlCollection cc = m_objViewer.panel_ImageControl.Controls;
            if (cc != null && cc.Count > 0)
            {
                int intControlCount = cc.Count;
                int intSrcCount = p_lstFilePath.Count;

                string strTmpFilePath = string.Empty;
                for (int i = 0; i < intControlCount; i++)
                {
                    PictureBox pb = cc[i] as PictureBox;
                    string strSecondTag = pb.Tag.ToString();
                    if (i < intSrcCount)
                    {
                        strTmpFilePath = p_lstFilePath[i];
                        Bitmap bmp = m_objTool.m_mthReadImageObject(strTmpFilePath, 3);
                        pb.Image = bmp;

                        strSecondTag = strTmpFilePath.Replace(".jpg", ".dcm");
                        pb.Tag = strSecondTag ?? "";   // 用于弹出大图的浏览
                    } else
                    {
                        int intLen = pb.Width;
                        Bitmap bmp = new Bitmap(intLen, intLen);
                        Graphics grap = Graphics.FromImage(bmp);
                        SolidBrush sb = new SolidBrush(Color.FromArgb(65, 65, 65));
                        grap.FillRectangle(sb, 0, 0, intLen, intLen);

                        pb.Tag = "";
                        pb.Image = bmp;
                    }
                }
            }
        }

        /// <summary>
        /// 刷新预览图片
        /// </summary>
        /// <param name="p_strSeriesUID"></param>
        /// <param name="p_blnPorN">true：向下翻页（下一页）</param>
        public void m_mthRefreshPreviewImage(string p_strSeriesUID, bool p_blnPorN)
        {
            // Moves the thumbnail page of a series forward or back. It finds the page start from
            // the first box's path and computes a window of CntPerPage indexes clamped to the
            // series. It then refills the boxes and raises the first image. cc[0] throws if the
            // panel has no boxes.
            System.Windows.Forms.Control.ControlCollection cc = m_objViewer.panel_ImageControl.Controls;
            int intOriCount = cc.Count - 1;   // 原有缩略图控件数量

            PictureBox pbFirst = cc[0] as PictureBox;
            PictureBox pbLast = cc[intOriCount] as PictureBox;

            // Tags hold .dcm paths while the series list holds .jpg paths. Dropping the last 4
            // characters lets them match: "…\S1\0005.jpg" becomes "…\S1\0005", which is contained
            // in "…\S1\0005.dcm".
            string strJpgOnePath = pbFirst.Tag.ToString(), strJpgAnotherPath = pbLast.Tag.ToString();
            bool blnThumbInSeries = m_objViewer.DicList4ThumbInSeries.TryGetValue(p_strSeriesUID, out List<frmPacsWSRightScreen.ThumbFileInfo> lstThumbInSeriesInfo);
            if (blnThumbInSeries)
            {
                intOriCount = lstThumbInSeriesInfo.Count - 1;  // 传入序列缩略图最大索引
                int intDelta = m_objViewer.CntPerPage - 1;
                int intLowerIdx = 0;
                int intUpperIdx = intDelta;
                foreach (var item in lstThumbInSeriesInfo)
                {
                    string strFileFullPath = item.strFileFullPath;
                    strFileFullPath = strFileFullPath.Substring(0, strFileFullPath.Length - 4);
                    if (strJpgOnePath.Contains(strFileFullPath))
                    {
                        intLowerIdx = item.Idx;

                        // With CntPerPage 6 (delta 5) and 20 thumbnails (last index 19), a page
                        // starting at 0 moves to 5..10, so the last image of the old page starts
                        // the new one. A page starting at 15 gives 20..25, clamped to 14..19.
                        if (p_blnPorN)
                        {
                            // 重新刷新当前缩略图下一页
                            intLowerIdx += intDelta;
                            intUpperIdx = intLowerIdx + intDelta;
                            intUpperIdx = intOriCount < intUpperIdx ? intOriCount : intUpperIdx;
                            intLowerIdx = intUpperIdx - intDelta;

                            break;
                        } else
                        {
                            // 重新刷新当前缩略图上一页
                            intLowerIdx -= intDelta;
                            intLowerIdx = intLowerIdx < 0 ? 0 : intLowerIdx;
                            intUpperIdx = intLowerIdx + intDelta;
                            break;
                        }
                    }
                }

                // 过滤索引在最小和最大索引之间的缩略图
                List<string> lstJpgPath = new List<string>();
                // The break depends on Idx rising along the list, which
                // m_mthConvertDataIntoDicomWithIdx ensures by numbering each series from 0 upward.
                foreach (var item in lstThumbInSeriesInfo)
                {
                    int intIdx = item.Idx;
                    if (intIdx < intLowerIdx) continue;
                    else if (intIdx > intUpperIdx) break;
                    lstJpgPath.Add(item.strFileFullPath);
                }

                // 更新缩略图预览
                bool blnAddCallbackFirst = false;
                string strDcmHash = string.Empty;
                Image image = null;
                int intCount = 0;
				int intJpgMaxCnt = lstJpgPath.Count;
				// Boxes are filled in order until the paths run out. Any boxes after that keep
				// their current image and Tag.
				foreach (System.Windows.Forms.Control cont in cc)
				{
					if (intCount == intJpgMaxCnt) break;

                    PictureBox pb = cont as PictureBox;
                    string strJpgPath = lstJpgPath[intCount];
                    Image imgCurrent = null;

                    // A thumbnail not yet on disk shows the last image that was read successfully,
                    // or null if none has been read on this page yet.
                    if (File.Exists(strJpgPath))
                    {
                        imgCurrent = m_objTool.m_mthReadImageObject(strJpgPath, 3);
                        image = imgCurrent;
                    } else
                    {
                        imgCurrent = image;
                    }

                    string strDcmPath = strJpgPath.Replace(".jpg", ".dcm");

                    // Only the first path of the new page is remembered. After the loop it is
                    // raised through UserControlGarrotraDicomAdd so the view box shows the first
                    // image of the page.
                    if (!blnAddCallbackFirst)
                    {
                        blnAddCallbackFirst = true;
                        strDcmHash = strDcmPath;
                    }

                    pb.Tag = strDcmPath ?? "";   // 用于弹出大图的浏览

                    pb.Image = imgCurrent;
                    pb.Refresh();

                    intCount++;
                }

                // 回调函数添加第一个图片
                if (blnAddCallbackFirst) UserControlGarrotraDicomAdd?.Invoke(strDcmHash);
            }
        }
        #endregion      // ————————————— 图像预览显示函数 —————————————

        #region 大图的显示
        /// <summary>
        /// Opens the full image whose .dcm path the box holds. Free boxes have an empty Tag and do
        /// nothing.
        /// </summary>
        private void PicBox_MouseClick(object sender, MouseEventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            string strPath = pb.Tag.ToString();
            if (!string.IsNullOrWhiteSpace(strPath))
                UserControlGarrotraDicomAdd?.Invoke(strPath);
        }

        private void PicBox_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            pb.Cursor = Cursors.Hand;
            pb.BackColor = Color.FromArgb(133, 215, 228);
        }

        private void PicBox_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            pb.Cursor = Cursors.Default;
            pb.BackColor = Color.FromKnownColor(KnownColor.Transparent);
        }
        #endregion

        #region 翻页功能
        /// <summary>
        /// The series chosen by a click takes priority. Only when none has been chosen does paging
        /// fall back to the series currently shown. True moves to the next page.
        /// </summary>
        public void m_mthFlipover(bool p_blnAdd)
        {
            if (!string.IsNullOrWhiteSpace(m_objViewer.m_strSelectedSeriesUID))
                m_mthRefreshPreviewImage(m_objViewer.m_strSelectedSeriesUID, p_blnAdd);
            else
                m_mthRefreshPreviewImage(m_objViewer.m_strShownSeriesUID, p_blnAdd);
        }
        #endregion

        #region ------ 对控件进行控制 ------
        /// <summary>
        /// 控件invorke消息
        /// </summary>
        /// <param name="p_objControl"></param>
        /// <param name="p_objImage"></param>
        public void m_objPicControlInvoke(PictureBox p_objControl, Image p_objImage)
        {
            // Sets a PictureBox image from any thread. A null control or null image does nothing.
            // When called off the UI thread with a created handle, the method re-posts itself with
            // BeginInvoke.
            if (p_objImage != null && p_objControl != null)
            {
                if (p_objControl.InvokeRequired && p_objControl.IsHandleCreated)
                {
                    p_objControl.BeginInvoke(new Action<PictureBox, Image>(m_objPicControlInvoke), p_objControl, p_objImage);
                } else
                {
                    if (p_objImage != null)
                    {
                        p_objControl.Image = p_objImage;
                    } else
                    {
                        p_objControl.Image = p_objControl.ErrorImage;
                    }
                }
            }
        }

        /// <summary>
        /// 控件invorke消息(String)
        /// </summary>
        /// <param name="p_strPath"></param>
        public void m_objViewBoxControlInvoke(string p_strPath)
        {
            // Adds a file to the view box from any thread. StopLoading is checked both before
            // posting and again when the posted call runs on the UI thread, so a stop in between
            // drops the image.
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strPath) && m_objViewer.m_ctlViewBox != null)
                {
                    if (m_objViewer.m_ctlViewBox.InvokeRequired && m_objViewer.m_ctlViewBox.IsHandleCreated)
                    {
                        if (!m_objViewer.StopLoading)
                            m_objViewer.m_ctlViewBox.BeginInvoke(new Action<string>(m_objViewBoxControlInvoke), p_strPath);
                    } else
                    {
                        if (!m_objViewer.StopLoading)
                            m_objViewer.m_ctlViewBox.AddImageFromFile(p_strPath);
                    }
                }
            } catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }


        /// <summary>
        /// 控件invorke消息
        /// </summary>
        /// <param name="p_objImage"></param>
        /// <param name="p_strPath"></param>
        public void m_objViewBoxControlInvoke(object p_objImage, string p_strPath)
        {
            // Like the string overload but hands over an image object already loaded. It has no
            // StopLoading check.
            try
            {
                if (!string.IsNullOrWhiteSpace(p_strPath) && p_objImage != null && m_objViewer.m_ctlViewBox != null)
                {
                    if (m_objViewer.m_ctlViewBox.InvokeRequired && m_objViewer.m_ctlViewBox.IsHandleCreated)
                    {
                        m_objViewer.m_ctlViewBox.BeginInvoke(new Action<object, string>(m_objViewBoxControlInvoke), p_objImage, p_strPath);
                    } else
                    {
                        m_objViewer.m_ctlViewBox.m_intAddDicomImage(p_objImage, p_strPath);
                    }
                }
            } catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }

        /// <summary>
        /// 控件invorke消息(String)
        /// </summary>
        /// <param name="p_strFirstFile"></param>
        public void m_objViewBoxControlInvokeSeries(string p_strFirstFile)
        {
            // Opens a whole series from its first file. StopLoading is checked only before posting
            // from a worker thread.
            try
            {
                if (m_objViewer.m_ctlViewBox != null)
                {
                    if (m_objViewer.m_ctlViewBox.InvokeRequired && m_objViewer.m_ctlViewBox.IsHandleCreated)
                    {
                        if (!m_objViewer.StopLoading)
                            m_objViewer.m_ctlViewBox.BeginInvoke(new Action<string>(m_objViewBoxControlInvokeSeries), p_strFirstFile);
                    } else
                    {
                        m_objViewer.m_ctlViewBox.OpenSerialfile(p_strFirstFile);
                    }
                }
            } catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx.ToString());
            }
        }
        #endregion
        #endregion

        #region ------ 下载dcm文件和静图 ------
        [HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        /// <summary>
        /// 逐个下载图像文件
        /// </summary>
        /// <param name="p_dicDicom">字典数据<"图像相对路径"，"图像所在服务器IP地址"></param>
        public void m_mthDownloadRptImage(Dictionary<string, FileWithIP> p_dicDicom)
        {
            // Downloads the files one after another on the calling thread. For each key it checks
            // the server hash, makes up to three download passes until the local zip matches,
            // fetches the thumbnail if shown, unzips, and raises UserControlGarrotraDicomAdd. frm
            // is never assigned here, so null is what reaches DownloadFile.
            frmTipsForm frm = null;
            clsLogText objLog = new clsLogText();
            int intDownloaded = 0;
            Stopwatch stopwatch = new Stopwatch();
            TimeSpan timePassed = TimeSpan.MinValue;
            stopwatch.Start();

            try
            {
                if (m_objViewer != null && p_dicDicom != null && p_dicDicom.Count > 0)
                {
                    // The early return only happens when the inputs are usable and a stop is
                    // already requested. The finally block still runs and posts the completion
                    // message.
                    if (m_objViewer.StopLoading)
                    {
                        objLog.LogError("下载中止[0]");
                        return;
                    }
                }

                FileManager.FileServiceClient _client = new FileManager.FileServiceClient();
                string uriServerPrefix = $"http://{_client.Endpoint.Address.Uri.Authority}/";
                
                //// 获取下载端口
                string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                string strPort = clsGlobalParameterSettingTool.s_strGetSysParameterValue("TS03", strHjalririaID);
                // The public value read here replaces the hjalriria value from the line above. A
                // blank value means port 88.
                m_objDomain.m_lngGetSysPublicParaValue("TS03", "0000000", out strPort);  //public 总的端口控制
                strPort = string.IsNullOrWhiteSpace(strPort) ? "88" : strPort;

                string uriServer = uriServerPrefix;
                // When the port setting is "89", the port-89 service is probed first. If it does
                // not answer, the default service is used and the port shown in status messages
                // becomes "88".
                if (strPort == "89")      //采用89端口，Port=89默认的wcf端口
                {
                    try
                    {
                        //假如89wcf可以读取图片，采用
                        FileManager_Port89.FileServiceClient _client89 = new FileManager_Port89.FileServiceClient();
                        uriServer = $"http://{_client89.Endpoint.Address.Uri.Authority}/";
                        string wcfUrl = uriServer + "FileService.svc";
                        bool webvalid89 = DownFileHelper.CheckWebStatus(wcfUrl);
                        if(webvalid89==false)
                        {
                            uriServer = uriServerPrefix;
                            strPort = "88";
                        }
                    }
                    catch(Exception ex89)
                    {
                        objLog.LogError("【云端服务器】上没有搭建单独的89端口WCF文件服务，只能与上传共用88端口。"+ex89.ToString());
                    }
                    
                }
                //测试 图片服务器
                string wfcurl = uriServer + "FileService.svc";
                // A failed health check only logs and shows a message; Invoke blocks this thread
                // until the box is closed, and the loop below still runs.
                if (!DownFileHelper.CheckWebStatus(wfcurl))
                {
                    string strLog = "图像服务: " + uriServer + "FileService.svc" + " 状态异常，\r\n"+"当前文件下载中止, 请稍后再试。";
                    objLog.LogError(strLog);
                    // 弹出提示框
                    m_objViewer.Invoke(new Action(()=> {
                                        MessageBox.Show(strLog);
                                    }));
                }
                string strRelativePath = "";
                string strLocalPath = "";
                string strExtractPath = "";
                string strDestFolderPath = "";

                // 初始化OssStorage
                int downCnt = 0;
                // Any value other than blank or "0" is parsed as an integer and selects the object
                // storage through GARROTRAObjectStorageTool.Create.
                if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                {
                    ObjectStorage = GARROTRAObjectStorageTool.Create(int.Parse(m_strImageFormOSS));
                }

                int intTotalnum = p_dicDicom.Keys.Count();
                foreach (string key in p_dicDicom.Keys)
                {
                    if (m_objViewer != null)
                    {
                        if (m_objViewer.StopLoading)
                        {
                            break;
                        }

                        downCnt += 1;
                        // Each file raises a progress message with the port, the running count and
                        // the total, for example "端口 [88] 正在下载第3个图像, 共40".
                        if (UserControlGarrotraImagesMessage != null)
                        {
                            UserControlGarrotraImagesMessage(String.Format("端口 [{0}] 正在下载第{1}个图像, 共{2}", strPort, downCnt, intTotalnum), "");  // 通知Label控件加载信息 委托
                        }
                        strRelativePath = p_dicDicom[key].strFilepath;

                        // 验证下源文件是否存在异常
                        string ck = _client.CompareFileHashValue(strRelativePath + ".zip", "");
                        if (string.IsNullOrWhiteSpace(ck))
                        {
                            // 此路径文件在服务器上不存在，则直接跳过本次下载
                            objLog.LogError($"下载中止[2]服务器上的文件不存在[{strRelativePath}]");
                            continue;
                        }

                        strDestFolderPath = "";
                        strLocalPath = "";
                        strExtractPath = "";
                        // The out order here gives strLocalPath the final .dcm path,
                        // strExtractPath the zip to download and strDestFolderPath the folder to
                        // unzip into.
                        m_objTool.m_mthRebuildPath(strRelativePath, out strLocalPath, out strExtractPath, out strDestFolderPath);
                        m_objViewer.m_strDcmLocalPath = string.IsNullOrEmpty(m_objViewer.m_strDcmLocalPath) ? Path.GetDirectoryName(strLocalPath) : m_objViewer.m_strDcmLocalPath;

                        if (string.IsNullOrWhiteSpace(strExtractPath))
                        {
                            continue;
                        }

                        try
                        {
                            // Each pass downloads again only when the zip is missing or its hash
                            // differs from the server's. Once they match, the remaining passes do
                            // nothing, so at most three attempts are made per file.
                            for (int downLoop = 0; downLoop < 3; downLoop++)
                            {
                                if (m_objViewer.StopLoading)
                                {
                                    break;
                                }

                                bool blnDownload = false;
                                if (!string.IsNullOrWhiteSpace(ck))
                                {
                                    // A zip whose hash differs from the server's is deleted first
                                    // so the new download does not meet an old copy.
                                    if (File.Exists(strExtractPath) && !ck.Equals(m_objTool.m_strGetHashValue(strExtractPath)))
                                    {
                                        File.Delete(strExtractPath);
                                        blnDownload = true;
                                    } else if (!File.Exists(strExtractPath))
                                    {
                                        blnDownload = true;
                                    }

                                    if (blnDownload)
                                    {
                                        // Object storage takes priority whenever setting 7009 is
                                        // neither blank nor "0". Its target folder is created
                                        // first; otherwise the zip is fetched over HTTP from
                                        // uriServer.
                                        if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                                        {
                                            string strErrorInfo = string.Empty;
                                            // 目标文件夹不存在则自动创建
                                            string strDirFolder = strExtractPath.Substring(0, strExtractPath.LastIndexOf("\\") + 1);
                                            if (!Directory.Exists(strDirFolder))
                                            {
                                                Directory.CreateDirectory(strDirFolder);
                                            }

                                            bool blnSuccess = ObjectStorage.DownLoadObject($"{strRelativePath}.zip", strExtractPath, ref strErrorInfo);
                                        } else
                                        {
                                            string strSrc = String.Format(@"{0}{1}.zip", uriServer, strRelativePath);
                                            DownFileHelper.DownloadFile(strSrc, strExtractPath, "", m_objViewer, frm);
                                        }
                                    }
                                }
                            }

                            // 下载缩略图
                            if (m_objViewer.m_blnShowThumbnail) m_mthDownloadRptThumb(key, strRelativePath.Replace(".dcm", ".jpg"));

                            // Unzips only when the zip exists and the .dcm does not, so a file
                            // unzipped earlier is reused. A failed unzip deletes both files and
                            // moves on to the next key.
                            if (File.Exists(strExtractPath) && !File.Exists(strLocalPath))
                            {
                                try
                                {
                                    ZipHelper.UnZip(strExtractPath, strDestFolderPath, "", true);
                                } catch (Exception objEx)
                                {
                                    objLog.LogError(String.Format("[UnZipError][Exception:{0}][Path:{1}]", objEx.Message, strLocalPath));
                                    File.Delete(strExtractPath);
                                    File.Delete(strLocalPath);
                                    continue;
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(strLocalPath) && File.Exists(strLocalPath))
                            {
                                // Only .dcm paths count toward the total and are raised to the
                                // viewer.
                                if (strLocalPath.Contains(".dcm"))
                                {
                                    intDownloaded++;

                                    if (UserControlGarrotraDicomAdd != null)
                                    {
                                        UserControlGarrotraDicomAdd(strLocalPath);
                                    }
                                }
                            }
                        } catch (Exception objEx)
                        {
                            objLog.LogError(String.Format("[DownloadZipError][Exception:{0}][Path:{1}]", objEx.Message, strLocalPath));
                        }
                    }
                }
            } catch (Exception objEx)
            {
                objLog.LogError(objEx.ToString());
            } finally
            {
                // Runs in finally, so the elapsed milliseconds and the number of images loaded are
                // reported on normal completion, on a stop and after an exception.
                if (UserControlGarrotraImagesMessage != null)
                {
                    stopwatch.Stop();
                    timePassed = stopwatch.Elapsed;
                    UserControlGarrotraImagesMessage(String.Format("下载完毕, 耗时 {0} ms", timePassed.TotalMilliseconds), String.Format("本次下载图像{0}张", intDownloaded));  // 通知Label控件加载信息 委托
                }

                if (p_dicDicom != null)
                {
                    p_dicDicom = null;
                }
                if (frm != null)
                {
                    frm.m_blnCanCloseForm = true;
                    frm.Close();
                    frm.Dispose();
                    frm = null;
                }
                if (objLog != null)
                {
                    objLog = null;
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        /// <summary>
        /// 逐个下载缩略图文件
        /// </summary>
        /// <param name="p_strUID">图像标识</param>
        /// <param name="p_strPath">缩略图相对路径</param>
        public void m_mthDownloadRptThumb(string p_strUID, string p_strPath)
        {
            // Downloads and unzips one thumbnail zip using the same hash check and three-pass
            // pattern as m_mthDownloadRptImage. It then raises UserControlGarrotraThumbAdd with
            // the .dcm path of the thumbnail.
            frmTipsForm frm = null;
            clsLogText objLog = new clsLogText();

            try
            {
                FileManager.FileServiceClient _client = new FileManager.FileServiceClient();
                string uriServer = $"http://{_client.Endpoint.Address.Uri.Authority}/";

                string strLocalPath = "";
                string strExtractPath = "";
                string strDestFolderPath = "";

                string strJpgPath = string.Format(@"{0}.zip", p_strPath);
                if (string.IsNullOrEmpty(strJpgPath))
                {
                    return;
                }

                // 验证下源文件是否存在异常
                string ck = _client.CompareFileHashValue(p_strPath + ".zip", "");
                if (string.IsNullOrWhiteSpace(ck))
                {
                    // 此路径文件在服务器上不存在，则直接跳过本次下载
                    objLog.LogError($"下载中止[2]服务器上的文件不存在[{p_strPath}]");
                    return;
                }

                strDestFolderPath = "";
                strLocalPath = "";
                strExtractPath = "";

                // The out order is the reverse of m_mthDownloadRptImage. Here strLocalPath
                // receives the zip to download and strExtractPath the unzipped .jpg.
                m_objTool.m_mthRebuildPath(p_strPath, out strExtractPath, out strLocalPath, out strDestFolderPath);

                if (string.IsNullOrWhiteSpace(strLocalPath))
                {
                    return;
                }

                try
                {
                    for (int downLoop = 0; downLoop < 3; downLoop++)
                    {
                        if (m_objViewer.StopLoading)
                        {
                            break;
                        }

                        bool blnDownload = false;
                        if (!string.IsNullOrWhiteSpace(ck))
                        {
                            if (File.Exists(strLocalPath) && !ck.Equals(m_objTool.m_strGetHashValue(strLocalPath)))
                            {
                                File.Delete(strLocalPath);
                                blnDownload = true;
                            } else if (!File.Exists(strLocalPath))
                            {
                                blnDownload = true;
                            }

                            if (blnDownload)
                            {
                                if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                                {
                                    string strErrorInfo = string.Empty;
                                    // 目标文件夹不存在则自动创建
                                    string strDirFolder = strLocalPath.Substring(0, strLocalPath.LastIndexOf("\\") + 1);
                                    if (!Directory.Exists(strDirFolder))
                                    {
                                        Directory.CreateDirectory(strDirFolder);
                                    }

                                    bool blnSuccess = ObjectStorage.DownLoadObject($"{p_strPath}.zip", strLocalPath, ref strErrorInfo);
                                } else
                                {
                                    string src = String.Format(@"{0}{1}.zip", uriServer, p_strPath);
                                    DownFileHelper.DownloadFile(src, strLocalPath, "", m_objViewer, frm);
                                }
                            }
                        }
                    }

                    // A failed unzip deletes both the zip and the partial image, then returns
                    // without raising the event.
                    if (File.Exists(strLocalPath) && !File.Exists(strExtractPath))
                    {
                        try
                        {
                            ZipHelper.UnZip(strLocalPath, strDestFolderPath, "", true);
                        } catch (Exception objEx)
                        {
                            objLog.LogError($"[UnZipError][Exception:{objEx.Message}][Path:{strExtractPath}]");
                            File.Delete(strLocalPath);
                            File.Delete(strExtractPath);
                            return;
                        }
                    }

                    if (m_objViewer.StopLoading)
                    {
                        return;
                    }

                    if (m_objViewer != null)
                    {
                        if (!string.IsNullOrWhiteSpace(strExtractPath) && File.Exists(strExtractPath))
                        {
                            if (UserControlGarrotraThumbAdd != null)
                            {
                                // The event carries the .dcm name; m_mthLoadThumbnail switches it
                                // back to .jpg before reading.
                                UserControlGarrotraThumbAdd(p_strUID, strExtractPath.Replace(".jpg", ".dcm"));
                            }
                        }
                    } else
                    {
                        return;
                    }
                } catch (Exception objEx)
                {
                    objLog.LogError($"[DownloadZipError][Exception:{objEx.Message}][Path:{strExtractPath}]");
                }
            } catch (Exception objEx)
            {
                objLog.LogError(objEx.ToString());
            } finally
            {
                if (frm != null)
                {
                    frm.m_blnCanCloseForm = true;
                    frm.Close();
                    frm.Dispose();
                    frm = null;
                }

                if (objLog != null)
                {
                    objLog = null;
                }
            }
        }
        #endregion

        #region ------ 兼容多线程下载影像的代码 ------
        #region 组织dicom文件信息数据结构
        /// <summary>
        /// 将自定义数据结构转换为DicomWithIdx，方便影像加载
        /// </summary>
        /// <param name="p_dicDicom"></param>
        private void m_mthConvertDataIntoDicomWithIdx(Dictionary<string, FileWithIP> p_dicDicom)
        {
            // Turns the relative-path dictionary into DicomWithIdx entries. Each entry goes into
            // the global queue and unzip list and into per-series groups keyed by the file's
            // parent folder name. A group is stored when the folder name changes and once more
            // after the last file, so each series' files must be adjacent. A series that appears
            // again later makes Dictionary.Add throw ArgumentException.
            int i = 0, intJ = 0;
            int intDicomCount = p_dicDicom.Count;
            string strFirstSerialsUID = string.Empty;
            ConcurrentQueue<frmPacsWSRightScreen.DicomWithIdx> concurrentQueue = new ConcurrentQueue<frmPacsWSRightScreen.DicomWithIdx>();
            List<frmPacsWSRightScreen.ThumbFileInfo> lstThumbInSeries = new List<frmPacsWSRightScreen.ThumbFileInfo>();
            foreach (KeyValuePair<string, FileWithIP> kvp in p_dicDicom)
            {
                string strFilepath = kvp.Value.strFilepath;
                string strIPAddress = kvp.Value.strIPAddress;
                string strStudyUID = kvp.Value.strStudyUID;
                if (string.IsNullOrWhiteSpace(strFirstSerialsUID))
                {
                    // The series UID is the parent folder name. For example, "A\B\S1\0005.dcm"
                    // gives "S1".
                    string strTmp = strFilepath.Substring(0, strFilepath.LastIndexOf('\\'));
                    strFirstSerialsUID = strTmp.Substring(strTmp.LastIndexOf('\\') + 1);
                }

                string strPath = "";
                string strZipPath = "";
                string strDestFolderPath2Unzip = "";
                m_objTool.m_mthRebuildPath(strFilepath, out strPath, out strZipPath, out strDestFolderPath2Unzip);
                m_objViewer.m_strDcmLocalPath = string.IsNullOrEmpty(m_objViewer.m_strDcmLocalPath) ? Path.GetDirectoryName(strPath) : m_objViewer.m_strDcmLocalPath;

                var dicWithIdx = new frmPacsWSRightScreen.DicomWithIdx();
                dicWithIdx.strStudyUID = strStudyUID;
                dicWithIdx.strSeriesUID = strFirstSerialsUID;
                dicWithIdx.strFileRelPath = strFilepath;
                dicWithIdx.strFileFullPath = strPath;
                // dicomIdx runs across all series and is unique per file. The unzip thread uses it
                // to find every copy of an entry it has unzipped.
                dicWithIdx.dicomIdx = i;
                dicWithIdx.strFromIP = strIPAddress;

                // 全局
                m_objViewer.Queue4DicomSrc.Enqueue(dicWithIdx);
                m_objViewer.List4DicomUnzip.Add(dicWithIdx);

                // 序列
                string strJpgPath = strPath.Replace(".dcm", ".jpg");
                // The thumbnail index is the position within the series. It is set here from intJ
                // and reset to 0 below when this file starts a new series.
                var thumbFileInfo = new frmPacsWSRightScreen.ThumbFileInfo(strJpgPath, intJ, strIPAddress);
                if (m_objViewer.m_blnShowThumbnail) m_objViewer.List4Thumb.Add(strJpgPath);

                string strTmp1 = strFilepath.Substring(0, strFilepath.LastIndexOf('\\'));
                string strSerialsUID = strTmp1.Substring(strTmp1.LastIndexOf('\\') + 1);
                if (strSerialsUID != strFirstSerialsUID)
                {
                    // 存储前面的序列
                    m_objViewer.DicQueue4DicomSrcInSeries.Add(strFirstSerialsUID, new ConcurrentQueue<frmPacsWSRightScreen.DicomWithIdx>(concurrentQueue));
                    m_objViewer.DicList4DicomUnzipInSeries.Add(strFirstSerialsUID, new List<frmPacsWSRightScreen.DicomWithIdx>(concurrentQueue));
                    if (m_objViewer.m_blnShowThumbnail) m_objViewer.DicList4ThumbInSeries.Add(strFirstSerialsUID, new List<frmPacsWSRightScreen.ThumbFileInfo>(lstThumbInSeries));

                    // 初始化当前序列
                    concurrentQueue = new ConcurrentQueue<frmPacsWSRightScreen.DicomWithIdx>();
                    if (m_objViewer.m_blnShowThumbnail) lstThumbInSeries = new List<frmPacsWSRightScreen.ThumbFileInfo>();
                    string tmp2 = strFilepath.Substring(0, strFilepath.LastIndexOf('\\'));
                    strFirstSerialsUID = tmp2.Substring(tmp2.LastIndexOf('\\') + 1);

                    // The entry was created with the previous series' UID, so it is corrected now
                    // that it opens the new group.
                    dicWithIdx.strSeriesUID = strFirstSerialsUID;

                    intJ = 0;  // 缩略图起始下标归零
                    thumbFileInfo.Idx = intJ;
                    thumbFileInfo.strFromIP = strIPAddress;
                }


                concurrentQueue.Enqueue(dicWithIdx);
                if (m_objViewer.m_blnShowThumbnail) lstThumbInSeries.Add(thumbFileInfo);

                i += 1;
                intJ += 1;

                // For files S1\a, S1\b and S2\c: a and b get indexes 0 and 1 in group S1. At c the
                // folder changes, so S1 is stored and c becomes index 0 of S2. Then i reaches 3
                // and S2 is stored.
                if (i == intDicomCount)
                {
                    // 补充对最后一个序列的存储
                    m_objViewer.DicQueue4DicomSrcInSeries.Add(strFirstSerialsUID, new ConcurrentQueue<frmPacsWSRightScreen.DicomWithIdx>(concurrentQueue));
                    m_objViewer.DicList4DicomUnzipInSeries.Add(strFirstSerialsUID, new List<frmPacsWSRightScreen.DicomWithIdx>(concurrentQueue));
                    if (m_objViewer.m_blnShowThumbnail) m_objViewer.DicList4ThumbInSeries.Add(strFirstSerialsUID, new List<frmPacsWSRightScreen.ThumbFileInfo>(lstThumbInSeries));
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        /// <summary>
        /// 逐个下载图像文件
        /// 并向队列Queue4DicomDst中添加成功下载的dcm文件
        /// </summary>
        private void m_mthDownloadDicomQueueInMultiThread()
        {
            // One queue worker. It first decides whether the local archive service answers and
            // which cloud address and port to use. It then dequeues files until Queue4DicomSrc is
            // empty or StopLoading is set, and passes each zip that ends up on disk to
            // Queue4DicomDst.
            clsLogText objLog = new clsLogText();
            
            try
            {
                bool AddressIsAvailable = false; 
                bool fileOnLocalServer = false;
                string uriServerPrefix = string.Empty;

                FileManager_Dicom_Local.FileServiceClient recallClient = new FileManager_Dicom_Local.FileServiceClient();
                string filePort = string.Empty;

                // 提取地址并检测当前电脑是可用下载地址
                try
                {
                    // The port is taken from an authority such as "host:8080", which gives "8080".
                    // An authority with no port leaves filePort empty.
                    string recallUrl = recallClient.Endpoint.Address.Uri.Authority;
                    if (!string.IsNullOrWhiteSpace(recallUrl) && recallUrl.Contains(':'))
                        filePort = recallUrl.Split(':')[1];

                    uriServerPrefix = $"http://{recallUrl}/";       // 提取http+ip作为uriServer
                    // 当前电脑必须有下载地址
                    string safeUrl = uriServerPrefix + "FileService.svc";
                    // AddressIsAvailable is set only when the local archive service answers.
                    // Together with IPBelongsPACS it decides whether files are requested from the
                    // local server.
                    if (DownFileHelper.CheckWebStatus(safeUrl))
                        AddressIsAvailable = true;
                } catch (Exception ex)
                {
                    objLog.LogError("【归档监听服务器】上没有搭建WCF文件服务，只能从云端下载文件。" + ex.ToString());
                }
                    
                // 当前电脑没有图像下载地址服务，走备用云端服务
                FileManager.FileServiceClient serverClient = new FileManager.FileServiceClient();

                string uriServerDefault = $"http://{serverClient.Endpoint.Address.Uri.Authority}/";
                string uriServer = uriServerDefault;
                
                //// 获取下载端口
                string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                // The hjalriria-level TS03 value is read first and then replaced by the public
                // value stored under "0000000". A blank result falls back to "88".
                string strPort = clsGlobalParameterSettingTool.s_strGetSysParameterValue("TS03", strHjalririaID);
                m_objDomain.m_lngGetSysPublicParaValue("TS03", "0000000", out strPort);  //public 总的端口控制
                strPort = string.IsNullOrWhiteSpace(strPort) ? "88" : strPort;

                if (strPort == "89")      //采用89端口，Port=89默认的wcf端口
                {
                    try
                    {
                        //假如89wcf可以读取图片，采用
                        FileManager_Port89.FileServiceClient serverClient89 = new FileManager_Port89.FileServiceClient();
                        uriServer = $"http://{serverClient89.Endpoint.Address.Uri.Authority}/";
                        string wcfUrl = uriServer + "FileService.svc";
                        bool webvalid89 = DownFileHelper.CheckWebStatus(wcfUrl);
                        if (webvalid89 == false)
                        {
                            uriServer = uriServerDefault;
                            strPort = "88";
                            // A second of delay after a failed port-89 probe before falling back
                            // to the default service.
                            System.Threading.Thread.Sleep(1000); // 89端口超时
                        }
                    }
                    catch(Exception ex89)
                    {
                        objLog.LogError("【云端服务器】上没有搭建单独的89端口WCF文件服务，只能与上传共用88端口。" + ex89.ToString());
                    }
                }

                

                // 采用88端口或者
                if (string.IsNullOrEmpty(filePort))
                {
                    filePort = uriServer.Split(':')[1];
                    filePort = filePort.Substring(0, filePort.Length - 1);
                }

                string strRelativePath = "";
                string strLocalPath = "";
                string strExtractionPath = "";
                string strDestFolderPath = "";


                // 初始化OssStorage
                if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                    ObjectStorage = GARROTRAObjectStorageTool.Create(int.Parse(m_strImageFormOSS));

                // Several workers run this loop on the same queue. A failed TryDequeue only sends
                // the worker back to the emptiness test, so each file is processed by exactly one
                // worker.
                while (!m_objViewer.Queue4DicomSrc.IsEmpty)
                {
                    if (m_objViewer != null)
                    {
                        m_objViewer.RunningLoading = true;
                        if (m_objViewer.StopLoading)
                        {
                            break;
                        }

                        bool blnDicomQSrc = m_objViewer.Queue4DicomSrc.TryDequeue(out var dwi);
                        if (blnDicomQSrc)
                        {
                            strRelativePath = dwi.strFileRelPath;
                            strLocalPath = "";             // 从服务器下载zip函数会自动替换这个路径
                            strExtractionPath = "";        // 从服务器下载zip函数会自动替换这个路径
                            // Out order: strLocalPath is the final .dcm, strExtractionPath the
                            // zip, strDestFolderPath the unzip folder.
                            m_objTool.m_mthRebuildPath(strRelativePath, out strLocalPath, out strExtractionPath, out strDestFolderPath);
                            m_objViewer.m_strDcmLocalPath = string.IsNullOrEmpty(m_objViewer.m_strDcmLocalPath) ? Path.GetDirectoryName(strLocalPath) : m_objViewer.m_strDcmLocalPath;

                            // Files that cannot be placed still count as downloaded so the
                            // progress count can reach the total.
                            if (string.IsNullOrWhiteSpace(strExtractionPath))
                            {
                                objLog.LogError("下载中止, 解压路径不存在 " + strExtractionPath);
                                m_objViewer.m_intDicomDownloadedCnt++;
                                continue;
                            }

                            // A .dcm already on disk skips the download but still goes to
                            // Queue4DicomDst, so the unzip thread counts it as done.
                            if (File.Exists(strLocalPath))
                            {
                                m_objViewer.Queue4DicomDst.Enqueue(dwi);
                                continue;
                            }

                            // 创建子目录
                            if (!Directory.Exists(Path.GetDirectoryName(strExtractionPath)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(strExtractionPath));
                            }

                            string src = uriServer + strRelativePath + ".zip";
                            string strIPFile = "";
                            if (IPBelongsPACS & AddressIsAvailable)
                            {
                                string recallIP = dwi.strFromIP;
                                uriServerPrefix = $"http://{recallIP}:{filePort}/";

                                // The local archive names files as the first run of eight digits
                                // in the relative path plus its last segment. For a path
                                // containing digits D and ending in F, the request is D\F.zip.
                                string pattern = @"\d{4}\d{2}\d{2}";
                                Match m = Regex.Match(strRelativePath, pattern);
                                if (m.Success)
                                {
                                    string fileArchiveDate = m.Value;
                                    string fileFolderName = strRelativePath.Substring(strRelativePath.LastIndexOf('\\') + 1);    // 如果是文件，则就是文件名，而不是文件夹名
                                    string fileArchiveFullName = Path.Combine(fileArchiveDate, fileFolderName);
                                    strIPFile = fileArchiveFullName + ".zip";
                                }
                            }

                            string strHashValue1 = "";
                            // The local archive is asked first. A blank hash falls back to the
                            // cloud service, and if that is blank too the file is counted as
                            // downloaded and skipped.
                            if (IPBelongsPACS & AddressIsAvailable) strHashValue1 = recallClient.GetServerFileHashValue(strIPFile);
                            if (string.IsNullOrWhiteSpace(strHashValue1))
                            {
                                // 当前电脑不属于监听服务器，提取云端路径进行备份下载
                                if(AddressIsAvailable)
                                    objLog.LogError("[归档监听服务器]找不到此文件，需从云端服务器查找。" + strIPFile);
                                fileOnLocalServer = false;
                                string safeFile = string.Concat(strRelativePath + ".zip");
                                strHashValue1 = serverClient.CompareFileHashValue(safeFile, "");
                                if (string.IsNullOrWhiteSpace(strHashValue1))
                                {
                                    // 此路径文件在服务器上不存在，则直接跳过本次下载
                                    objLog.LogError("下载跳过, 服务器上的文件不存在 " + strRelativePath);
                                    m_objViewer.m_intDicomDownloadedCnt++;
                                    continue;
                                }
                                
                            } else
                            {
                                fileOnLocalServer = true;
                            }


                            try
                            {
                                for (int downLoop = 0; downLoop < 3; downLoop++)
                                {
                                    if (m_objViewer.StopLoading)
                                    {
                                        break;
                                    }

                                    bool blnDownload = false;
                                    // The three passes work as in m_mthDownloadRptImage. A pass
                                    // that finds a matching zip sleeps 20 ms instead of
                                    // downloading.
                                    if (File.Exists(strExtractionPath) && !strHashValue1.Equals(m_objTool.m_strGetHashValue(strExtractionPath)))
                                    {
                                        File.Delete(strExtractionPath);
                                        blnDownload = true;
                                    } else if (!File.Exists(strExtractionPath))
                                    {
                                        blnDownload = true;
                                    }

                                    if (blnDownload)
                                    {
                                        // WARN：需要保障下载得是正确的Zip包
                                        if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                                        {
                                            string strErrorInfo = string.Empty;
                                            // 目标文件夹不存在则自动创建
                                            string strDirFolder = strExtractionPath.Substring(0, strExtractionPath.LastIndexOf("\\") + 1);
                                            if (!Directory.Exists(strDirFolder))
                                            {
                                                Directory.CreateDirectory(strDirFolder);
                                            }

                                            bool blnSuccess = ObjectStorage.DownLoadObject($"{strRelativePath}.zip", strExtractionPath, ref strErrorInfo);
                                        } else
                                        {
                                            // Reading a stream from the local archive needs all
                                            // three conditions, because the file name strIPFile
                                            // only exists when the local server answered for this
                                            // file.
                                            if (IPBelongsPACS & AddressIsAvailable & fileOnLocalServer)
                                            {
                                                // 从本地下载，如果指定IP下的服务无法下载完整的文件
                                                byte[] bytesTemp = recallClient.GetServerFileStream(strIPFile);
                                                if(bytesTemp!=null && bytesTemp.Length!=0)
                                                { 
                                                    Stream sw = new FileStream(strExtractionPath, FileMode.Create);
                                                    sw.Write(bytesTemp, 0, bytesTemp.Length);
                                                    sw.Close();
                                                }
                                                else
                                                {
                                                    objLog.LogError(strIPFile + " 下载失败, 等待下一轮下载");
                                                }
                                            }
                                            else
                                            {
                                                // 从云上下载
                                                DownFileHelper.DownloadFile(src, strExtractionPath, "", null, null);
                                            }

                                        }

                                    } else
                                    {
                                        System.Threading.Thread.Sleep(20);
                                    }
                                }

                                // Any zip present after the passes is handed to the unzip thread,
                                // including one whose hash still differed after three attempts.
                                if (File.Exists(strExtractionPath))
                                {
                                    m_objViewer.Queue4DicomDst.Enqueue(dwi);
                                } else
                                {
                                    objLog.LogError("下载中止, 下载后仍不存在此文件 " + strExtractionPath);
                                }
                            } catch (Exception objEx)
                            {
                                objLog.LogError(String.Format("[DownloadZipError][Exception:{0}][Path:{1}]", objEx.Message, strLocalPath));
                            }
                        }
                    }
                }
            } catch (Exception objEx)
            {
                objLog.LogError(objEx.ToString());
            } finally
            {
                // RunningLoading is cleared only for a normal finish. After a stop it is left as
                // it is, and with several workers the first one to finish clears it.
                if (!m_objViewer.StopLoading)
                {
                    m_objViewer.RunningLoading = false;
                }
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        private void m_mthUnzipDicomQueueThread()
        {
            // The single unzip thread. It drains Queue4DicomDst, unzips each zip whose .dcm is not
            // yet on disk, and marks the entry as unzipped in the global and per-series lists. It
            // ends when the unzipped count equals m_intCountFiles, and otherwise polls every 100
            // ms until StopLoading is set.
            clsLogText objLog = new clsLogText();

            string strRelativePath = "";
            string strLocalPath = "";
            string strExtractionPath = "";
            string strDestFolderPath = "";

            while (!m_objViewer.StopLoading)
            {
                while (!m_objViewer.Queue4DicomDst.IsEmpty)
                {
                    bool blnDicomQDst = m_objViewer.Queue4DicomDst.TryDequeue(out var dwi);
                    if (blnDicomQDst)
                    {
                        // Every item taken from the queue counts as downloaded, whether it was
                        // fetched now or was already on disk.
                        m_objViewer.m_intDicomDownloadedCnt++;

                        strRelativePath = dwi.strFileRelPath;
                        strLocalPath = "";             // 从服务器下载zip函数会自动替换这个路径
                        strExtractionPath = "";        // 从服务器下载zip函数会自动替换这个路径
                        m_objTool.m_mthRebuildPath(strRelativePath, out strLocalPath, out strExtractionPath, out strDestFolderPath);
                        m_objViewer.m_strDcmLocalPath = string.IsNullOrEmpty(m_objViewer.m_strDcmLocalPath) ? Path.GetDirectoryName(strLocalPath) : m_objViewer.m_strDcmLocalPath;

                        // A failed unzip is only logged here. The zip is kept, and the entry is
                        // not marked or counted.
                        if (File.Exists(strExtractionPath) && !File.Exists(strLocalPath))
                        {
                            try
                            {
                                ZipHelper.UnZip(strExtractionPath, strDestFolderPath, "", true);
                            } catch (Exception objEx)
                            {
                                objLog.LogError(String.Format("[UnZipError][Exception:{0}][Path:{1}]", objEx.Message, strLocalPath));
                            }
                        }

                        if (File.Exists(strLocalPath))
                        {
                            // 对包含这个dwi的序列的统计信息做修改
                            foreach (frmPacsWSRightScreen.DicomWithIdx _dw in m_objViewer.List4DicomUnzip)
                            {
                                if (_dw.blnUnzip) continue;
                                if (_dw.dicomIdx == dwi.dicomIdx)
                                    _dw.blnUnzip = true;
                            }
                            foreach (var kvp in m_objViewer.DicList4DicomUnzipInSeries)
                            {
                                List<frmPacsWSRightScreen.DicomWithIdx> lstDW = kvp.Value;
                                foreach (frmPacsWSRightScreen.DicomWithIdx _dw in lstDW)
                                {
                                    if (_dw.blnUnzip) continue;
                                    if (_dw.dicomIdx == dwi.dicomIdx)
                                        _dw.blnUnzip = true;
                                }
                            }

                            m_objViewer.m_intUpzipDicomCnt++;
                        }
                    }
                }
                
                // Files skipped by the workers never reach this queue. When any are skipped, this
                // count stays below the total and the loop only ends through StopLoading.
                if(m_objViewer.m_intUpzipDicomCnt == m_objViewer.m_intCountFiles)
                    return;
                Thread.Sleep(100);  // 不加这句会导致GUI线程（也就是停止按钮的响应）得不到响应
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        /// <summary>
        /// 下载缩略图文件，
        /// 并把前一页的缩略图放入预览队列
        /// </summary>
        private void m_mthDownloadThumbThread()
        {
            // Walks List4Thumb once in order. For each .jpg it finds the archive or cloud zip,
            // falling back to a "_t.jpg" variant, and downloads, unzips and marks it. It also
            // queues the first CntPerPage thumbnails of the whole list for preview.
            clsLogText objLog = new clsLogText();

            try
            {
                if (m_objViewer != null)
                {
                    bool AddressIsAvailable = false; 
                    bool fileOnLocalServer = false;
                    string uriServerPrefix = string.Empty;

                    FileManager_Dicom_Local.FileServiceClient recallClient = new FileManager_Dicom_Local.FileServiceClient();
                    string filePort = string.Empty;

                    // 提取地址并检测当前电脑是可用下载地址
                    try
                    {
                        string recallUrl = recallClient.Endpoint.Address.Uri.Authority;
                        if (!string.IsNullOrWhiteSpace(recallUrl) && recallUrl.Contains(':'))
                            filePort = recallUrl.Split(':')[1];

                        uriServerPrefix = $"http://{recallUrl}/";       // 提取http+ip作为uriServer
                        // 当前电脑必须有下载地址
                        string safeUrl = uriServerPrefix + "FileService.svc";
                        if (DownFileHelper.CheckWebStatus(safeUrl))
                            AddressIsAvailable = true;
                    } catch (Exception ex)
                    {
                        objLog.LogError("【归档监听服务器】上没有搭建WCF文件服务，只能从云端下载文件。" + ex.ToString());
                    }
                    
                    // 当前电脑没有图像下载地址服务，走备用云端服务
                    FileManager.FileServiceClient serverClient = new FileManager.FileServiceClient();

                    string uriServerDefault = $"http://{serverClient.Endpoint.Address.Uri.Authority}/";
                    string uriServer = uriServerDefault;
                    
                    //// 获取下载端口
                    string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                    string strPort = clsGlobalParameterSettingTool.s_strGetSysParameterValue("TS03", strHjalririaID);
                    m_objDomain.m_lngGetSysPublicParaValue("TS03", "0000000", out strPort);  //public 总的端口控制
                    strPort = string.IsNullOrWhiteSpace(strPort) ? "88" : strPort;

                    if (strPort == "89")      //采用89端口，Port=89默认的wcf端口
                    {
                        try
                        {
                            //假如89wcf可以读取图片，采用
                            FileManager_Port89.FileServiceClient serverClient89 = new FileManager_Port89.FileServiceClient();
                            uriServer = $"http://{serverClient89.Endpoint.Address.Uri.Authority}/";
                            string wcfUrl = uriServer + "FileService.svc";
                            bool webvalid89 = DownFileHelper.CheckWebStatus(wcfUrl);
                            if (webvalid89 == false)
                            {
                                uriServer = uriServerDefault;
                                strPort = "88";
                                System.Threading.Thread.Sleep(1000); // 89端口超时
                            }

                        }
                        catch(Exception ex89)
                        {
                            objLog.LogError("【云端服务器】上没有搭建单独的89端口WCF文件服务，只能与上传共用88端口。" + ex89.ToString());
                        }
                    }


                    string strRelativePath = "";
                    string strLocalPath = "";
                    string strExtractionPath = "";

                    bool fileIsThumbnail = false;
                    string strDestFolderPath = "";
                    string strIPFile = "";

                    // indexat counts over the whole list, not per series. Only the first
                    // CntPerPage items overall go to Queue4ThumbPreview.
                    int indexat = 0;
                    foreach (var item in m_objViewer.List4Thumb)
                    {
                        m_objViewer.RunningLoading = true;
                        if (m_objViewer.StopLoading)
                        {
                            break;
                        }

                        indexat++;
                        // The counter rises for every item visited, including ones skipped later.
                        m_objViewer.m_intThumbDownloadedCnt += 1;

                        string strJpgPath = item;
                        if (!strJpgPath.Contains(".jpg")) continue;
                        // The relative path starts at "DcmImageArchive". A path without it makes
                        // IndexOf return -1, Substring throws, and the outer catch ends the
                        // thread.
                        strRelativePath = strJpgPath.Substring(strJpgPath.IndexOf("DcmImageArchive"));

                        strLocalPath = "";             // 从服务器下载zip函数会自动替换这个路径
                        strExtractionPath = "";        // 从服务器下载zip函数会自动替换这个路径
                        fileIsThumbnail = false;
                        strDestFolderPath = "";
                        strIPFile = "";
                        // Out order as in m_mthDownloadRptThumb: strExtractionPath is the unzipped
                        // .jpg and strLocalPath the zip.
                        m_objTool.m_mthRebuildPath(strRelativePath, out strExtractionPath, out strLocalPath, out strDestFolderPath);
                        if (string.IsNullOrWhiteSpace(strLocalPath))
                        {
                            continue;
                        }

                        // A thumbnail already on disk is queued for preview if it is within the
                        // first page and marked unzipped, without any download.
                        if (File.Exists(strExtractionPath))
                        {
                            // Thumb加载页面
                            if (indexat <= m_objViewer.CntPerPage)
                                m_objViewer.Queue4ThumbPreview.Enqueue(strExtractionPath);

                            foreach (var kvp in m_objViewer.DicList4ThumbInSeries)
                            {
                                List<frmPacsWSRightScreen.ThumbFileInfo> lstJpgInSeies = kvp.Value;
                                foreach (frmPacsWSRightScreen.ThumbFileInfo _ti in lstJpgInSeies)
                                {
                                    if (_ti.blnUnzip) continue;
                                    if (_ti.strFileFullPath == strExtractionPath)
                                        _ti.blnUnzip = true;
                                }
                            }

                            continue;
                        }

                        // 创建子目录
                        if (!Directory.Exists(Path.GetDirectoryName(strLocalPath)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(strLocalPath));
                        }

                        string src = string.Concat(uriServer, strRelativePath, ".zip");

                        if (IPBelongsPACS && AddressIsAvailable)
                        {
                            // 归档监听PC必须带上日期目录，用于解决解压错误问题
                            string pattern = @"\d{4}\d{2}\d{2}";
                            Match m = Regex.Match(strRelativePath, pattern);
                            if (m.Success)
                            {
                                string fileArchiveDate = m.Value;
                                string fileFolderName = strRelativePath.Substring(strRelativePath.LastIndexOf('\\') + 1);    // 如果是文件，则就是文件名，而不是文件夹名
                                string fileArchiveFullName = Path.Combine(fileArchiveDate, fileFolderName);
                                strIPFile = fileArchiveFullName + ".zip";
                            }
                        }

                        string hashValue = string.Empty;
                        if (IPBelongsPACS && AddressIsAvailable) hashValue = recallClient.GetServerFileHashValue(strIPFile);

                        fileIsThumbnail = false;
                        // When neither the local archive nor the cloud has the .jpg zip, the
                        // "_t.jpg" zip is tried. For example "…\0005.jpg" becomes "…\0005_t.jpg".
                        // fileIsThumbnail records which name to fetch and rename.
                        if (string.IsNullOrWhiteSpace(hashValue))
                        {
                            // 当前电脑不属于监听服务器，提取云端路径进行备份下载
                            if (AddressIsAvailable)
                                objLog.LogError("[归档监听服务器]找不到此文件，需从云端服务器查找。" + strIPFile);
                            fileOnLocalServer = false;
                            hashValue = serverClient.CompareFileHashValue(string.Format(@"{0}.zip", strRelativePath), "");
                            if (string.IsNullOrWhiteSpace(hashValue)) // 找不到大图文件
                            {
                                string strThumbPath = strRelativePath.Replace(".jpg", "_t.jpg");
                                hashValue = serverClient.CompareFileHashValue(string.Format(@"{0}.zip", strThumbPath), "");
                                if (string.IsNullOrWhiteSpace(hashValue))
                                {
                                    objLog.LogError(String.Concat("缩略图下载跳过, 服务器上的文件不存在 ", strThumbPath));
                                    continue;
                                }
                                fileIsThumbnail = true;     // 需要重命名的标识
                            }

                        } else
                        {
                            fileOnLocalServer = true;
                        }

                        try
                        {
                            for (int downLoop = 0; downLoop < 3; downLoop++)
                            {
                                if (m_objViewer.StopLoading)
                                {
                                    break;
                                }

                                bool blnDownload = false;
                                if (File.Exists(strLocalPath) && !hashValue.Equals(m_objTool.m_strGetHashValue(strLocalPath)))
                                {
                                    File.Delete(strLocalPath);
                                    blnDownload = true;
                                } else if (!File.Exists(strLocalPath))
                                {
                                    blnDownload = true;
                                }

                                if (blnDownload)
                                {
                                    if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                                    {
                                        string strErrorInfo = string.Empty;
                                        // 目标文件夹不存在则自动创建
                                        string strDirFolder = strLocalPath.Substring(0, strLocalPath.LastIndexOf("\\") + 1);
                                        if (!Directory.Exists(strDirFolder))
                                        {
                                            Directory.CreateDirectory(strDirFolder);
                                        }

                                        bool blnSuccess = ObjectStorage.DownLoadObject($"{strRelativePath}.zip", strLocalPath, ref strErrorInfo);
                                    } else
                                    {
                                        if(IPBelongsPACS && AddressIsAvailable && fileOnLocalServer)
                                        {   // 合并同时需要检查，不能只检查前置的一个条件
                                            // 从本地下载，如果指定IP下的服务无法下载完整的文件
                                            byte[] bytesTemp = recallClient.GetServerFileStream(strIPFile);
                                            if (bytesTemp != null && bytesTemp.Length != 0)
                                            {
                                                Stream sw = new FileStream(strLocalPath, FileMode.Create);
                                                sw.Write(bytesTemp, 0, bytesTemp.Length);
                                                sw.Close();
                                            }
                                            else
                                            {
                                                objLog.LogError(strIPFile + " 下载失败, 等待下一轮下载");
                                            }
                                        }
                                        else
                                        {
                                            if(fileIsThumbnail)
                                            {
                                                // Same URL with ".jpg" replaced by "_t.jpg",
                                                // matching the fallback found above.
                                                string fn3 = src.Replace(".jpg", "_t.jpg");
                                                DownFileHelper.DownloadFile(fn3, strLocalPath, "", null, null);
                                            }
                                            else
                                            {
                                                DownFileHelper.DownloadFile(src, strLocalPath, "", null, null);
                                            }
                                        }

                                    }

                                } else
                                {
                                    System.Threading.Thread.Sleep(20);
                                }
                            }

                            if (File.Exists(strLocalPath) && !File.Exists(strExtractionPath))
                            {
                                try
                                {
                                    // The "_t" archive unzips to "x_t.jpg". It is copied to
                                    // "x.jpg" so later code finds the expected name. For example
                                    // "…\0005.jpg.zip" gives "…\0005_t.jpg", which is copied to
                                    // "…\0005.jpg".
                                    if (fileIsThumbnail)
                                    {
                                        ZipHelper.UnZip(strLocalPath, strDestFolderPath, "", true);
                                        string tmpJpg = strLocalPath.Replace(".jpg.zip", "_t.jpg");
                                        string strDestThumb = strLocalPath.Replace(".jpg.zip", ".jpg");
                                        File.Copy(tmpJpg, strDestThumb, true);
                                    }
                                    else
                                    {
                                        ZipHelper.UnZip(strLocalPath, strDestFolderPath, "", true);
                                    }

                                } catch (Exception objEx)
                                {
                                    objLog.LogError(String.Format("[UnZipError][Exception:{0}][Path:{1}]", objEx.Message, strJpgPath));
                                    // 解压失败则把无用文件删掉（如log）
                                    File.Delete(strLocalPath);
                                    File.Delete(strExtractionPath);
                                    // return, not continue: after a failed unzip the thumbnails
                                    // left in the list are not processed, and finally clears
                                    // RunningLoading.
                                    return;
                                }
                            }

                            if (File.Exists(strExtractionPath))
                            {
                                if (indexat <= m_objViewer.CntPerPage)
                                    m_objViewer.Queue4ThumbPreview.Enqueue(strExtractionPath);

                                foreach (var kvp in m_objViewer.DicList4ThumbInSeries)
                                {
                                    List<frmPacsWSRightScreen.ThumbFileInfo> lstJpgInSeies = kvp.Value;
                                    foreach (frmPacsWSRightScreen.ThumbFileInfo _ti in lstJpgInSeies)
                                    {
                                        if (_ti.blnUnzip) continue;
                                        if (_ti.strFileFullPath == strExtractionPath)
                                            _ti.blnUnzip = true;
                                    }
                                }
                            }
                        } catch (Exception objEx)
                        {
                            objLog.LogError(String.Format("[DownloadZipError][Exception:{0}][Path:{1}]", objEx.Message, strJpgPath));
                        }
                    }
                }
            } catch (Exception objEx)
            {
                objLog.LogError(objEx.ToString());
            } finally
            {
                if (objLog != null)
                {
                    objLog = null;
                }
                // Unlike the queue workers, this thread clears RunningLoading even after a stop.
                m_objViewer.RunningLoading = false;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        [System.Security.SecurityCritical]
        /// <summary>
        /// 静默下载图像文件并解压到本地
        /// </summary>
        private void m_mthDownloadSilentBackgroundThread(Dictionary<string, FileWithIP> p_dicDicom)
        {
            // Downloads and unzips the given files in the background without queues, events or
            // counters. It resolves addresses as the queue workers do. Files already on disk are
            // skipped, and each file gets up to three passes before being unzipped inline.
            clsLogText objLog = new clsLogText();

            try
            {
                bool AddressIsAvailable = false;
                bool fileOnLocalServer = false;
                string uriServerPrefix = string.Empty;

                FileManager_Dicom_Local.FileServiceClient recallClient = new FileManager_Dicom_Local.FileServiceClient();
                string filePort = string.Empty;

                // 提取地址并检测当前电脑是可用下载地址
                try
                {
                    string recallUrl = recallClient.Endpoint.Address.Uri.Authority;
                    if (!string.IsNullOrWhiteSpace(recallUrl) && recallUrl.Contains(':'))
                        filePort = recallUrl.Split(':')[1];

                    uriServerPrefix = $"http://{recallUrl}/";       // 提取http+ip作为uriServer
                    // 当前电脑必须有下载地址
                    string safeUrl = uriServerPrefix + "FileService.svc";
                    if (DownFileHelper.CheckWebStatus(safeUrl))
                        AddressIsAvailable = true;
                } catch (Exception ex)
                {
                    objLog.LogError("【归档监听服务器】上没有搭建WCF文件服务，只能从云端下载文件。" + ex.ToString());
                }

                // 当前电脑没有图像下载地址服务，走备用云端服务
                FileManager.FileServiceClient serverClient = new FileManager.FileServiceClient();

                string uriServerDefault = $"http://{serverClient.Endpoint.Address.Uri.Authority}/";
                string uriServer = uriServerDefault;
                
                //// 获取下载端口
                string strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
                string strPort = clsGlobalParameterSettingTool.s_strGetSysParameterValue("TS03", strHjalririaID);
                m_objDomain.m_lngGetSysPublicParaValue("TS03", "0000000", out strPort);  //public 总的端口控制
                strPort = string.IsNullOrWhiteSpace(strPort) ? "88" : strPort;

                if (strPort == "89")      //采用89端口，Port=89默认的wcf端口
                {
                    try
                    {
                        //假如89wcf可以读取图片，采用
                        FileManager_Port89.FileServiceClient serverClient89 = new FileManager_Port89.FileServiceClient();
                        uriServer = $"http://{serverClient89.Endpoint.Address.Uri.Authority}/";
                        string wcfUrl = uriServer + "FileService.svc";
                        bool webvalid89 = DownFileHelper.CheckWebStatus(wcfUrl);
                        if (webvalid89 == false)
                        {
                            uriServer = uriServerDefault;
                            strPort = "88";
                            System.Threading.Thread.Sleep(1000);
                        }

                    }
                    catch(Exception ex89)
                    {
                        objLog.LogError("【云端服务器】上没有搭建单独的89端口WCF文件服务，只能与上传共用88端口。" + ex89.ToString());
                    }
                }

                if (string.IsNullOrEmpty(filePort))
                {
                    filePort = uriServer.Split(':')[1];
                    filePort = filePort.Substring(0, filePort.Length - 1);
                }


                string strRelativePath = "";
                string strLocalPath = "";
                string strExtractionPath = "";
                string strDestFolderPath = "";
                string strHashValueRemote = "";

                // 初始化OssStorage
                if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                {
                    ObjectStorage = GARROTRAObjectStorageTool.Create(int.Parse(m_strImageFormOSS));
                }

                // 下载大图
                int intTotalnum = p_dicDicom.Keys.Count();
                foreach (string key in p_dicDicom.Keys)
                {
                    if (m_objViewer != null)
                    {
                        m_objViewer.RunningLoading = true;
                        if (m_objViewer.StopLoading)
                        {
                            break;
                        }

                        strRelativePath = p_dicDicom[key].strFilepath;
                        strLocalPath = "";             //从服务器下载zip函数会自动替换这个路径

                        strExtractionPath = "";        //从服务器下载zip函数会自动替换这个路径
                        strDestFolderPath = "";
                        string strIPFile = "";
                        strHashValueRemote = "";
                        m_objTool.m_mthRebuildPath(strRelativePath, out strLocalPath, out strExtractionPath, out strDestFolderPath);
                        m_objViewer.m_strDcmLocalPath = string.IsNullOrEmpty(m_objViewer.m_strDcmLocalPath) ? Path.GetDirectoryName(strLocalPath) : m_objViewer.m_strDcmLocalPath;

                        if (string.IsNullOrWhiteSpace(strExtractionPath))
                        {
                            objLog.LogError("【后台静默下载】下载跳过, 解压路径不存在 " + strExtractionPath);
                            continue;
                        }

                        // A .dcm already on disk is skipped and logged, so repeated silent runs
                        // only fetch missing files.
                        if (File.Exists(strLocalPath))
                        {
                            objLog.LogError("【后台静默下载】下载跳过, 文件已存在本地 " + Path.GetFileName(strLocalPath));
                            continue;
                        }

                        // 创建子目录
                        if (!Directory.Exists(Path.GetDirectoryName(strExtractionPath)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(strExtractionPath));
                        }

                        string strSrc = string.Concat(uriServer, strRelativePath, ".zip");

                        if (IPBelongsPACS && AddressIsAvailable)
                        {
                            string recallIP = p_dicDicom[key].strIPAddress;
                            uriServerPrefix = string.Concat("http://", recallIP, ":", filePort, "/");

                            // 归档监听PC必须带上日期目录，用于解决解压错误问题
                            string pattern = @"\d{4}\d{2}\d{2}";
                            Match m = Regex.Match(strRelativePath, pattern);
                            if (m.Success)
                            {
                                string fileArchiveDate = m.Value;
                                string fileFolderName = strRelativePath.Substring(strRelativePath.LastIndexOf('\\') + 1);    // 如果是文件，则就是文件名，而不是文件夹名
                                string fileArchiveFullName = Path.Combine(fileArchiveDate, fileFolderName);
                                strIPFile = fileArchiveFullName + ".zip";
                            }
                        }

                        // Local archive first, cloud second. A file missing from both is logged
                        // and skipped.
                        if (IPBelongsPACS && AddressIsAvailable) strHashValueRemote = recallClient.GetServerFileHashValue(strIPFile);
                        if (string.IsNullOrWhiteSpace(strHashValueRemote))
                        {
                            // 当前电脑不属于监听服务器，提取云端路径进行备份下载
                            if (AddressIsAvailable)
                                objLog.LogError("【后台静默下载】[归档监听服务器]找不到此文件，需从云端服务器查找。" + strIPFile);
                            fileOnLocalServer = false;
                            string safeFile = string.Concat(strRelativePath + ".zip");
                            strHashValueRemote = serverClient.CompareFileHashValue(safeFile, "");
                            if (string.IsNullOrWhiteSpace(strHashValueRemote)) // 找不到文件
                            {
                                objLog.LogError("【后台静默下载】下载跳过, 云端服务器文件不存在 " + strRelativePath);
                                continue;
                            }

                        } else
                        {
                            fileOnLocalServer = true;
                        }

                        try
                        {
                            for (int downLoop = 0; downLoop < 3; downLoop++)
                            {
                                if (m_objViewer.StopLoading)
                                {
                                    break;
                                }

                                bool blnDownload = false;
                                if (File.Exists(strExtractionPath) && !strHashValueRemote.Equals(m_objTool.m_strGetHashValue(strExtractionPath)))
                                {
                                    File.Delete(strExtractionPath);
                                    blnDownload = true;
                                } else if (!File.Exists(strExtractionPath))
                                {
                                    blnDownload = true;
                                }

                                if (blnDownload)
                                {
                                    if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                                    {
                                        string strErrorInfo = string.Empty;
                                        // 目标文件夹不存在则自动创建
                                        string strDirFolder = strExtractionPath.Substring(0, strExtractionPath.LastIndexOf("\\") + 1);
                                        if (!Directory.Exists(strDirFolder))
                                        {try
                                        {
                                            Directory.CreateDirectory(strDirFolder);
                                        }                            
                                        catch (Exception ex)
                                        {
                                            objLog.LogError($"【后台静默下载】 目标文件夹不存在，尝试下载到 {strExtractionPath.Substring(0, strExtractionPath.LastIndexOf("\\"))} {ex.Message}");
                                        }
                                        }

                                        bool blnSuccess = ObjectStorage.DownLoadObject($"{strRelativePath}.zip", strExtractionPath, ref strErrorInfo);
                                    } else
                                    {
                                        if (IPBelongsPACS && AddressIsAvailable && fileOnLocalServer)
                                        {
                                            // 从本地下载，如果指定IP下的服务无法下载完整的文件
                                            byte[] bytesTemp = recallClient.GetServerFileStream(strIPFile);
                                            if (bytesTemp != null && bytesTemp.Length != 0)
                                            {       
                                                try
                                                {
                                                    Stream sw = new FileStream(strExtractionPath, FileMode.Create);
                                                    sw.Write(bytesTemp, 0, bytesTemp.Length);
                                                    sw.Close();
                                                }
                                                catch (Exception ex)
                                                {
                                                    objLog.LogError($"【后台静默下载】 图片（文件流形式）不存在，尝试下载到 {strExtractionPath.Substring(0, strExtractionPath.LastIndexOf("\\"))} {ex.Message}");
                                                }
                                                
                                            }
                                            else
                                            {
                                                objLog.LogError("【后台静默下载】下载失败，等待下一轮下载。" + strIPFile);
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                DownFileHelper.DownloadFile(strSrc, strExtractionPath, "", null, null);
                                            }
                                            catch (Exception ex)
                                            {
                                                objLog.LogError($"【后台静默下载】 图片（文件形式，DL=68行DownloadFile）不存在，尝试下载到 {strExtractionPath.Substring(0, strExtractionPath.LastIndexOf("\\"))} {ex.Message}");
                                            }
                                        }
                                    }
                                } else
                                {
                                    System.Threading.Thread.Sleep(20);
                                }
                            }
                        }
                        catch (Exception objEx)
                        {
                            objLog.LogError($"【后台静默下载】报错 [Exception:{objEx.Message}][Path:{strLocalPath}]");
                        }

                        // A failed unzip is only logged; the zip stays on disk, and the next run
                        // tries again because the .dcm is still missing.
                        if (File.Exists(strExtractionPath) && !File.Exists(strLocalPath))
                        {
                            try
                            {
                                ZipHelper.UnZip(strExtractionPath, strDestFolderPath, "", true);
                            } catch (Exception objEx)
                            {
                                objLog.LogError($"【后台静默下载】[UnZipError][Exception:{objEx.Message}][Path:{strExtractionPath}]");
                            }
                        }
                    }
                }
            } catch (Exception objEx)
            {
                objLog.LogError("【后台静默下载】报错 " + objEx.ToString());
            } finally
            {
                // As in the queue workers, RunningLoading is cleared only when no stop was
                // requested.
                if (!m_objViewer.StopLoading)
                {
                    m_objViewer.RunningLoading = false;
                }
            }
        }
        #endregion
        #endregion

        #region 归档监听服务器判断
        /// <summary>
        /// （当前计算机）是否属于影像归档监听服务器。归档监听服务器上一定存在WCF文件服务，可优先直接从该服务器下载影像
        /// </summary>
        public bool IPBelongsPACS { get => _blnBelongs; set => _blnBelongs = value; }
        /// <summary>
        /// 当前计算机是否默认属于影像归档监听服务监听服务器
        /// </summary>
        /// <returns></returns>
        private bool m_mthCurrentIPBelongsPACS()
        {
            string localIP = string.Empty;
            IPHostEntry ipHostEntry = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in ipHostEntry.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    localIP = ip.ToString();
                    break;
                }
            }

            List<string> lstIP = new List<string>();
            DataTable dtbResult;
            long res = m_objDomain.m_lngQueryComputerBelongsPACS(out dtbResult);
            if(res>0 && dtbResult?.Rows.Count > 0)
            {
                foreach (DataRow dr in dtbResult.Rows)
                {
                    string strIP = dr["computer_ip_vchr"] == DBNull.Value ? "127.0.0.1" : dr["computer_ip_vchr"].ToString();
                    lstIP.Add(strIP);
                }
            }

            // With no IPv4 address, localIP stays empty and matches no listed address, so the PC
            // is treated as not an archive server.
            bool blnPACS = lstIP.Contains(localIP);

            clsLogText objLog = new clsLogText();
            string intraLog = blnPACS ? "属于影像科，优先从[本地影像归档监听服务器]下载影像数据" : "不属于影像科，只能从云端下载影像数据";
            objLog.LogError("当前电脑IP:" + localIP + "，" + intraLog);
            return blnPACS;
        } 
        #endregion
    }
}
