/*
 * Shows one patient's imaging study in a viewer that fills the screen. ShowReport stores the
 * report and builds one SerialsInfo per series. The Shown handler then moves the window, reads the
 * thumbnail setting, calls the controller's download method and starts the timers. After that,
 * five WinForms timers do the work on the UI thread: timer_AddDicom adds unzipped DicomWithIdx
 * entries to m_ctlViewBox in small batches, timer_AddThumb passes one queued thumbnail path per
 * tick to the controller, and timer_UpdateUI redraws the progress bar and labels from the public
 * counters. timer_Series repaints each series tile and recounts its local .dcm files, and
 * timer_Query checks for newly archived data every 30 seconds. StopLoading gates three of these
 * ticks, and OnClosing stops all five timers before it closes the viewer.
 */
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Control.Dicom_Ex.Gui;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Opr.Doctor.Gui
{
    public class frmPacsWSRightScreen : frmMDI_Child_Base
    {
        /// <summary>
        /// Raised by m_mthSendImageToReportClick with the image from SendReportEventArgs, and only
        /// when at least one handler is attached.
        /// </summary>
        public delegate void GarrotraSendToReportHandler(Image p_objImage);
        public event GarrotraSendToReportHandler UserControlGarrotraSendToReport;
        private clsImageReportInfo m_objCurrentVO = null;
        private List<String> m_lstSerialsUID = null;
        private List<SerialsInfo> lstSerialsInfo = null;
        private Dictionary<string, string> m_dicFilePath = null;
        /// <summary>
        /// m_strDcmLocalPath is cleared in the Shown handler just before the controller is asked to
        /// download.
        /// </summary>
        public string m_strDcmLocalPath = string.Empty;
        public int m_intDcmLocalNumber = 0;
        public int m_intDcmNumber = 0;
        public bool m_blnShowThumbnail = true;
        public int CntPerPage = 0;
        /// <summary>
        /// Chooses the loading mode for the ticks. When true, timer_AddDicom works on the selected
        /// series' list and timer_UpdateUI reports downloaded rather than added counts. When false,
        /// it walks List4DicomUnzip for one shown series.
        /// </summary>
        public bool IsSwitchSeries = false;
        /// <summary>
        /// Set by timer_AddDicom from the first unzipped, not-yet-added entry while it is blank.
        /// Entries from other series are then skipped rather than loaded.
        /// </summary>
        public string m_strShownSeriesUID = string.Empty;
        public int m_intDicomSeriesCnt = 0;
        /// <summary>
        /// Counts entries handled in switch-series mode. Images are loaded into the viewer only
        /// while it is below 1000, but it still rises past that.
        /// </summary>
        public int m_intDicomSeriesIdx = 0;
        /// <summary>
        /// The total file count shown as the denominator in the status text. While it is 0,
        /// timer_UpdateUI shows the waiting state instead of progress.
        /// </summary>
        public int m_intCountFiles = 0;
        public int m_intThreadNum = 4;
        public int m_intStartMinIdx = 0;
        /// <summary>
        /// Counts entries handled in single-series mode, including those from other series that are
        /// marked added without being loaded. It feeds the progress bar when IsSwitchSeries is
        /// false.
        /// </summary>
        public int m_intDicomAddedCnt = 0;
        public int m_intDicomDownloadedCnt = 0;
        public int m_intThumbDownloadedCnt = 0;
        public int m_intUpzipDicomCnt = 0;
        /// <summary>
        /// Elapsed milliseconds since m_dtThumb. It is refreshed only while loading is unfinished,
        /// so once every file is counted the shown time stays at its last value.
        /// </summary>
        public double m_dSpantimeTotal = 0;
        public DateTime m_dtDicom = DateTime.MinValue;
        public DateTime m_dtThumb = DateTime.MinValue;
        private string strTipInfo = string.Empty;
        public bool m_blnUseMultiThread = false;

        // 大内存载入ziped的dcm，解压后以Concurrent队列内存载入，并等待延时加载
        public ConcurrentQueue<DicomWithIdx> Queue4DicomSrc;
        /// <summary>
        /// Per-series queues keyed by series UID. In switch-series mode timer_AddDicom reads one as
        /// a fallback when that series' list in DicList4DicomUnzipInSeries is empty.
        /// </summary>
        public ConcurrentQueue<DicomWithIdx> Queue4DicomDst;
        public Dictionary<string, ConcurrentQueue<DicomWithIdx>> DicQueue4DicomSrcInSeries;

        /// <summary>
        /// The single-series work list that timer_AddDicom rescans from index 0 on every tick.
        /// Entries are never removed; blnAdded marks those already handled.
        /// </summary>
        public List<DicomWithIdx> List4DicomUnzip = new List<DicomWithIdx>();
        /// <summary>
        /// Per-series work lists keyed by series UID, used when IsSwitchSeries is true together
        /// with m_strSelectedSeriesUID.
        /// </summary>
        public Dictionary<string, List<DicomWithIdx>> DicList4DicomUnzipInSeries;

        // 大内存载入缩略预览图，并等待延时加载
        public List<string> List4Thumb;
        public Dictionary<string, List<ThumbFileInfo>> DicList4ThumbInSeries;
        /// <summary>
        /// Thumbnail file paths that timer_AddThumb dequeues, one per tick.
        /// </summary>
        public ConcurrentQueue<string> Queue4ThumbPreview;

        public List<DicomWithIdx> m_LstDWISelected { get; set; }
        public string m_strSelectedSeriesUID { get; set; }

        public frmPacsWSRightScreen()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds the controller and hands it this form. The Load handler later casts objController
        /// back to clsCtl_PacsWSRightScreen, so it must stay that type.
        /// </summary>
        public override void CreateController()
        {
            objController = new clsCtl_PacsWSRightScreen();
            objController.Set_GUI_Apperance(this);
        }

        public clsImageReportInfo ReportVO
        {
            get { return m_objCurrentVO; }
            set { m_objCurrentVO = value; }
        }
        public List<String> SerialsUID
        {
            get { return m_lstSerialsUID; }
            set { m_lstSerialsUID = value; }
        }
        public List<SerialsInfo> LstSerialsInfo
        {
            get { return lstSerialsInfo; }
            set { lstSerialsInfo = value; }
        }
        public Dictionary<string, string> FilePath
        {
            get { return m_dicFilePath; }
            set { m_dicFilePath = value; }
        }
        /// <summary>
        /// The folder of the executing assembly, found from its file location each time the
        /// property is read.
        /// </summary>
        public string PathHead
        {
            get
            {
                string s = System.Reflection.Assembly.GetExecutingAssembly().Location;
                return Path.GetDirectoryName(s);
            }
        }
        /// <summary>
        /// Starts as true, so the UpdateUI, AddDicom and AddThumb ticks do nothing until it is set
        /// to false. OnClosing sets it back to true.
        /// </summary>
        private bool m_blnStopLoading = true;
        public bool StopLoading
        {
            get { return m_blnStopLoading; }
            set { m_blnStopLoading = value; }
        }
        /// <summary>
        /// Read by OnClosing to decide whether to ask before closing while files are still
        /// downloading.
        /// </summary>
        private bool runningLoading = false;
        public bool RunningLoading
        {
            get { return runningLoading; }
            set { runningLoading = value; }
        }

        /// <summary>
        /// Stores the report and turns each dictionary entry (series UID mapped to image count and
        /// study UID) into a SerialsInfo. Indexes follow enumeration order, starting at 0 because i
        /// begins at -1 and is increased before use. The form is shown only when the report is not
        /// null; otherwise the case is just logged. Any exception, including a null dictionary, is
        /// logged, not rethrown.
        /// </summary>
        public void ShowReport(clsImageReportInfo p_objImageReportInfo, Dictionary<string, Tuple<int, string>> p_dicSerialsInfo)
        {
            try
            {
                ReportVO = p_objImageReportInfo;
                SerialsUID = p_dicSerialsInfo.Keys.ToList();
                LstSerialsInfo = new List<SerialsInfo>();
                int i = -1;
                foreach (KeyValuePair<string, Tuple<int, string>> kvp in p_dicSerialsInfo)
                {
                    i++;
                    string str = kvp.Key;
                    int imgnum = kvp.Value.Item1;
                    string studyUID = kvp.Value.Item2;
                    SerialsInfo serials = new SerialsInfo(i, str, imgnum, studyUID);
                    LstSerialsInfo.Add(serials);
                }
                if (ReportVO != null)
                {
                    // Patient name and sex come from the report, and the second argument comes
                    // from the global hjalriria object.
                    clsPatientInfo pi = new clsPatientInfo(ReportVO.m_strPatientName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR, ReportVO.m_strPatientSex);
                    pi.Age = ReportVO.m_strPatientAge;
                    this.Text = ReportVO.m_strPatientName;
                    m_ctlViewBox.PatientInfo = pi;
                    m_ctlViewBox.FilmType = ReportVO.m_strCategoryName;
                    this.Show();
                }
                else
                {
                    m_mthSetLog("报告VO为空");
                }
            }
            catch (Exception ex)
            {
                clsLogText mylog = new clsLogText();
                mylog.LogError(ex);
            }
        }

        private void frmPacsWSRightScreen_Load(object sender, System.EventArgs e)
        {
            ((clsCtl_PacsWSRightScreen)this.objController).m_mthInit();
        }

        private void m_mthSendImageToReportClick(object sender, SendReportEventArgs e)
        {
            if (UserControlGarrotraSendToReport != null)
            {
                UserControlGarrotraSendToReport.Invoke(e.SendImage);
            }
        }

        /// <summary>
        /// If files are still loading and the user answers No, the close is cancelled before any
        /// timer is touched. Otherwise loading is flagged stopped and all five timers are stopped.
        /// The controller's m_mthUpdateWinWidth is then called and the viewer is closed. Errors in
        /// these steps are logged and the close goes ahead.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (RunningLoading)
            {
                DialogResult dr = UCMessageBoxEx.Show("有文件正在下载，确定结束下载并关闭界面？", "温馨提示", MessageBoxButtons.YesNo);
                if (dr == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            try
            {
                this.StopLoading = true;
                timer_UpdateUI.Stop();
                timer_AddDicom.Stop();
                timer_AddThumb.Stop();
                timer_Series.Stop();
                timer_Query.Stop();
                ((clsCtl_PacsWSRightScreen)objController).m_mthUpdateWinWidth();
                if (m_ctlViewBox != null)
                {
                    m_ctlViewBox.m_mthClose();
                }
            }
            catch (Exception ex)
            {
                clsLogText myLog = new clsLogText();
                myLog.LogError(ex);
            }
        }

        /// <summary>
        /// Mirrors the Ctrl and Alt keys into the viewer's IsCtrl and IsAlt flags. Keys.Menu is the
        /// Alt key, and KeyUp clears the same flags.
        /// </summary>
        private void m_ctlViewBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                m_ctlViewBox.IsCtrl = true;
            }
            if (e.KeyCode == Keys.Menu)
            {
                m_ctlViewBox.IsAlt = true;
            }
        }

        private void m_ctlViewBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                m_ctlViewBox.IsCtrl = false;
            }
            if (e.KeyCode == Keys.Menu)
            {
                m_ctlViewBox.IsAlt = false;
            }
        }

        /// <summary>
        /// Writes a plain message through clsLogText.LogError, the same call used for the
        /// exceptions caught in this form.
        /// </summary>
        public void m_mthSetLog(String p_strMessage)
        {
            clsLogText myLog = new clsLogText();
            myLog.LogError(p_strMessage);
        }

        /// <summary>
        /// Does nothing while the viewer has no images. Otherwise it treats the selected preview
        /// item's Tag as a file path and adds that file to the viewer only if it exists on disk.
        /// </summary>
        private void m_lsvSerialsPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if ((m_ctlViewBox != null) && (m_ctlViewBox.axViewBox.GetImageCount() == 0))
                {
                    return;
                }
                if ((m_lsvSerialsPreview != null) && (m_lsvSerialsPreview.SelectedItems.Count > 0))
                {
                    ListViewItem lvieSel = m_lsvSerialsPreview.SelectedItems[0];
                    if (lvieSel != null && lvieSel.Tag != null)
                    {
                        var strTag = lvieSel.Tag.ToString();
                        if (File.Exists(strTag))
                        {
                            m_ctlViewBox.AddImageFromFile(strTag);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText mylog = new clsLogText();
                mylog.LogError(ex);
            }
        }
        /// <summary>
        /// On a system with more than one monitor, the form is moved to the top-left corner of the
        /// second entry in Screen.AllScreens before it is maximized. With one monitor it maximizes
        /// where it is.
        /// </summary>
        private void frmPacsWSRightScreen_Shown(object sender, EventArgs e)
        {
            Screen[] screens = Screen.AllScreens;
            if (screens.Length > 1)
            {
                this.Location = new Point(screens[1].Bounds.Location.X, screens[1].Bounds.Location.Y);
            }
            this.WindowState = FormWindowState.Maximized;

            string strHjalririaCode = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            // System parameter TS05 per hjalriria: blank or "0" hides the thumbnail strip, and any
            // other value shows it.
            string strThumb = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("TS05", strHjalririaCode);
            strThumb = string.IsNullOrWhiteSpace(strThumb) ? "0" : strThumb;
            m_blnShowThumbnail = (strThumb == "0") ? false : true ;
            this.panel_Thumbnail.Visible = m_blnShowThumbnail;
            // The download is started before the two timestamps are taken, so the elapsed time in
            // the status text counts from the moment the download call returns.
            m_strDcmLocalPath = string.Empty;
            ((clsCtl_PacsWSRightScreen)this.objController).m_mthDownloadImagesSerials();
            
            m_dtDicom = DateTime.Now;
            m_dtThumb = DateTime.Now;
            timer_UpdateUI.Start();
            timer_AddDicom.Start();
            timer_Series.Start();
            timer_Query.Start();
            // timer_AddThumb runs only when thumbnails are shown. The other four timers always
            // start.
            if (m_blnShowThumbnail) timer_AddThumb.Start();
        }

        private void btn_Prior_Click(object sender, EventArgs e)
        {
            m_lsvSerialsPreview.Visible = false;
            ((clsCtl_PacsWSRightScreen)this.objController).m_mthFlipover(false);
        }
        private void btn_Next_Click(object sender, EventArgs e)
        {
            m_lsvSerialsPreview.Visible = false;
            ((clsCtl_PacsWSRightScreen)this.objController).m_mthFlipover(true);
        }

        /// <summary>
        /// Asks the controller whether new archived data exists. Only on OK is the full series
        /// download restarted. When nothing is new, a notice is shown and Thread.Sleep holds the UI
        /// thread for two seconds before the notice is hidden.
        /// </summary>
        private void btn_Reload_Click(object sender, EventArgs e)
        {
            int intCnt;
            DataTable dtbModified; 
            if (((clsCtl_PacsWSRightScreen)this.objController).m_blnReloadImagesSerials(out intCnt, out dtbModified))
            {
                DialogResult dr = MessageBox.Show("有新归档数据，确定重新加载？", "提示", MessageBoxButtons.OKCancel); 
                if(dr == System.Windows.Forms.DialogResult.OK)  ((clsCtl_PacsWSRightScreen)this.objController).m_mthDownloadImagesSerials();
            }
            else
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Show("提示", "无新归档数据，不需重新加载");
                Thread.Sleep(2000);
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }
        }

        public delegate void AsynInitProgressBar(int minv, int maxv);
        /// <summary>
        /// Safe to call from any thread: off the UI thread it uses Invoke, which waits until the UI
        /// thread has set the range. UpdateProgressBarStatus works the same way for the value.
        /// </summary>
        public void InitProgressBarStatus(int minv, int maxv)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AsynInitProgressBar((int min, int max) =>
                {
                    progressBar_Loading.Minimum = min;
                    progressBar_Loading.Maximum = max;
                }), minv, maxv);
            }
            else
            {
                progressBar_Loading.Minimum = minv;
                progressBar_Loading.Maximum = maxv;
            }
        }
        public delegate void AsynUpdateProgressBar(int value);
        /// <summary>
        /// ProgressBar.Value throws if the value is outside Minimum..Maximum, so callers must clamp
        /// the value first, as timer_UpdateUI does.
        /// </summary>
        public void UpdateProgressBarStatus(int value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AsynUpdateProgressBar((int step) =>
                {
                    progressBar_Loading.Value = step;
                }), value);
            }
            else
            {
                progressBar_Loading.Value = value;
            }
        }
        public delegate void AsynUpdateUIDicom(string strMsg);
        /// <summary>
        /// Null or whitespace messages are ignored, so the label keeps its last text. The ?? ""
        /// fallback never applies after that check.
        /// </summary>
        public void UpdateUIDicomStatus(string strMsg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AsynUpdateUIDicom((string msg) =>
                {
                    if (!string.IsNullOrWhiteSpace(msg)) this.m_lblStatus.Text = msg ?? "";
                }), strMsg);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(strMsg)) this.m_lblStatus.Text = strMsg ?? "";
            }
        }
        public delegate void AsynUpdateUIThumb(string strMsg);
        /// <summary>
        /// Same thread handling and blank-message rule as UpdateUIDicomStatus, but this one writes
        /// to m_lblTotal.
        /// </summary>
        public void UpdateUIThumbStatus(string strMsg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new AsynUpdateUIThumb((string msg) =>
                {
                    if (!string.IsNullOrWhiteSpace(msg)) this.m_lblTotal.Text = msg ?? "";
                }), strMsg);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(strMsg)) this.m_lblTotal.Text = strMsg ?? "";
            }
        }

        /// <summary>
        /// Runs every 500 ms. The count is clamped to the bar's Maximum. For example, with Maximum
        /// 120, 130 added entries and m_intCountFiles 120, the bar shows 120 and the label reads
        /// 120/120. Elapsed time is measured only while the count is below m_intCountFiles. The
        /// second label shows the series position in switch-series mode and the thumbnail count
        /// only when thumbnails are enabled.
        /// </summary>
        private void timer_UpdateUI_Tick(object sender, EventArgs e)
        {
            if (!StopLoading)
            {
                if (m_intCountFiles > 0)
                {
                    int dwnloadcnt = 0;
                    if (IsSwitchSeries) dwnloadcnt = (m_intDicomDownloadedCnt >= progressBar_Loading.Maximum) ? progressBar_Loading.Maximum : m_intDicomDownloadedCnt;
                    else dwnloadcnt = (m_intDicomAddedCnt >= progressBar_Loading.Maximum) ? progressBar_Loading.Maximum : m_intDicomAddedCnt;
                    UpdateProgressBarStatus(dwnloadcnt);
                    if (dwnloadcnt < m_intCountFiles)
                    {
                        DateTime end = DateTime.Now;
                        var span = end - m_dtThumb;
                        m_dSpantimeTotal = span.TotalMilliseconds;
                    }
                    strTipInfo = string.Format(", {0}ms", Math.Floor(m_dSpantimeTotal));
                    UpdateUIDicomStatus(string.Format("总加载进度: {0}/{1}{2}", dwnloadcnt, m_intCountFiles, strTipInfo));
                    // When thumbnails are off this is an empty string, which UpdateUIThumbStatus
                    // ignores, so in single-series mode m_lblTotal keeps its earlier text.
                    string thumbinfo = m_blnShowThumbnail ? string.Format("|缩略图: {0}/{1}", m_intThumbDownloadedCnt, m_intCountFiles) : "";
                    if (IsSwitchSeries) UpdateUIThumbStatus(string.Format("当前序列: {0}/{1} |{2}", m_intDicomSeriesIdx, m_intDicomSeriesCnt, thumbinfo));
                    else UpdateUIThumbStatus(thumbinfo ?? "");
                }
                else
                {
                    UpdateProgressBarStatus(0);
                    UpdateUIDicomStatus("~等待下载~");
                    if (m_blnShowThumbnail) UpdateUIThumbStatus("~等待下载~");
                }
            }
        }
        /// <summary>
        /// Runs every 50 ms and passes at most one path per tick, so at most about 20 thumbnails a
        /// second reach the controller's m_mthInitPreviewImage.
        /// </summary>
        private void timer_AddThumb_Tick(object sender, EventArgs e)
        {
            if (!StopLoading)
            {
                if (Queue4ThumbPreview != null && !Queue4ThumbPreview.IsEmpty)
                {
                    var bok = Queue4ThumbPreview.TryDequeue(out string strFilePath);
                    if (bok) ((clsCtl_PacsWSRightScreen)this.objController).m_mthInitPreviewImage(strFilePath);
                }
            }
        }
        /// <summary>
        /// Runs every 50 ms and scans from the start of the work list for entries that are unzipped
        /// but not yet added. Each one is marked added so the next tick passes over it.
        /// Switch-series mode handles up to 6 entries per tick and single-series mode up to 4.
        /// </summary>
        private void timer_AddDicom_Tick(object sender, EventArgs e)
        {
            if (!StopLoading)
            {
                int cnt = 0;
                int usecnt = 0;
                if (IsSwitchSeries && !string.IsNullOrWhiteSpace(m_strSelectedSeriesUID))
                {
                    var bok = DicList4DicomUnzipInSeries.TryGetValue(m_strSelectedSeriesUID, out List<DicomWithIdx> list4unzip);
                    if (bok)
                    {
                        usecnt = list4unzip.Count();
                        if (usecnt == 0)
                        {
                            // If the selected series' list is empty, a snapshot of its queue is
                            // used instead. The list is new, but it holds the same DicomWithIdx
                            // objects, so setting blnAdded still marks the queued entries.
                            bok = DicQueue4DicomSrcInSeries.TryGetValue(m_strSelectedSeriesUID, out ConcurrentQueue<DicomWithIdx> conque4unzip);
                            if (bok)
                            {
                                list4unzip = conque4unzip.ToList<DicomWithIdx>();
                                usecnt = list4unzip.Count();
                            }
                        }
                        for (int i = 0; i < usecnt; i++)
                        {
                            DicomWithIdx dcm = list4unzip[i];
                            if (!dcm.blnAdded && dcm.blnUnzip)
                            {
                                string strFMFilePath = dcm.strFileFullPath;
                                // Past 1000 entries the viewer is no longer fed, but the index
                                // still rises and the entry is marked added. For example, a
                                // 1200-image series loads 1000 images and counts all 1200.
                                if (m_intDicomSeriesIdx < 1000) ((clsCtl_PacsWSRightScreen)this.objController).m_mthLoadDicomImage(strFMFilePath);
                                m_intDicomSeriesIdx++;
                                dcm.blnAdded = true;
                                cnt++;
                                if (cnt == 6)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    usecnt = List4DicomUnzip.Count();
                    for (int i = 0; i < usecnt; i++)
                    {
                        DicomWithIdx dcm = List4DicomUnzip[i];
                        if (!dcm.blnAdded && dcm.blnUnzip)
                        {
                            if (string.IsNullOrWhiteSpace(m_strShownSeriesUID)) m_strShownSeriesUID = dcm.strSeriesUID;
                            string strSeriesUID = dcm.strSeriesUID;
                            // An entry from any other series is counted and marked added without
                            // being loaded, and ends the batch.
                            if (strSeriesUID != m_strShownSeriesUID)
                            {
                                dcm.blnAdded = true;
                                m_intDicomAddedCnt++;
                                break;
                            }
                            string strFMFilePath = dcm.strFileFullPath;
                            // The same 1000 limit as switch-series mode, here applied to
                            // m_intDicomAddedCnt, which also counts skipped entries from other
                            // series.
                            if (m_intDicomAddedCnt < 1000) ((clsCtl_PacsWSRightScreen)this.objController).m_mthLoadDicomImage(strFMFilePath);
                            dcm.blnAdded = true;
                            m_intDicomAddedCnt++;
                            cnt++;
                            if (cnt == 4)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs every 300 ms over series whose BlnCanCheck is true. Each one's tile in panel_Series
        /// is found by the text after the last backslash in the PictureBox Tag, so a Tag ending in
        /// \XYZ matches the series UID XYZ. The tile image is filled dark and text is drawn on it
        /// in place.
        /// </summary>
        private void timer_Series_Tick(object sender, EventArgs e)
        {
            foreach (var series in LstSerialsInfo)
            {
                if (!series.BlnCanCheck) continue;
                int idx = series.Index;
                int totalcnt = series.ImageNum;
                int curntcnt = series.ImageNumLocally;
                // A complete series is repainted every tick in white with the full count. An
                // incomplete one is drawn in grey with the current local count.
                if (totalcnt == curntcnt)
                {
                    System.Windows.Forms.Control.ControlCollection controls = panel_Series.Controls;
                    foreach (System.Windows.Forms.Control control in controls)
                    {
                        var item = control as PictureBox;
                        var ip = item.Tag.ToString();
                        var si = ip.Substring(ip.LastIndexOf('\\') + 1);
                        if (si != series.SerialsUID) continue;
                        Image image = item.Image;
                        Graphics g = Graphics.FromImage(item.Image);
                        var sb = new SolidBrush(Color.FromArgb(65, 65, 65));
                        g.FillRectangle(sb, 0, 0, image.Width, image.Height);
                        var rect = new System.Drawing.Rectangle(0, 2, image.Width - 4, image.Height - 4);
                        var stringFormat = new StringFormat();
                        stringFormat.Alignment = StringAlignment.Center;
                        stringFormat.LineAlignment = StringAlignment.Center;
                        var font = new Font("微软雅黑", 9f);
                        var fb = new SolidBrush(Color.White);
                        g.DrawString(string.Format("序列{0} \r\n【{1}】\r\n 已全部加载", idx + 1, series.ImageNum), font, fb, rect, stringFormat);
                        fb.Dispose();
                        font.Dispose();
                        stringFormat.Dispose();
                        sb.Dispose();
                        g.Dispose();
                        item.Refresh();
                    }
                }
                else
                {
                    System.Windows.Forms.Control.ControlCollection controls = panel_Series.Controls;
                    foreach (System.Windows.Forms.Control control in controls)
                    {
                        var item = control as PictureBox;
                        var ip = item.Tag.ToString();
                        var si = ip.Substring(ip.LastIndexOf('\\') + 1);
                        if (si != series.SerialsUID) continue;
                        Image image = item.Image;
                        Graphics g = Graphics.FromImage(item.Image);
                        var sb = new SolidBrush(Color.FromArgb(65, 65, 65));
                        g.FillRectangle(sb, 0, 0, image.Width, image.Height);
                        var rect = new System.Drawing.Rectangle(0, 2, image.Width - 4, image.Height - 4);
                        var stringFormat = new StringFormat();
                        stringFormat.Alignment = StringAlignment.Center;
                        stringFormat.LineAlignment = StringAlignment.Center;
                        var font = new Font("微软雅黑", 9f);
                        var fb = new SolidBrush(Color.FromArgb(180, 180, 180));
                        g.DrawString(string.Format("序列{0} \r\n【{1}】\r\n 已下载{2}", idx + 1, series.ImageNum, series.ImageNumLocally), font, fb, rect, stringFormat);
                        fb.Dispose();
                        font.Dispose();
                        stringFormat.Dispose();
                        sb.Dispose();
                        g.Dispose();
                        item.Refresh();
                    }

                    // Counts the *.dcm files in the series folder only after the tile is drawn, so
                    // the tile shows the previous tick's count. For example, if the folder reaches
                    // 30 of 50 files, "已下载30" appears one tick later. A blank or missing folder
                    // leaves the count unchanged.
                    string strPath = series.SerialsPath;
                    if (string.IsNullOrWhiteSpace(strPath)) continue;
                    if (!Directory.Exists(strPath)) continue;
                    string[] strdcmfilist = Directory.GetFiles(strPath, "*.dcm");
                    int cntdcmfilist = strdcmfilist.Length;
                    series.ImageNumLocally = cntdcmfilist;
                }
            }
        }

        /// <summary>
        /// Runs every 30 seconds and uses the same controller check as the reload button. When new
        /// data exists, it passes the modified rows to the controller's silent background download
        /// and marks btn_Reload with red text and a blue border. Otherwise the button goes back to
        /// white text with no border.
        /// </summary>
        private void timer_Query_Tick(object sender, EventArgs e)
        {
            int intCnt;
            DataTable dtbModified;
            if (((clsCtl_PacsWSRightScreen)this.objController).m_blnReloadImagesSerials(out intCnt, out dtbModified))
            {
                ((clsCtl_PacsWSRightScreen)this.objController).m_mthDownloadImagesSilentBackground(dtbModified);
                btn_Reload.ForeColor = Color.FromArgb(255, 0, 0);
                btn_Reload.Text = "请点击刷新";
                btn_Reload.FlatAppearance.BorderSize = 1;
                btn_Reload.FlatAppearance.BorderColor = Color.FromArgb(0, 0, 255);
            }
            else
            {
                btn_Reload.ForeColor = Color.FromArgb(255, 255, 255);
                btn_Reload.Text = "点击刷新";
                btn_Reload.FlatAppearance.BorderSize = 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the status bar, the series strip on the left, the viewer and the thumbnail
        /// strip. It sets the timer intervals (UpdateUI 500 ms, AddDicom and AddThumb 50 ms, Series
        /// 300 ms, Query 30000 ms) but starts no timer. The page buttons start out hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPacsWSRightScreen));
            this.m_imgList = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.m_ctlViewBox = new jalmeDor.Pacs.Control.Dicom_Ex.Gui.ctlViewBox();
            this.m_imgPreviewList = new System.Windows.Forms.ImageList(this.components);
            this.m_pnlState = new System.Windows.Forms.Panel();
            this.m_tlpTips = new System.Windows.Forms.TableLayoutPanel();
            this.progressBar_Loading = new System.Windows.Forms.ProgressBar();
            this.m_lblStatus = new System.Windows.Forms.Label();
            this.m_lblTotal = new System.Windows.Forms.Label();
            this.btn_Reload = new System.Windows.Forms.Button();
            this.panel_Thumbnail = new System.Windows.Forms.Panel();
            this.panel_ImageControl = new System.Windows.Forms.Panel();
            this.m_lsvSerialsPreview = new System.Windows.Forms.ListView();
            this.btn_Next = new System.Windows.Forms.Button();
            this.btn_Prior = new System.Windows.Forms.Button();
            this.timer_UpdateUI = new System.Windows.Forms.Timer(this.components);
            this.timer_AddDicom = new System.Windows.Forms.Timer(this.components);
            this.timer_AddThumb = new System.Windows.Forms.Timer(this.components);
            this.panel_Series = new System.Windows.Forms.Panel();
            this.timer_Series = new System.Windows.Forms.Timer(this.components);
            this.panel_main = new System.Windows.Forms.Panel();
            this.timer_Query = new System.Windows.Forms.Timer(this.components);
            this.m_pnlState.SuspendLayout();
            this.m_tlpTips.SuspendLayout();
            this.panel_Thumbnail.SuspendLayout();
            this.panel_ImageControl.SuspendLayout();
            this.panel_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_imgList
            // 
            this.m_imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.m_imgList.ImageSize = new System.Drawing.Size(172, 172);
            this.m_imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            // 
            // m_ctlViewBox
            // 
            this.m_ctlViewBox.DicomData = null;
            this.m_ctlViewBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlViewBox.FilmType = null;
            this.m_ctlViewBox.IsAlt = false;
            this.m_ctlViewBox.IsCtrl = false;
            this.m_ctlViewBox.IsDisplayDicomInfo = true;
            this.m_ctlViewBox.IsDisplayMarkObject = true;
            this.m_ctlViewBox.IsSelectAll = false;
            this.m_ctlViewBox.LeftButton = null;
            this.m_ctlViewBox.Location = new System.Drawing.Point(0, 0);
            this.m_ctlViewBox.m_blnBcOrPaces = false;
            this.m_ctlViewBox.MiddleButton = null;
            this.m_ctlViewBox.Name = "m_ctlViewBox";
            this.m_ctlViewBox.OffsetX = 0;
            this.m_ctlViewBox.OffsetY = 0;
            this.m_ctlViewBox.PatientInfo = null;
            this.m_ctlViewBox.ScaleRate = 0F;
            this.m_ctlViewBox.Size = new System.Drawing.Size(1164, 614);
            this.m_ctlViewBox.TabIndex = 0;
            this.m_ctlViewBox.WinWidthData = null;
            // 
            // m_imgPreviewList
            // 
            this.m_imgPreviewList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.m_imgPreviewList.ImageSize = new System.Drawing.Size(64, 64);
            this.m_imgPreviewList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_pnlState
            // 
            this.m_pnlState.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.m_pnlState.Controls.Add(this.m_tlpTips);
            this.m_pnlState.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlState.Location = new System.Drawing.Point(0, 0);
            this.m_pnlState.Name = "m_pnlState";
            this.m_pnlState.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.m_pnlState.Size = new System.Drawing.Size(1264, 33);
            this.m_pnlState.TabIndex = 2;
            // 
            // m_tlpTips
            // 
            this.m_tlpTips.BackColor = System.Drawing.Color.FromArgb(80, 85, 85);
            this.m_tlpTips.ColumnCount = 4;
            this.m_tlpTips.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.m_tlpTips.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpTips.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 210F));
            this.m_tlpTips.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.m_tlpTips.Controls.Add(this.progressBar_Loading, 1, 0);
            this.m_tlpTips.Controls.Add(this.m_lblStatus, 2, 0);
            this.m_tlpTips.Controls.Add(this.m_lblTotal, 3, 0);
            this.m_tlpTips.Controls.Add(this.btn_Reload, 0, 0);
            this.m_tlpTips.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpTips.Location = new System.Drawing.Point(1, 0);
            this.m_tlpTips.Name = "m_tlpTips";
            this.m_tlpTips.RowCount = 1;
            this.m_tlpTips.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpTips.Size = new System.Drawing.Size(1262, 32);
            this.m_tlpTips.TabIndex = 2;
            // 
            // progressBar_Loading
            // 
            this.progressBar_Loading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar_Loading.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.progressBar_Loading.Location = new System.Drawing.Point(103, 3);
            this.progressBar_Loading.Name = "progressBar_Loading";
            this.progressBar_Loading.Size = new System.Drawing.Size(746, 26);
            this.progressBar_Loading.TabIndex = 2;
            // 
            // m_lblStatus
            // 
            this.m_lblStatus.BackColor = System.Drawing.Color.FromArgb(80, 85, 85);
            this.m_lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblStatus.Font = new System.Drawing.Font("微软雅黑", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblStatus.ForeColor = System.Drawing.Color.White;
            this.m_lblStatus.Location = new System.Drawing.Point(855, 0);
            this.m_lblStatus.Name = "m_lblStatus";
            this.m_lblStatus.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.m_lblStatus.Size = new System.Drawing.Size(204, 32);
            this.m_lblStatus.TabIndex = 0;
            this.m_lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblTotal
            // 
            this.m_lblTotal.BackColor = System.Drawing.Color.FromArgb(80, 85, 85);
            this.m_lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lblTotal.Font = new System.Drawing.Font("微软雅黑", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblTotal.ForeColor = System.Drawing.Color.White;
            this.m_lblTotal.Location = new System.Drawing.Point(1065, 0);
            this.m_lblTotal.Name = "m_lblTotal";
            this.m_lblTotal.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.m_lblTotal.Size = new System.Drawing.Size(194, 32);
            this.m_lblTotal.TabIndex = 1;
            this.m_lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_Reload
            // 
            this.btn_Reload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Reload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Reload.FlatAppearance.BorderSize = 0;
            this.btn_Reload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Reload.Font = new System.Drawing.Font("微软雅黑", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Reload.ForeColor = System.Drawing.Color.White;
            this.btn_Reload.Location = new System.Drawing.Point(3, 3);
            this.btn_Reload.Name = "btn_Reload";
            this.btn_Reload.Size = new System.Drawing.Size(94, 26);
            this.btn_Reload.TabIndex = 3;
            this.btn_Reload.Text = "点击刷新";
            this.btn_Reload.UseVisualStyleBackColor = true;
            this.btn_Reload.Click += new System.EventHandler(this.btn_Reload_Click);
            // 
            // panel_Thumbnail
            // 
            this.panel_Thumbnail.BackColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.panel_Thumbnail.Controls.Add(this.panel_ImageControl);
            this.panel_Thumbnail.Controls.Add(this.btn_Next);
            this.panel_Thumbnail.Controls.Add(this.btn_Prior);
            this.panel_Thumbnail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Thumbnail.Location = new System.Drawing.Point(0, 614);
            this.panel_Thumbnail.Name = "panel_Thumbnail";
            this.panel_Thumbnail.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.panel_Thumbnail.Size = new System.Drawing.Size(1164, 82);
            this.panel_Thumbnail.TabIndex = 4;
            // 
            // panel_ImageControl
            // 
            this.panel_ImageControl.Controls.Add(this.m_lsvSerialsPreview);
            this.panel_ImageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ImageControl.Location = new System.Drawing.Point(92, 0);
            this.panel_ImageControl.Name = "panel_ImageControl";
            this.panel_ImageControl.Padding = new System.Windows.Forms.Padding(2);
            this.panel_ImageControl.Size = new System.Drawing.Size(980, 82);
            this.panel_ImageControl.TabIndex = 1;
            // 
            // m_lsvSerialsPreview
            // 
            this.m_lsvSerialsPreview.AllowDrop = true;
            this.m_lsvSerialsPreview.BackColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.m_lsvSerialsPreview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_lsvSerialsPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_lsvSerialsPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lsvSerialsPreview.Font = new System.Drawing.Font("微软雅黑", 2F);
            this.m_lsvSerialsPreview.HideSelection = false;
            this.m_lsvSerialsPreview.LargeImageList = this.m_imgPreviewList;
            this.m_lsvSerialsPreview.Location = new System.Drawing.Point(2, 2);
            this.m_lsvSerialsPreview.Name = "m_lsvSerialsPreview";
            this.m_lsvSerialsPreview.Size = new System.Drawing.Size(976, 78);
            this.m_lsvSerialsPreview.TabIndex = 3;
            this.m_lsvSerialsPreview.UseCompatibleStateImageBehavior = false;
            this.m_lsvSerialsPreview.Click += new System.EventHandler(this.m_lsvSerialsPreview_Click);
            // 
            // btn_Next
            // 
            this.btn_Next.BackColor = System.Drawing.Color.FromArgb(78, 85, 85);
            this.btn_Next.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Next.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_Next.FlatAppearance.BorderSize = 0;
            this.btn_Next.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btn_Next.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Next.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Next.ForeColor = System.Drawing.Color.FromArgb(133, 215, 228);
            this.btn_Next.Location = new System.Drawing.Point(1072, 0);
            this.btn_Next.Name = "btn_Next";
            this.btn_Next.Size = new System.Drawing.Size(82, 82);
            this.btn_Next.TabIndex = 0;
            this.btn_Next.Text = "下一页";
            this.btn_Next.UseVisualStyleBackColor = false;
            this.btn_Next.Visible = false;
            this.btn_Next.Click += new System.EventHandler(this.btn_Next_Click);
            // 
            // btn_Prior
            // 
            this.btn_Prior.BackColor = System.Drawing.Color.FromArgb(78, 85, 85);
            this.btn_Prior.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Prior.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_Prior.FlatAppearance.BorderSize = 0;
            this.btn_Prior.FlatAppearance.MouseOverBackColor = System.Drawing.Color.DimGray;
            this.btn_Prior.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Prior.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Prior.ForeColor = System.Drawing.Color.FromArgb(133, 215, 228);
            this.btn_Prior.Location = new System.Drawing.Point(10, 0);
            this.btn_Prior.Name = "btn_Prior";
            this.btn_Prior.Size = new System.Drawing.Size(82, 82);
            this.btn_Prior.TabIndex = 0;
            this.btn_Prior.Text = "上一页";
            this.btn_Prior.UseVisualStyleBackColor = false;
            this.btn_Prior.Visible = false;
            this.btn_Prior.Click += new System.EventHandler(this.btn_Prior_Click);
            // 
            // timer_UpdateUI
            // 
            this.timer_UpdateUI.Interval = 500;
            this.timer_UpdateUI.Tick += new System.EventHandler(this.timer_UpdateUI_Tick);
            // 
            // timer_AddDicom
            // 
            this.timer_AddDicom.Interval = 50;
            this.timer_AddDicom.Tick += new System.EventHandler(this.timer_AddDicom_Tick);
            // 
            // timer_AddThumb
            // 
            this.timer_AddThumb.Interval = 50;
            this.timer_AddThumb.Tick += new System.EventHandler(this.timer_AddThumb_Tick);
            // 
            // panel_Series
            // 
            this.panel_Series.AutoScroll = true;
            this.panel_Series.BackColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.panel_Series.Cursor = System.Windows.Forms.Cursors.Default;
            this.panel_Series.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_Series.Location = new System.Drawing.Point(0, 33);
            this.panel_Series.Name = "panel_Series";
            this.panel_Series.Padding = new System.Windows.Forms.Padding(2, 5, 2, 5);
            this.panel_Series.Size = new System.Drawing.Size(100, 696);
            this.panel_Series.TabIndex = 3;
            // 
            // timer_Series
            // 
            this.timer_Series.Interval = 300;
            this.timer_Series.Tick += new System.EventHandler(this.timer_Series_Tick);
            // 
            // panel_main
            // 
            this.panel_main.Controls.Add(this.m_ctlViewBox);
            this.panel_main.Controls.Add(this.panel_Thumbnail);
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(100, 33);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(1164, 696);
            this.panel_main.TabIndex = 4;
            // 
            // timer_Query
            // 
            this.timer_Query.Interval = 30000;
            this.timer_Query.Tick += new System.EventHandler(this.timer_Query_Tick);
            // 
            // frmPacsWSRightScreen
            // 
            this.AccessibleDescription = "frmPACS_Report";
            this.AccessibleName = "frmPACS_Report";
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.BackColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.ClientSize = new System.Drawing.Size(1264, 729);
            this.Controls.Add(this.panel_main);
            this.Controls.Add(this.panel_Series);
            this.Controls.Add(this.m_pnlState);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(1025, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmPacsWSRightScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "影像阅片";
            this.Load += new System.EventHandler(this.frmPacsWSRightScreen_Load);
            this.Shown += new System.EventHandler(this.frmPacsWSRightScreen_Shown);
            this.m_pnlState.ResumeLayout(false);
            this.m_tlpTips.ResumeLayout(false);
            this.panel_Thumbnail.ResumeLayout(false);
            this.panel_ImageControl.ResumeLayout(false);
            this.panel_main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.ImageList m_imgList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        internal ctlViewBox m_ctlViewBox;
        public System.Windows.Forms.ImageList m_imgPreviewList;
        private System.Windows.Forms.Panel m_pnlState;
        internal System.Windows.Forms.TableLayoutPanel m_tlpTips;
        public System.Windows.Forms.ListView m_lsvSerialsPreview;
        internal System.Windows.Forms.Label m_lblTotal;
        internal System.Windows.Forms.Label m_lblStatus;
        private System.Windows.Forms.Panel panel_Thumbnail;
        internal System.Windows.Forms.Panel panel_ImageControl;
        internal System.Windows.Forms.Button btn_Next;
        internal System.Windows.Forms.Button btn_Prior;
        private System.Windows.Forms.ProgressBar progressBar_Loading;
        private System.Windows.Forms.Timer timer_UpdateUI;
        private System.Windows.Forms.Timer timer_AddDicom;
        private System.Windows.Forms.Timer timer_AddThumb;
        /// <summary>
        /// Holds one PictureBox per series. timer_Series casts each child to PictureBox and matches
        /// its Tag's last backslash segment against the series UID.
        /// </summary>
        public System.Windows.Forms.Panel panel_Series;
        private System.Windows.Forms.Timer timer_Series;
        private System.Windows.Forms.Panel panel_main;
        private System.Windows.Forms.Timer timer_Query;
        private System.Windows.Forms.Button btn_Reload;

        /// <summary>
        /// Download state for one series. ImageNum is the expected image count, and ImageNumLocally
        /// is the .dcm file count found by timer_Series. BlnCanCheck starts false, and until it is
        /// set the series is skipped by timer_Series.
        /// </summary>
        public class SerialsInfo
        {
            public int Index = 0;
            public string StudyUID = String.Empty;
            public string SerialsUID = String.Empty;
            public string SerialsPath = String.Empty;
            public int ImageNum = 0;
            public int ImageNumLocally = 0;
            public bool BlnCanCheck = false;
            public SerialsInfo() { }
            public SerialsInfo(int idx, string strUID, int intNum, string strSUID)
            {
                Index = idx;
                SerialsUID = strUID;
                ImageNum = intNum;
                StudyUID = strSUID;
            }
            /// <summary>
            /// True only when the local file count equals the expected count exactly.
            /// </summary>
            public bool DownloadComplete()
            {
                return (ImageNum == ImageNumLocally) ? true : false;
            }
        }
        /// <summary>
        /// One DICOM file in the load pipeline. blnUnzip must be true and blnAdded false before
        /// timer_AddDicom will handle it, and once handled it is never taken again.
        /// </summary>
        public class DicomWithIdx
        {
            private int _dicomIdx = 0;
            private int _lastIdx = 0;
            private string _strStudyUID = string.Empty;
            private string _strSeriesUID = string.Empty;
            private string _strFileFullPath = string.Empty;
            private string _strFileRelPath = string.Empty;
            private bool _blnUnzip = false;
            private bool _blnAdded = false;
            private string _strFromIP = string.Empty;

            public DicomWithIdx() { }

            public int dicomIdx
            {
                get { return this._dicomIdx; }
                set { this._dicomIdx = value; }
            }
            public int lastIdx
            {
                get { return this._lastIdx; }
                set { this._lastIdx = value; }
            }
            public string strStudyUID
            {
                get { return this._strStudyUID; }
                set { this._strStudyUID = value; }
            }
            public string strSeriesUID
            {
                get { return this._strSeriesUID; }
                set { this._strSeriesUID = value; }
            }
            public string strFileFullPath
            {
                get { return this._strFileFullPath; }
                set { this._strFileFullPath = value; }
            }
            public string strFileRelPath
            {
                get { return this._strFileRelPath; }
                set { this._strFileRelPath = value; }
            }
            public bool blnUnzip
            {
                get { return this._blnUnzip; }
                set { this._blnUnzip = value; }
            }
            public bool blnAdded
            {
                get { return this._blnAdded; }
                set { this._blnAdded = value; }
            }
            /// <summary>
            /// Orders by dicomIdx ascending. It returns -1 for equal indexes as well, so it never
            /// reports two entries as equal.
            /// </summary>
            public int CompareTo(DicomWithIdx obj)
            {
                if (this.dicomIdx > obj.dicomIdx) return 1;
                else return -1;
            }

            public string strFromIP
            {
                get { return this._strFromIP; }
                set { this._strFromIP = value; }
            }
        }
        /// <summary>
        /// One thumbnail file with its index and source, plus a blnUnzip flag.
        /// </summary>
        public class ThumbFileInfo
        {
            private int _Idx = 0;
            private string _strFileFullPath = string.Empty;
            private bool _blnUnzip = false;
            private string _strFromIP = string.Empty;

            public ThumbFileInfo() { }
            public ThumbFileInfo(string p_strFile, int p_intIdx, string p_strIPAdd)
            {
                this._strFileFullPath = p_strFile;
                this._Idx = p_intIdx;
                this._strFromIP = p_strIPAdd;
            }
            public int Idx
            {
                get { return this._Idx; }
                set { this._Idx = value; }
            }
            public string strFileFullPath
            {
                get { return this._strFileFullPath; }
                set { this._strFileFullPath = value; }
            }
            public bool blnUnzip
            {
                get { return this._blnUnzip; }
                set { this._blnUnzip = value; }
            }
            /// <summary>
            /// Returns the stored index and does not use its argument.
            /// </summary>
            public int GetIdx(string p_strFilePath)
            {
                return this._Idx;
            }
            public string strFromIP
            {
                get { return this._strFromIP; }
                set { this._strFromIP = value; }
            }
        }
    }
}
