/*
 * Runs a DICOM archiving pipeline as background loops that keep going until _cmd_stop is set.
 * SaveMultiThreadFun repeatedly scans ImageBuf, loads each file in one of the shared AxDcmExport
 * objects, moves readable files into a dated DicomCache folder under a UID-based name and
 * unreadable ones into DicomError, then records each moved file through m_objDomain.
 * m_mthThreadInsertDBOrUpload queries archive records by status, splits them into groups and
 * starts one background thread per group. Parse workers save the tags to the database and set
 * status 1. Upload workers zip the file, send it and its thumbnail to an object store or in
 * 15360-byte chunks to a WCF file service with an MD5 check, then set status 2. The exporters in
 * lstDcmExporters are picked by index, locked around each use, and per-group flag lists keep a new
 * batch from starting until every worker of the previous one has finished.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Threading;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;

using AxDcmExportLib;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.FileProcessingLib;
using jalmeDor.Base.Global.Info;
using CStoreMonitor_wcf.Gui.FileManager;
using System.Data.SqlClient;
using CStoreMonitor.ValueObject;
using System.Linq;

namespace CStoreMonitor_wcf.Gui
{
    /// <summary>
    /// Adds the scan, record, database-insert and upload stages on top of DcmFileArchive. It reads
    /// base members such as ImageBuf, ThreadCount, lstDcmExporters, NeedThumb, SaveSQLType,
    /// StrCurrentIP, m_objDomain and _cmd_stop, none of which is assigned in this class.
    /// </summary>
    class DcmFileArchiveEx : DcmFileArchive
    {
        /// <summary>
        /// Form whose txtLog shows AddListText messages. It is touched only when blnLog is true, so
        /// it needs to be set before blnLog is turned on. Otherwise the resulting exception is
        /// caught in AddListText and written to the log file instead.
        /// </summary>
        public frmCstoreMonitor frm = null;
        /// <summary>
        /// Host addresses collected by AddArchiveHostIP. The list starts empty in the constructor
        /// and accepts duplicates.
        /// </summary>
        protected List<string> _archive_hosts;

        /// <summary>
        /// Delegate shape used to run AddListText again on the form's UI thread through Invoke.
        /// </summary>
        private delegate void AddToList(string text);

        #region log
        /// <summary>
        /// Logger used by AddLogMsg, which re-creates it if it is ever null.
        /// </summary>
        private clsLogText logMsg = new clsLogText();
        /// <summary>
        /// Turns on echoing of AddListText messages into frm.txtLog. File logging in AddListText
        /// happens whether or not this is set.
        /// </summary>
        public bool blnLog = false;

        /// <summary>
        /// Writes a message to the error log and, when blnLog is set, appends it to the form's log
        /// box behind a time prefix. Any exception, including one caused by a null frm, is caught
        /// and logged here, so a logging failure is not passed up to the worker thread that called
        /// it.
        /// </summary>
        public void AddListText(string text)
        {
            clsLogText logtxt = new clsLogText();

            try
            {
                // Messages containing the character 待 are kept out of the file log. They still
                // reach the text box.
                if (!text.Contains("待"))
                    logtxt.LogError(text);

                if (blnLog)
                {
                    // Worker threads call this method, so off the UI thread the call is marshalled
                    // with frm.Invoke. The method then runs again on the UI thread, where
                    // InvokeRequired is false and the append branch is taken. Invoke blocks the
                    // calling worker until that append has finished.
                    if (frm.txtLog.InvokeRequired)
                    {
                        AddToList q = new AddToList(AddListText);
                        frm.Invoke(q, new object[] { text });
                    }
                    else
                    {
                        // With fewer than two worker threads the append runs directly. Otherwise
                        // it is wrapped in Monitor.Enter and Monitor.Exit on the text box itself.
                        if (ThreadCount < 2)
                        {
                            frm.txtLog.AppendText(string.Format("[{0}]->{1}\r\n", DateTime.Now.ToLongTimeString(), text));
                        }
                        else
                        {
                            Monitor.Enter(frm.txtLog);
                            frm.txtLog.AppendText(string.Format("[{0}]->{1}\r\n", DateTime.Now.ToLongTimeString(), text));
                            Monitor.Exit(frm.txtLog);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logtxt.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Writes a two-line entry to the log file: first the status tagged with [DcmFileArchive],
        /// then the bracketed message followed by the file name or extra text. Any exception while
        /// logging is written through a fresh logger and not passed on.
        /// </summary>
        public void AddLogMsg(string p_strStatus, string p_strMsg, string p_strFile)
        {
            try
            {
                if (logMsg == null)
                {
                    logMsg = new clsLogText();
                }

                logMsg.LogError(string.Format("[DcmFileArchive][{0}]", p_strStatus));
                logMsg.LogError(string.Format("[{0}]{1}", p_strMsg, p_strFile));
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Storage mode taken from system setting 7009 in the constructor. A blank value or "0"
        /// sends uploads to the WCF file service. Any other value selects an object store created
        /// by GARROTRAObjectStorageTool.Create(int.Parse(value)), so the value must parse as an int
        /// or the upload batch ends in its outer catch.
        /// </summary>
        private string m_strImageFormOSS = "0";
        /// <summary>
        /// Object store shared by all upload threads. Each m_mthExecuteUpload call replaces it with
        /// a new instance when object storage is configured, while m_mthThumbExecuteUpload creates
        /// one only if it is still null.
        /// </summary>
        IObjectStorage ObjectStorage = null;

        /// <summary>
        /// Reads setting 7009 for the ID held in clsGlobalValueTool.m_OblGlobalHjalriria. The
        /// upload methods treat a blank or "0" result as the WCF path.
        /// </summary>
        public DcmFileArchiveEx()
        {

            _archive_hosts = new List<string>();

            m_strImageFormOSS = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7009", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Appends an address to _archive_hosts without checking for blanks or duplicates.
        /// </summary>
        public void AddArchiveHostIP(String ip_str)
        {
            _archive_hosts.Add(ip_str);
        }

        #region Main Service
        /// <summary>
        /// Scan loop. Each pass creates today's DicomCache and DicomError folders, lists ImageBuf,
        /// parses and moves the files, records the moved ones, then sleeps 10 seconds. Exceptions
        /// inside a pass are logged and the loop goes on. An exception at the outer level ends the
        /// method.
        /// </summary>
        public override void SaveMultiThreadFun()
        {
            clsLogText logtxt = new clsLogText();
            Stopwatch wt = null; ;
            TimeSpan ts = TimeSpan.MinValue;

            clsLogText log = new clsLogText();
            Stopwatch watch = null;
            TimeSpan full_ts = TimeSpan.MinValue;
            
            string strArchive_LoacalPath = string.Empty;
            string strTemp_LocalPath = string.Empty;

            try
            {
                while (!_cmd_stop)
                {
                    // A fresh stopwatch per pass times each stage. Its figures go into the
                    // numbered 2) to 4) file-log lines, which together with steps 5) to 18) in the
                    // worker methods trace one image through the pipeline.
                    wt = new Stopwatch();
                    wt.Start();

                    // Folder names use the current day as yyyyMMdd, so a new cache folder and
                    // error folder appear each day. m_mthParsingDicom may still move a file into a
                    // sibling folder named after its study date.
                    strArchive_LoacalPath = string.Format(@"{0}\CStoreMonitor\DicomCache\{1}", Application.StartupPath, DateTime.Now.ToString("yyyyMMdd"));

                    if (!Directory.Exists(strArchive_LoacalPath))
                    {
                        Directory.CreateDirectory(strArchive_LoacalPath);
                    }

                    strTemp_LocalPath = string.Format(@"{0}\CStoreMonitor\DicomError\{1}", Application.StartupPath, DateTime.Now.ToString("yyyyMMdd"));

                    if (!Directory.Exists(strTemp_LocalPath))
                    {
                        Directory.CreateDirectory(strTemp_LocalPath);
                    }

                    try
                    {                                               
                        //1.0 从指定的 "CStoreMonitor\DicomBuf" 文件夹获取所有Dicom文件
                        List<FileInfo> lstScanedFile;
                        // Returns null when ImageBuf is missing or holds no files, hence the
                        // null-conditional counts below. An empty list is also possible when every
                        // file has an excluded extension.
                        m_mthGetDicomFromFolder(ImageBuf, out lstScanedFile);
                        wt.Stop();
                        ts = wt.Elapsed;
                        logtxt.Log2FileWarn(string.Format("2)获取{0}下所有文件耗时：{1}ms, 本次获取文件数：{2}", ImageBuf, ts.TotalMilliseconds, lstScanedFile?.Count));

                        wt.Restart();
                        // lstScanedFile?.Count > 0 is false for null, so a pass with nothing to do
                        // goes straight to the 10-second sleep.
                        if (lstScanedFile?.Count > 0)
                        {
                            //2.0 解析Dicom并归类
                            AddListText(string.Format(" {0} 张Dicom文件开始解析...", lstScanedFile.Count));
                            List<KeyValuePair<string, clsDicomVO>> kvPairs_Path_DcmVO;
                            List<string> lstErrFile;
                            // Moves each file out of ImageBuf. Readable ones go into the cache
                            // root under a new name and are paired with a clsDicomVO; unreadable
                            // ones go into the error root. kvPairs_Path_DcmVO is empty but not
                            // null when every file fails, and lstErrFile stays null when none
                            // fails.
                            m_mthParsingDicom(lstScanedFile, strArchive_LoacalPath, strTemp_LocalPath, out kvPairs_Path_DcmVO, out lstErrFile);
                            wt.Stop();
                            ts = wt.Elapsed;
                            logtxt.Log2FileWarn(string.Format("3)解析Dicom耗时：{0}ms, 本次解析文件数：{1}", ts.TotalMilliseconds, lstScanedFile.Count));

                            wt.Restart();
                            if (kvPairs_Path_DcmVO?.Count > 0)
                            {
                                AddListText(string.Format(" {0} 张Dicom文件始解析完成，开始录入数据库...", lstScanedFile.Count)); 
                                //3.0 Dicom 入库 ,默认是series-study-images表
                                int inputs_count;
                                // inputs_count counts only the records whose insert returned a
                                // positive result, so it can be lower than the number of parsed
                                // files.
                                m_mthRecordDicom(kvPairs_Path_DcmVO, out inputs_count);
                                AddListText(string.Format(" {0} 张Dicom文件数据成功录入数据库...", inputs_count));
                                AddListText("......");
                                wt.Stop();
                                logtxt.Log2FileWarn(string.Format("4)写入image_archive表耗时：{0}ms, 本次成功记录文件数：{1}", wt.ElapsedMilliseconds, inputs_count));
                                wt.Restart();
                            }
                            else
                            {
                                // Reached only when no file was parsed successfully. The short
                                // pause here comes on top of the 10-second sleep below.
                                if(lstErrFile?.Count>0)
                                    AddListText(string.Format("{0} 张Dicom解析失败，移动到 [DicomError] 文件夹", lstErrFile.Count));

                                Thread.Sleep(100);
                            }
                        }

                        // Runs after every pass that gets this far, busy or not. An exception
                        // earlier in the try skips it, so the next pass then starts right away.
                        Thread.Sleep(10 * 1000);
                    }
                    catch (Exception exc)
                    {
                        log.LogError("Catch 0:\t" + exc.ToString());
                        AddListText("Catch 0:\t" + exc.Message);
                    }
                    finally
                    {
                        if (watch != null)
                        {
                            if (watch.IsRunning)
                            {
                                watch.Stop();
                            }
                            watch = null;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Only exceptions raised outside the inner try, such as a failure to create the
                // dated folders, land here. They end the scan loop for good.
                log.LogError("Catch 1:\t" + exc.ToString());
                AddListText("Catch 1:\t" + exc.Message);
            }
            finally { }
        }  
        #endregion

        #region DataParseEx、Upload
        /// <summary>
        /// One flag per worker of the current insert batch, indexed by the group number passed to
        /// m_mthExecuteDataParse. Each worker sets its own entry to true in its finally block.
        /// </summary>
        private List<bool> lstInsertDBFlag = new List<bool>();
        /// <summary>
        /// One flag per worker of the current upload batch, indexed by the group number passed to
        /// m_mthExecuteUpload. It is set to true in that worker's finally block.
        /// </summary>
        private List<bool> lstUploadFlag = new List<bool>();

        /// <summary>
        /// Dispatcher loop for one kind of worker: p_intType 0 drives database-insert workers, 1
        /// drives upload workers, and anything else returns at once. It waits until every worker of
        /// the last batch has set its flag, queries records for the matching status, splits the
        /// rows into groups and starts one background thread per group. ThreadCount must be at
        /// least 1, because the remainder below divides by it.
        /// </summary>
        public override void m_mthThreadInsertDBOrUpload(object p_intType)
        {
            clsLogText logtxt = new clsLogText();
            Stopwatch wt = new Stopwatch();             

            List<bool> lstCurFlag;
            // The unboxing cast needs the thread argument to be a boxed int. Any other type throws
            // InvalidCastException before the loop starts.
            int intType = (int)p_intType;
            if (intType == 0) lstCurFlag = lstInsertDBFlag;
            else if (intType == 1) lstCurFlag = lstUploadFlag;
            else return;

            // Starting with an empty list lets the first query run immediately.
            lstCurFlag.Clear();
          
            while (!_cmd_stop)
            {
                // While any worker of the previous batch is still false, the loop only reports
                // progress every 5 seconds. Exists is false on an empty list, so the first pass,
                // and a pass after a batch that produced no groups, query at once.
                if (lstCurFlag.Count > 0 && lstCurFlag.Exists(m => m == false))
                {
                    Thread.Sleep(1000 * 5);
                    // Counting from one array snapshot keeps the done and pending counts
                    // consistent while workers keep setting entries in the list.
                    bool[] arrFlag = lstCurFlag.ToArray();
                    string strMsg = string.Format("{0}当前线程数:完成:{1}/未完成:{2} ",
                        intType == 0 ? "插库" : "上传",
                        arrFlag.Count(m => m),
                        arrFlag.Count(m => !m));
                    AddListText(strMsg);
                    logtxt.Log2FileWarn(strMsg);
                    continue;
                } 

                wt.Start();
                DataTable dtResult;
                // Insert workers ask for status 0 rows and upload workers for status 1 rows.
                // m_mthExecuteDataParse sets status 1 after a successful save, and
                // m_mthExecuteUpload sets status 2 after a verified upload, which moves a record
                // from one queue to the next.
                m_mthQueryNoArchivedImagesByStatus(intType == 0 ? 0 : 1, out dtResult);
                wt.Stop();
                logtxt.Log2FileWarn(string.Format("5)查询image_archive表获取未归档文件记录耗时：{0}ms, 待归档文件数：{1}，本服务器IP:{2}", wt.ElapsedMilliseconds, dtResult?.Rows.Count, StrCurrentIP));
                if (dtResult?.Rows.Count > 0)                           
                { 
                    // Split rule: with n rows and t threads, each group gets floor(n/t) rows and
                    // the first group also takes n % t. For 10 rows and 4 threads that is 2 per
                    // group with remainder 2, so groups of 4, 2, 2 and 2. When n is at most t, t
                    // becomes n and every group holds one row, so 3 rows with 4 threads give 3
                    // groups of 1.
                    int cnt_scan = dtResult.Rows.Count;
                    int thrd_cnt = ThreadCount;
                    double child_cnt = (double)cnt_scan / (double)thrd_cnt;
                    int intFloor = (int)Math.Floor(child_cnt);
                    int intCeil = (int)Math.Ceiling(child_cnt);
                    // The floor can only be 0 when n < t, a case the next branch also handles by
                    // setting it to 1.
                    if (intFloor < 1) intFloor = 1;
                    if (cnt_scan <= thrd_cnt)
                    {
                        thrd_cnt = cnt_scan;
                        intFloor = 1;
                    }
                    int extra_cnt = cnt_scan % thrd_cnt;

                    int i_extra = 0;
                    List<List<KeyValuePair<string, string>>> lstDtRowGroup = new List<List<KeyValuePair<string, string>>>();
                    List<KeyValuePair<string, string>> lstKvPath_InstanceUID = new List<KeyValuePair<string, string>>();   
                    //根据线程数、未归档实际总数来分配线程的执行次数（分配一个二维数组）                
                    foreach (DataRow dr in dtResult.Rows)
                    {
                        // DBNull becomes an empty string, which the checks below treat as a row to
                        // skip.
                        string strInst_UID = dr["instanceuid"] == DBNull.Value ? "" : dr["instanceuid"].ToString();
                        string strFile_Path = dr["filename_vchr"] == DBNull.Value ? "" : dr["filename_vchr"].ToString();
                        // Rows whose file is gone or whose instance UID is blank are skipped, but
                        // the group sizes were computed from the full row count. Pairs that never
                        // fill a group stay in lstKvPath_InstanceUID and are not dispatched this
                        // round. With 10 rows, 4 threads and one missing file, the 9 usable rows
                        // form groups of 4, 2 and 2, and the last row waits for a later query.
                        if (!File.Exists(strFile_Path))
                        {
                            continue;
                        }
                        if (string.IsNullOrWhiteSpace(strInst_UID))
                        {
                            continue;
                        }

                        KeyValuePair<string, string> kvPair_Path_InstanceUID = new KeyValuePair<string, string>(strFile_Path, strInst_UID);
                        lstKvPath_InstanceUID.Add(kvPair_Path_InstanceUID);
                        int cur_loop = intFloor;
                        // i_extra counts finished groups, so only the first group's target
                        // includes the remainder.
                        if (i_extra == 0) cur_loop = intFloor + extra_cnt;//余数
                        if (lstKvPath_InstanceUID.Count == cur_loop)
                        {
                            // A copy is stored because the working list is cleared and reused for
                            // the next group.
                            List<KeyValuePair<string, string>> child = new List<KeyValuePair<string, string>>(lstKvPath_InstanceUID);
                            lstDtRowGroup.Add(child);
                            lstKvPath_InstanceUID.Clear();
                            i_extra++;
                        }
                    }

                    // The real number of filled groups replaces the planned thread count, so only
                    // full groups get a worker.
                    thrd_cnt = lstDtRowGroup.Count;
                    // Zero groups means the usable rows did not fill even the first group. No
                    // worker starts, and the next pass queries again.
                    if (thrd_cnt == 0)
                    {
                        AddListText(string.Format("数据表记录未归档数量与本地实际未归档数不等，无法正确分配线程数：{0}", thrd_cnt));                        
                    }
                                      
                    logtxt.Log2FileWarn(string.Format("6)将文件分发给线程数：{0}", thrd_cnt));
                    wt.Restart();
                    // Flags are reset just before the workers start, so each batch's list matches
                    // its groups one to one.
                    lstCurFlag.Clear();
                    for (int t = 0; t < thrd_cnt; t++)
                    {
                        List<KeyValuePair<string, string>> lstKvPair = lstDtRowGroup[t];
                        // Each worker receives its group index and its pairs as an object array.
                        // The index also selects the worker's exporter in lstDcmExporters, so that
                        // list needs at least as many entries as there are groups.
                        object[] oP = new object[] { t, lstKvPair };
                        // The false entry is added before the thread starts, so slot t already
                        // exists when worker t sets it in its finally block.
                        lstCurFlag.Add(false);
                        if (intType == 0)//插库
                        {
                            // The threads are background threads and nothing joins them. The flag
                            // list alone tells the loop when the batch is over.
                            Thread parsa_thread = new Thread(new ParameterizedThreadStart(m_mthExecuteDataParse));
                            parsa_thread.IsBackground = true;
                            parsa_thread.Start(oP);
                        }
                        else//上传
                        {
                            Thread upload_thread = new Thread(new ParameterizedThreadStart(m_mthExecuteUpload));
                            upload_thread.IsBackground = true;
                            upload_thread.Start(oP);
                        } 
                    }
                }
                else
                {
                    // With no rows the loop idles 5 seconds before querying again.
                    logtxt.Log2FileWarn((intType == 0 ? "插库" : "上传") + "当前无任务。");
                    Thread.Sleep(1000 * 5);
                }
            }
        }

        /// <summary>
        /// Insert worker for one group. It loads each file into the exporter chosen by the group
        /// index, saves the tags through SaveToDB or SaveToDBUseMerge depending on SaveSQLType, and
        /// sets the record to status 1. When NeedThumb is set it also writes a JPEG thumbnail
        /// beside the file.
        /// </summary>
        public void m_mthExecuteDataParse(object p_objParameters)
        {
            // The argument is the array built by the dispatcher: element 0 is the group index and
            // element 1 is the list of cached path and instance UID pairs.
            object[] oP = (object[])p_objParameters;
            int i_this_loop = -1;
            
            if (oP?.Length > 0)
            {
                i_this_loop = (int)oP[0];
                List<KeyValuePair<string, string>> lstKvPair_Path_InstanceUID = (List<KeyValuePair<string, string>>)oP[1];
                if (lstKvPair_Path_InstanceUID?.Count > 0)
                {
                    clsLogText P = new clsLogText();
                    Stopwatch wt = null;

                    clsLogText U = new clsLogText();
                    Stopwatch watch = null;
                    TimeSpan full_ts = TimeSpan.MinValue;

                    try
                    {
                        wt = new Stopwatch();
                        wt.Start();

                        watch = new Stopwatch();
                        watch.Start();

                        string strFilePath = string.Empty, strImageArchivePath = string.Empty;
                        byte[] buffer = null;

                        int intCount = 0;
                        int count_in_this_loop = lstKvPair_Path_InstanceUID.Count;
                        int arr_len = lstDcmExporters.Count;

                        AxDcmExport axDcmExport = lstDcmExporters[i_this_loop];
                        // The lock is held across every file of the group, so no other thread can
                        // load different data into this exporter between loading a file and
                        // reading its tags. Other stages that pick the same exporter wait until
                        // the whole group is done.
                        lock (axDcmExport)
                        {
                        foreach (KeyValuePair<string, string> kvPair_Path_InstanceUID in lstKvPair_Path_InstanceUID)
                        {
                            // Setting _cmd_stop ends the group after the current file. The finally
                            // block still marks the worker as done.
                            if (_cmd_stop)
                            {
                                break;
                            }

                            strFilePath = kvPair_Path_InstanceUID.Key;
                            string strInstanceUID = kvPair_Path_InstanceUID.Value;
                            if (!string.IsNullOrWhiteSpace(strFilePath) && File.Exists(strFilePath))
                            {
                                wt.Restart();
                                // A result of 0 is treated as a load failure and skips the file.
                                // Only 1 leads to a save; any other value leaves res at -1 and is
                                // reported as a failure.
                                uint nResult = axDcmExport.LoadDcmFile(strFilePath);
                                wt.Stop();
                                P.Log2FileWarn($"8)线程{i_this_loop}解析并存库一张Dicom耗时：{wt.ElapsedMilliseconds}ms");

                                if (nResult == 0)
                                {
                                    AddLogMsg("解析存库", "解析Dicom文件失败", Path.GetFileName(strFilePath));
                                    continue;
                                }
                                
                                wt.Restart();
                                long res = -1;
                                if (nResult == 1 && axDcmExport != null)
                                {
                                    if (SaveSQLType == 0)
                                    {
                                        // Both save paths read their tags from the file now loaded
                                        // in axDcmExport, which is why they run inside the lock.
                                        res = SaveToDB(strFilePath, axDcmExport, StrCurrentIP);
                                    }
                                    else
                                    {
                                        res = SaveToDBUseMerge(axDcmExport, StrCurrentIP);
                                    } 
                                }
                                // A positive result sets status 1, which queues the record for
                                // upload. The status is set by the SOP instance UID read from the
                                // loaded file, not by the UID in the pair. Any other result leaves
                                // the record's status unchanged.
                                if (res > 0)
                                {
                                    string strSOP = axDcmExport.GetSOPInstanceUID();
                                    m_mthUpdateDicomUploadStatus(1, strSOP);
                                    AddListText(string.Format("线程{0} 数据解析解析并存库成功 [{1}/{2}]", (i_this_loop + 1), intCount + 1, count_in_this_loop)); 
                                    intCount++;
                                }
                                else
                                {
                                    AddListText(string.Format("线程 [{0}] 数据解析失败，等下一轮 [{1}]", (i_this_loop + 1), Path.GetFileName(strFilePath)));
                                }
                                wt.Stop();
                                P.Log2FileWarn($"9)线程{i_this_loop}保存Dicom数据到series-study-images表耗时：{wt.ElapsedMilliseconds}ms");

                                //生成缩略图
                                if (NeedThumb)
                                {
                                    wt.Restart();
                                    //缩略图路径大图同名
                                    strImageArchivePath = strFilePath.Replace(".dcm", ".jpg");
                                    //生成缩略图
                                    if (!string.IsNullOrWhiteSpace(strImageArchivePath))
                                    {
                                        if (!File.Exists(strImageArchivePath))
                                        {
                                            buffer = (byte[])axDcmExport.ExportSmallImage();
                                            if (buffer != null && buffer.Length > 0)
                                            {
                                                BytesToJpg(buffer, strImageArchivePath);
                                            }
                                        }
                                    }                                    
                                    wt.Stop();
                                    P.Log2FileWarn($"10)线程{i_this_loop}生成一张缩略图耗时：{wt.ElapsedMilliseconds}ms");
                                }
                            }
                            else
                            {
                                AddListText(string.Format("[文件不存在] {0}", strFilePath));
                            }
                        }

                        // The exporter's data is cleared once after the whole group, not after
                        // each file.
                        axDcmExport.ClearDcmDataBuffer();
                        }
                    }
                    catch (ThreadAbortException nIn)
                    {
                        U.LogError("Catch 3:\t" + nIn.ToString());
                        AddListText("Catch 3:\t" + nIn.Message);
                    }
                    catch (Exception exc)
                    {
                        U.LogError("Catch 4:\t" + exc.ToString());
                        AddListText("Catch 4:\t" + exc.Message);
                    }
                    finally
                    {
                        if (watch != null)
                        {
                            if (watch.IsRunning)
                            {
                                wt.Stop();
                                watch.Stop();
                            }
                            wt = null;
                            watch = null;
                        }
                        // Setting this flag is what lets m_mthThreadInsertDBOrUpload start the
                        // next batch. i_this_loop stays -1 only when the parameter array is empty.
                        if (i_this_loop > -1) lstInsertDBFlag[i_this_loop] = true;
                    }
                }
            }           
        }

        /// <summary>
        /// Upload worker for one group. It checks that the file service can be reached, then for
        /// each file makes a .zip beside it, reads the tags to build the server path, and uploads
        /// the thumbnail and the zip. On a verified upload it updates the work item and sets the
        /// record to status 2. A failed upload deletes the zip, so the next attempt builds it
        /// again.
        /// </summary>
        public void m_mthExecuteUpload(object p_objParameters)
        {
            object[] oP = (object[])p_objParameters;
            int i_this_loop;

            if (oP?.Length > 0)
            {
                i_this_loop = (int)oP[0];
                List<KeyValuePair<string, string>> lstKvPair_Path_InstanceUID = (List<KeyValuePair<string, string>>)oP[1];
                if (lstKvPair_Path_InstanceUID?.Count > 0)
                {
                    clsLogText log = new clsLogText();
                    // The client is built from the endpoint configuration named
                    // BasicHttpBinding_IFileService. Its address must contain ".svc", because the
                    // status checks cut the address there and Substring throws when IndexOf
                    // returns -1.
                    FileManager.FileServiceClient client = new FileManager.FileServiceClient("BasicHttpBinding_IFileService");                    
                    FileStream fStream = null;
                    byte[] StreamBuffer = null;
                    int intBufferLength = 1024 * 15;
                    long lngCount = 0;
                    long intScanedCount_OneFile = 0;//内存里当前读取的分包编号，用来实时报告进度
                    bool blnCancel = false;
                    string TargetPath = string.Empty;
                    string Hashval = string.Empty;
                    string CompareHash = string.Empty;
                    string strFileNameMD5 = string.Empty;

                    long intFileLength = 0;
                    long intPackCount = 0;

                    string strInstancUID_underscore = "";

                    clsLogText U = new clsLogText();
                    Stopwatch wt = null; ;
                    Stopwatch watch = null;
                    TimeSpan ts = TimeSpan.MinValue;

                    try
                    {
                        wt = new Stopwatch();
                        wt.Start();

                        blnCancel = false;

                        watch = new Stopwatch();
                        watch.Start();

                        // The probed address keeps everything up to and including ".svc", so an
                        // address ending in ".svc/basic" is checked at the part ending in ".svc".
                        // If the service cannot be reached, the whole group is skipped.
                        if (!DownFileHelper.CheckWebStatus(string.Format("{0}.svc", client.Endpoint.Address.Uri.ToString().Substring(0, client.Endpoint.Address.Uri.ToString().IndexOf(".svc")))))
                        {
                            blnCancel = true;
                            AddLogMsg("图像上传", "连接图像上传服务器失败，请重试!", string.Format("线程 [{0}]", i_this_loop));
                            AddListText(string.Format("线程 [{0}] 连接图像归档服务器失败...", i_this_loop));
                        }
                        wt.Stop();
                        U.Log2FileWarn($"12)线程{i_this_loop}检测网络状态耗时：{wt.ElapsedMilliseconds}ms");

                        if (!blnCancel)
                        {
                            string strFileAbsolutePath = string.Empty;
                            string studyDate = string.Empty;
                            string patientId = string.Empty;
                            string modality = string.Empty;
                            string studyInstanceUID = string.Empty;
                            string seriesInstanceUID = string.Empty;
                            string instanceUID = string.Empty;
                            string sqlWorkItemInstanceUID = string.Empty;
                            string strThumbArchivePath = string.Empty;
                            string strThumbServiceFilePath = string.Empty;
                            byte[] buffer = null;


                            // When object storage is configured, each batch builds its own client
                            // and stores it in the shared ObjectStorage field. A non-numeric
                            // setting throws here and ends the batch in the outer catch.
                            if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                            {
                                ObjectStorage = GARROTRAObjectStorageTool.Create(int.Parse(m_strImageFormOSS));
                            }


                            int intCount = 0;
                            int count_in_this_loop = lstKvPair_Path_InstanceUID.Count;
                            int arr_len = lstDcmExporters.Count;

                            // The exporter is picked by group index, the same as in
                            // m_mthExecuteDataParse. Both worker kinds run in separate batches, so
                            // a parse and an upload batch can pick the same exporter; each use of
                            // it is locked.
                            AxDcmExport axDcmExport = lstDcmExporters[i_this_loop];
                            foreach (KeyValuePair<string, string> kvPair_Path_InstanceUID in lstKvPair_Path_InstanceUID)
                            {
                                if (_cmd_stop)
                                {
                                    break;
                                }

                                strFileAbsolutePath = kvPair_Path_InstanceUID.Key;
                                string strInstanceUID = kvPair_Path_InstanceUID.Value;
                                if (!string.IsNullOrWhiteSpace(strFileAbsolutePath) && File.Exists(strFileAbsolutePath))
                                {
                                    string strFileAbsolutePath_ZIP = string.Format("{0}.zip", strFileAbsolutePath);
                                    // An existing zip is reused, so one left by an earlier round
                                    // is not rebuilt. ZipHelper.ZipFile receives the source, the
                                    // target and the values 9 and 4096 unchanged.
                                    if (!File.Exists(strFileAbsolutePath_ZIP))
                                    {
                                        wt.Restart();
                                        try
                                        {
                                            ZipHelper.ZipFile(strFileAbsolutePath, strFileAbsolutePath_ZIP, 9, 4096);
                                        }
                                        catch (Exception)
                                        {
                                            AddLogMsg("图像上传", "生成压缩图像文件失败[{0}]", strFileAbsolutePath_ZIP);
                                            AddListText("生成压缩图像文件失败 [" + strFileAbsolutePath_ZIP + "]");

                                            // Any zip left by the failed attempt is deleted, and
                                            // File.Delete does nothing if it is absent. The file
                                            // is then skipped for this round.
                                            File.Delete(strFileAbsolutePath_ZIP);

                                            continue;
                                        }
                                        finally
                                        {
                                            wt.Stop();
                                            U.Log2FileWarn($"13)线程{i_this_loop}压缩一张Dicom耗时：{wt.ElapsedMilliseconds}ms");
                                        }
                                    }
                                    else
                                    {
                                        FileInfo fI = new FileInfo(strFileAbsolutePath);
                                        FileInfo fZip = new FileInfo(strFileAbsolutePath_ZIP);
                                        long l1 = fI.Length;
                                        long l2 = fZip.Length;
                                        // A reused zip larger than its source is rejected. It is
                                        // deleted and the file skipped, so a later round zips it
                                        // again.
                                        if (l2 > l1)
                                        {
                                            AddLogMsg("图像压缩", "生成压缩图像文件大于原文件[{0}]", strFileAbsolutePath_ZIP);
                                            AddListText("生成压缩图像文件大于原文件 [" + strFileAbsolutePath_ZIP + "]");

                                            File.Delete(strFileAbsolutePath_ZIP);

                                            continue;
                                        }
                                    }

                                    // These are reset for each file, so values from the previous
                                    // file cannot carry over into this file's hash check or path.
                                    CompareHash = string.Empty;
                                    Hashval = string.Empty;
                                    TargetPath = string.Empty;

                                    wt.Restart();
                                    // Only the load and the tag reads are locked. Zipping, path
                                    // building and the upload run outside the lock, so other users
                                    // of this exporter are not held up by network time.
                                    lock (axDcmExport)
                                    {
                                    uint nResult = axDcmExport.LoadDcmFile(strFileAbsolutePath);

                                    if (nResult == 0)
                                    {
                                        AddLogMsg("图像上传", "解析Dicom文件失败", strFileAbsolutePath);
                                        // The continue leaves the lock and skips
                                        // ClearDcmDataBuffer for this failed load.
                                        continue;
                                    }

                                    studyDate = axDcmExport.GetStudyDate();
                                    patientId = axDcmExport.GetPatientID().Trim();
                                    modality = axDcmExport.GetModality();
                                    studyInstanceUID = axDcmExport.GetStudyInstanceUID();
                                    seriesInstanceUID = axDcmExport.GetSeriesInstanceUID();
                                    instanceUID = axDcmExport.GetSOPInstanceUID();
                                    sqlWorkItemInstanceUID = axDcmExport.GetScheProStepID();
                                    // The thumbnail bytes are taken now, while the file is loaded,
                                    // and written to disk later outside the lock.
                                    if (NeedThumb) buffer = (byte[])axDcmExport.ExportSmallImage();

                                    axDcmExport.ClearDcmDataBuffer();
                                    }

                                    //按Dicom解析才能生成
                                    StringBuilder sb = new StringBuilder();
                                    // Every tag must be longer than one character, and all but the
                                    // study date must also pass m_blnIsPlainFileName, because each
                                    // one becomes a folder or file name on the server. A file that
                                    // fails this check is skipped and its zip is kept.
                                    if
                                    (
                                        studyDate.Length > 1 &&
                                        patientId.Length > 1 &&
                                        modality.Length > 1 &&
                                        studyInstanceUID.Length > 1 &&
                                        seriesInstanceUID.Length > 1 &&
                                        instanceUID.Length > 1 &&
                                        m_blnIsPlainFileName(patientId) &&
                                        m_blnIsPlainFileName(modality) &&
                                        m_blnIsPlainFileName(studyInstanceUID) &&
                                        m_blnIsPlainFileName(seriesInstanceUID) &&
                                        m_blnIsPlainFileName(instanceUID)
                                    )
                                    {
                                        // The series UID inside the instance UID is replaced by
                                        // m_decExchanged's number, the same naming
                                        // m_mthParsingDicom uses for cached files. For series
                                        // 1.2.3.4.5.6 and instance 1.2.3.4.5.6.9 the name becomes
                                        // 123456.9.
                                        strInstancUID_underscore = instanceUID.Replace(seriesInstanceUID, m_decExchanged(seriesInstanceUID) + "");

                                        // Server layout is DcmImageArchive\hjalriria\two date
                                        // folders\patient\study\modality\series\name.dcm.zip.
                                        sb.Append("DcmImageArchive\\").Append(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Append("\\");
                                        sb.Append(DateUtility.YearMonth6(studyDate)).Append("\\");
                                        sb.Append(DateUtility.DateTimeToStr8(studyDate)).Append("\\");
                                        sb.Append(patientId).Append("\\");
                                        sb.Append(studyInstanceUID).Append("\\");
                                        sb.Append(modality).Append("\\");
                                        sb.Append(seriesInstanceUID).Append("\\");
                                        sb.Append(strInstancUID_underscore).Append(".dcm")
                                            .Append(".zip");
                                    }

                                    if (sb != null && sb.Length > 0)
                                    {
                                        TargetPath = sb.ToString();
                                        // The thumbnail's server name is the image's zip path with
                                        // .dcm swapped for .jpg, so it ends in .jpg.zip next to
                                        // the image's .dcm.zip.
                                        strThumbServiceFilePath = TargetPath.Replace(".dcm", ".jpg");
                                        wt.Stop();
                                        U.Log2FileWarn($"14)线程{i_this_loop}解析一张Dicom并拼接文件路径耗时：{wt.ElapsedMilliseconds}ms");
                                    }
                                    else
                                    {
                                        continue;
                                    }

                                    // The local thumbnail sits beside the cached .dcm.
                                    // m_mthExecuteDataParse or m_mthParsingDicom may already have
                                    // written it, and an existing file is kept.
                                    strThumbArchivePath = strFileAbsolutePath.Replace(".dcm", ".jpg"); ;
                                    if (NeedThumb)
                                    {
                                        //缩略图路径跟大图同名，方便上传（大图是Stream byte[]）
                                        //生成缩略图
                                        if (!string.IsNullOrWhiteSpace(strThumbArchivePath))
                                        {
                                            if (!File.Exists(strThumbArchivePath))
                                            {
                                                wt.Restart();
                                                if (buffer != null && buffer.Length > 0)
                                                {
                                                    BytesToJpg(buffer, strThumbArchivePath);
                                                }
                                                wt.Stop();
                                                U.Log2FileWarn($"15)线程{i_this_loop}生成一张缩略图耗时：{wt.ElapsedMilliseconds}ms");
                                            } 
                                        } 

                                        wt.Restart();
                                        // This is called even if no thumbnail was written;
                                        // m_mthThumbExecuteUpload does nothing when the local file
                                        // is absent. It returns nothing, so thumbnail problems do
                                        // not change whether the image upload counts as a success.
                                        m_mthThumbExecuteUpload(strThumbArchivePath, strThumbServiceFilePath, instanceUID);
                                        wt.Stop();
                                        U.Log2FileWarn($"16)线程{i_this_loop}上传一张缩略图耗时：{wt.ElapsedMilliseconds}ms");
                                    } 

                                    //大图上传
                                    Stopwatch innerWT = new Stopwatch(); 
                                    bool success = false;
                                    wt.Restart();

                                    // In object-storage mode the zip goes up in one PutObject call
                                    // and no hash is compared. Otherwise it is sent to the file
                                    // service in chunks and checked by hash, with up to three
                                    // attempts.
                                    if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                                    {
                                        FileInfo fi = new FileInfo(strFileAbsolutePath_ZIP);
                                        if (fi != null && File.Exists(fi.FullName))
                                        {
                                            string url = string.Empty;
                                            // PutObject receives the server path and the zip's
                                            // file name, not its full local path.
                                            if (ObjectStorage.PutObject(TargetPath, fi.Name, ref url))
                                            {
                                                AddLogMsg("图像上传", "上传成功", kvPair_Path_InstanceUID.Key);
                                                success = true;
                                            }
                                            else
                                            {
                                                AddLogMsg("图像上传", "上传失败", kvPair_Path_InstanceUID.Key);
                                                success = false;
                                            }
                                        }
                                    }
                                    else
                                    { 
                                        // The hash is computed once per file from the local zip. A
                                        // null result, from a missing or unreadable zip, never
                                        // matches because blank server answers are rejected, so
                                        // all three attempts then fail.
                                        Hashval = m_strGetHashValue(strFileAbsolutePath_ZIP);

                                        innerWT.Start();
                                        for (int i_retry_upload = 0; i_retry_upload < 3; i_retry_upload++)
                                        {
                                            watch = new Stopwatch();
                                            try
                                            {
                                                watch.Start();
                                                using (fStream = new FileStream(strFileAbsolutePath_ZIP, FileMode.Open, FileAccess.Read))
                                                {
                                                    intFileLength = fStream.Length;

                                                    // The pack count is the file length divided by 15360
                                                    // bytes, rounded up. A 40000-byte zip gives 2 full
                                                    // packs plus a 9280-byte remainder, which makes 3
                                                    // packs.
                                                    intPackCount = (int)(intFileLength / intBufferLength) + ((intFileLength % intBufferLength) > 0 ? 1 : 0);

                                                    lngCount = intPackCount;
                                                    int count = 0;// 当前分包编号
                                                    int offset = 0;// 当次包数据偏移量
                                                    while (offset < intFileLength)
                                                    {
                                                        long length;
                                                        //如果是最后一个分包
                                                        if (count == intPackCount - 1)
                                                        {
                                                            length = intFileLength - offset;
                                                        }
                                                        else
                                                        {
                                                            length = intBufferLength;
                                                        }


                                                        StreamBuffer = new byte[length];
                                                        // Read can return fewer bytes than asked, so offset
                                                        // moves by the real size. A zero read ends the loop,
                                                        // because offset would otherwise never reach the
                                                        // length.
                                                        int size = fStream.Read(StreamBuffer, 0, (int)length);
                                                        if (size == 0)
                                                        {
                                                            AddListText("[文件上传] 没有读到字节，结束文件读取");
                                                            break;
                                                        }

                                                        offset += size;
                                                        count++;

                                                        // intScanedCount_OneFile keeps the last pack number
                                                        // sent, so the finally block can tell whether the
                                                        // last file went out completely.
                                                        intScanedCount_OneFile = count;
                                                        bool blnComplete = count == intPackCount - 1;
                                                        //count == 1 做 new FileStream
                                                        client.UploadFiles(blnComplete, count == 1, strFileNameMD5, StreamBuffer, TargetPath);
                                                    }

                                                }
                                                Thread.Sleep(10);
                                                // The server reports a hash for what it received at
                                                // TargetPath. Only an exact, non-blank match counts
                                                // as success and stops the retries.
                                                CompareHash = client.CompareFileHashValue(TargetPath, Hashval);
                                                if (!string.IsNullOrWhiteSpace(CompareHash) && CompareHash.Equals(Hashval))
                                                {
                                                    success = true;
                                                    break;
                                                }
                                                else
                                                {
                                                    // On a mismatch the next attempt reopens the zip and
                                                    // sends it again from the first pack.
                                                    success = false;
                                                    watch.Stop();
                                                    ts = watch.Elapsed;
                                                    AddLogMsg("图像上传", $"hash比对失败,服务端文件名长度:{TargetPath.Length},文件名:{TargetPath}", strFileAbsolutePath);
                                                    AddListText($"  第[{i_retry_upload+1}]次 hash对比失败，将再次尝试. [{strFileAbsolutePath}],服务端文件名长度:{TargetPath.Length}");
                                                }
                                            }
                                            catch (Exception exc)
                                            {
                                                // An exception in one attempt is logged, and the
                                                // loop moves on to the next attempt with success
                                                // still false.
                                                log.LogError("Catch 2:\t" + exc.ToString());
                                                AddListText("Catch 2:\t" + exc.Message);
                                            }
                                            finally
                                            {
                                                if (watch != null)
                                                { 
                                                   if (watch.IsRunning) watch.Stop();
                                                    watch = null;
                                                }
                                                if (fStream != null)
                                                {
                                                    fStream.Close();
                                                    fStream.Dispose();
                                                    fStream = null;
                                                }
                                            }
                                        }
                                    }

                                    wt.Stop();
                                    U.Log2FileWarn($"17)线程{i_this_loop}上传一张Dicom图耗时：{wt.ElapsedMilliseconds}ms");

                                    // After a verified upload, the work item keyed by the value
                                    // from GetScheProStepID is updated first, and then the record
                                    // goes to status 2.
                                    if (success)
                                    {
                                        wt.Restart();
                                        UpdateStatus(sqlWorkItemInstanceUID);

                                        long res = m_mthUpdateDicomUploadStatus(2, instanceUID);
                                        // 99 is what m_mthUpdateDicomUploadStatus returns when it
                                        // skips the database, so that result is not counted as
                                        // archived.
                                        if (res > 0 && res != 99)
                                        {
                                            AddListText(string.Format("线程{0} 成功归档 [{1}/{2}]", (i_this_loop + 1), intCount + 1, count_in_this_loop));
                                            intCount++;
                                        }
                                        wt.Stop();
                                        U.Log2FileWarn($"18)线程{i_this_loop}更新一个完整归档状态耗时：{wt.ElapsedMilliseconds}ms");
                                        wt.Restart();
                                    }
                                    else
                                    {
                                        AddListText(string.Format("线程 [{0}] Update Upload Status失败，等下一轮上传[{1}]", (i_this_loop + 1), strFileAbsolutePath));
                                        // Once every attempt has failed, the zip is deleted so the
                                        // next round rebuilds it from the cached .dcm. The
                                        // record's status is not changed here.
                                        if (!success)
                                        {
                                            AddLogMsg("图像压缩", "多次上传失败，删除压缩文件[{0}]", strFileAbsolutePath_ZIP);
                                            AddListText("多次上传失败，删除压缩文件 [" + strFileAbsolutePath_ZIP + "]");
                                            File.Delete(strFileAbsolutePath_ZIP);
                                        }
                                    }
                                }
                                else
                                {
                                    AddListText(string.Format("[文件不存在] {0}", strFileAbsolutePath));
                                }
                            }
                        }
                        
                    }
                    catch (ThreadAbortException nIn)
                    {
                        U.LogError("Catch 3:\t" + nIn.ToString());
                        AddListText("Catch 3:\t" + nIn.Message);
                    }
                    catch (Exception exc)
                    {
                        U.LogError("Catch 4:\t" + exc.ToString());
                        AddListText("Catch 4:\t" + exc.Message);
                    }
                    finally
                    {
                        // On the way out the service is probed again. If it cannot be reached and
                        // the last file's pack counter differs from its pack count, the user is
                        // told the upload was cut off. When nothing was sent, both values are 0
                        // and no message appears.
                        if (!DownFileHelper.CheckWebStatus(string.Format("{0}.svc", client.Endpoint.Address.Uri.ToString().Substring(0, client.Endpoint.Address.Uri.ToString().IndexOf(".svc")))))
                        {
                            if (intScanedCount_OneFile != lngCount)
                            {
                                AddListText("与文件服务器的连接已断开，无法将本地图像上传到服务器，请在网络畅通后重新操作.3");
                            }
                        }
                        if (watch != null)
                        {
                            if (watch.IsRunning)
                            {
                                wt.Stop();
                                watch.Stop();
                            }
                            wt = null;
                            watch = null;
                        }
                        if (fStream != null)
                        {
                            fStream.Close();
                            fStream.Dispose();
                            fStream = null;
                        }
                        // Marks this worker done even after an exception or a skipped group, which
                        // ends the dispatcher's wait.
                        lstUploadFlag[i_this_loop] = true;
                    }
                }
            }

            
        }

        #endregion

        /// <summary>
        /// Builds a clsDicomVO from the file currently loaded in dcm_exp and saves it through
        /// m_objDomain.m_lngSaveToDB. It returns that result, or -1 when anything throws. The
        /// caller must hold the exporter's lock, since every value is read from the loaded data.
        /// </summary>
        protected override long SaveToDB(string strFileName, AxDcmExportLib.AxDcmExport dcm_exp, string strCurrentIP)
        {
            long lngRes = -1;
            try
            {
                clsDicomVO objVO = new clsDicomVO();
                objVO.strPatientID = dcm_exp.GetPatientID().Trim();
                objVO.strPatientName = dcm_exp.GetPatientName();
                objVO.dtOpDatetime = Miscellenea.DcmStrToDatetime(dcm_exp.GetPatientBirthdate());
                objVO.strStudyUID = dcm_exp.GetStudyInstanceUID();
                objVO.strStudyDescription = dcm_exp.GetStudyDescription();
                // Both the study date and study time fields get the combined study date and time.
                // The birthdate goes into dtOpDatetime.
                objVO.dtStudyDate = Miscellenea.DcmStrToDatetime(dcm_exp.GetStudyDate(), dcm_exp.GetStudyTime());
                objVO.dtStudyTime = Miscellenea.DcmStrToDatetime(dcm_exp.GetStudyDate(), dcm_exp.GetStudyTime());
                objVO.strStudyID = dcm_exp.GetStudyID();
                objVO.strAccessionNumber = dcm_exp.GetAccessionNumber();
                objVO.strSerieUID = dcm_exp.GetSeriesInstanceUID();
                objVO.strSerieDesription = dcm_exp.GetSeriesDescription();
                objVO.strModality = dcm_exp.GetModality();
                objVO.strSerieNumber = dcm_exp.GetSeriesNumber();
                objVO.strSeriesFromIP = strCurrentIP;
                objVO.strInstanceUID = dcm_exp.GetSOPInstanceUID();
                objVO.strImageNumber = dcm_exp.GetInstanceNumber();
                objVO.strInstanceNO = dcm_exp.GetInstanceNumber();
                objVO.strSopclassUID = dcm_exp.GetSOPClassUID();

                // The domain object is created on first use, here and in the other database
                // helpers.
                if (m_objDomain == null)
                {
                    m_objDomain = new clsDcl_CStoreMonitor();
                }

                lngRes = m_objDomain.m_lngSaveToDB(objVO);
            }
            catch (Exception ex)
            {
                AddListText("SaveToDB\t" + ex.Message);
                AddListText(ex.StackTrace);
            }

            return lngRes;
        }

        /// <summary>
        /// Same mapping as SaveToDB, including strSeriesFromIP, but saved through
        /// m_lngSaveToDBUseMerge. Any SaveSQLType other than 0 selects this path, and it returns -1
        /// when anything throws.
        /// </summary>
        protected override long SaveToDBUseMerge(AxDcmExportLib.AxDcmExport axDcmExport, string strCurrentIP)
        {
            long lngRes = -1;
            try
            {
                clsDicomVO objVO = new clsDicomVO();
                objVO.strPatientID = axDcmExport.GetPatientID().Trim();
                objVO.strPatientName = axDcmExport.GetPatientName();
                objVO.dtOpDatetime = Miscellenea.DcmStrToDatetime(axDcmExport.GetPatientBirthdate());
                objVO.strStudyUID = axDcmExport.GetStudyInstanceUID();
                objVO.strStudyDescription = axDcmExport.GetStudyDescription();
                objVO.dtStudyDate = Miscellenea.DcmStrToDatetime(axDcmExport.GetStudyDate(), axDcmExport.GetStudyTime());
                objVO.dtStudyTime = Miscellenea.DcmStrToDatetime(axDcmExport.GetStudyDate(), axDcmExport.GetStudyTime());
                objVO.strStudyID = axDcmExport.GetStudyID();
                objVO.strAccessionNumber = axDcmExport.GetAccessionNumber();
                objVO.strSerieUID = axDcmExport.GetSeriesInstanceUID();
                objVO.strSerieDesription = axDcmExport.GetSeriesDescription();
                objVO.strModality = axDcmExport.GetModality();
                objVO.strSerieNumber = axDcmExport.GetSeriesNumber();
                objVO.strSeriesFromIP = strCurrentIP;
                objVO.strInstanceUID = axDcmExport.GetSOPInstanceUID();
                objVO.strImageNumber = axDcmExport.GetInstanceNumber();
                objVO.strInstanceNO = axDcmExport.GetInstanceNumber();
                objVO.strSopclassUID = axDcmExport.GetSOPClassUID();

                if (m_objDomain == null)
                {
                    m_objDomain = new clsDcl_CStoreMonitor();
                }

                lngRes = m_objDomain.m_lngSaveToDBUseMerge(objVO);
            }
            catch (Exception ex)
            {
                AddListText("Merge into DB\t" + ex.Message);
                AddListText(ex.StackTrace);
            }

            return lngRes;
        }

        /// <summary>
        /// 缩略图上传
        /// </summary>
        /// <param name="p_strPath">本地文件路径</param>
        /// <param name="p_strServicePath">服务器文件保存路径</param>
        public void m_mthThumbExecuteUpload(string p_strPath, string p_strServicePath, string p_strUID)
        {

            // Zips the local thumbnail beside itself and uploads it to p_strServicePath, either
            // with one PutObject call or in up to three chunked, hash-checked attempts to the file
            // service. p_strUID is sent with each chunk as the file identifier. Every failure is
            // only logged, so the caller's image upload carries on.
            clsLogText log = new clsLogText();


            FileManager.FileServiceClient client = new FileManager.FileServiceClient("BasicHttpBinding_IFileService");

            FileStream fStream = null;

            byte[] StreamBuffer = null;

            int intBufferLength = 1024 * 15;

            long intFileLength = 0;

            long intPackCount = 0;

            long intScanedCount_OneFile = 0;//内存里当前读取的分包编号，用来实时报告进度

            string Hashval = string.Empty;

            try
            {
                // Creates the shared object store only if no upload batch has already made one.
                if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                {
                    if (ObjectStorage == null)
                    {
                        ObjectStorage = GARROTRAObjectStorageTool.Create(int.Parse(m_strImageFormOSS));
                    }
                }

                // Nothing happens when the thumbnail file is missing or the service path is blank.
                if (!string.IsNullOrWhiteSpace(p_strPath) && File.Exists(p_strPath))
                {
                    if (!string.IsNullOrWhiteSpace(p_strServicePath))
                    {
                        string strFileAbsolutePath_ZIP = string.Format("{0}.zip", p_strPath);
                        if (!File.Exists(strFileAbsolutePath_ZIP))
                        {
                            try
                            {
                                ZipHelper.ZipFile(p_strPath, strFileAbsolutePath_ZIP, 9, 4096);
                            }
                            catch (Exception ex)
                            {
                                // After a failed zip the method still reaches the upload step.
                                // There the missing zip makes the object-store branch do nothing,
                                // and each file-service attempt throws on open and is logged.
                                AddListText("缩略图压缩文件失败 " + strFileAbsolutePath_ZIP + " " + ex.Message);
                                File.Delete(strFileAbsolutePath_ZIP);
                            }
                            finally
                            {

                            }
                        }

                        #region start to upload 
                        string CompareVal = string.Empty;
                        string strFileNameMD5_UID = string.Empty;

                        CompareVal = string.Empty;

                        strFileNameMD5_UID = string.Empty;

                        Hashval = string.Empty;
                        // This is the same decimal MD5 string as the image upload uses, and the
                        // server's answer must equal it for an attempt to count.
                        Hashval = m_strGetHashValue(strFileAbsolutePath_ZIP);

                        if (!string.IsNullOrWhiteSpace(m_strImageFormOSS) && m_strImageFormOSS != "0")
                        {
                            FileInfo fi = new FileInfo(strFileAbsolutePath_ZIP);
                            if (fi != null && File.Exists(fi.FullName))
                            {
                                string url = string.Empty;
                                if (ObjectStorage.PutObject(p_strServicePath, fi.Name, ref url))
                                {
                                    AddLogMsg("图像上传", "缩略图上传成功", p_strPath);
                                }
                                else
                                {
                                    AddLogMsg("图像上传", "缩略图上传失败", p_strPath);
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                try
                                {
                                    AddLogMsg("上传缩略图", string.Format("正在尝试第{0}次上传缩略图文件", i + 1), Path.GetFileName(p_strPath));
                                    fStream = new FileStream(strFileAbsolutePath_ZIP, FileMode.Open, FileAccess.Read);

                                    strFileNameMD5_UID = p_strUID;

                                    intFileLength = fStream.Length;

                                    // Small files go in one pack sized to the file; larger ones
                                    // use 15360-byte packs, rounded up. For 10000 bytes the buffer
                                    // shrinks to 10000 and one pack is sent. For 40000 bytes there
                                    // are 3 packs, and the last is 40000 - 2 × 15360 = 9280 bytes.
                                    intPackCount = 1;
                                    long lngVariableBufferLength = intBufferLength;

                                    // A zero-length zip sets the buffer size to 0, and the loop
                                    // below then sends nothing before the hash check.
                                    if (intFileLength < intBufferLength)
                                    {
                                        intBufferLength = Convert.ToInt32(intFileLength);
                                    }
                                    else
                                    {
                                        long lngWholeCount = 0;
                                        lngVariableBufferLength = 0;

                                        lngVariableBufferLength = intFileLength % intBufferLength;

                                        if (lngVariableBufferLength == 0)
                                        {
                                            lngWholeCount = intFileLength / intBufferLength;
                                        }
                                        else
                                        {
                                            lngWholeCount = intFileLength / intBufferLength + 1;
                                        }
                                        intPackCount = lngWholeCount;
                                    }

                                    long count = 0;

                                    long offset = 0;
                                    long length = intBufferLength;
                                    while (offset < intFileLength)
                                    {
                                        if (count == intPackCount - 1)
                                        {
                                            //最后小包大小=总大小-累计大小
                                            length = intFileLength - count * intBufferLength;
                                        }
                                        StreamBuffer = new byte[length];
                                        // The read size repeats the last-pack formula, so each
                                        // buffer is filled exactly. offset advances by the bytes
                                        // actually read.
                                        offset += fStream.Read(StreamBuffer, 0, count == intPackCount - 1 ? Convert.ToInt32(intFileLength - count * intBufferLength) : intBufferLength);

                                        fStream.Flush();
                                        count += 1;
                                        intScanedCount_OneFile = count;

                                        // count == 1 is true only for the first chunk of the file.
                                        client.UploadFiles(false, count == 1 ? true : false, strFileNameMD5_UID, StreamBuffer, p_strServicePath);
                                    }

                                    log.LogError(string.Format("[已上传]{0}", Path.GetFileName(p_strPath)));
                                    System.Threading.Thread.Sleep(50);

                                    CompareVal = string.Empty;
                                    strFileNameMD5_UID = string.Empty; ;

                                    // A match stops the retries. A mismatch or an exception moves
                                    // on to the next of the three attempts.
                                    CompareVal = client.CompareFileHashValue(p_strServicePath, Hashval);
                                    if (!string.IsNullOrWhiteSpace(CompareVal) && CompareVal.Equals(Hashval))
                                    {
                                        AddLogMsg("哈希值比对", "缩略图上传，比对成功", Path.GetFileName(p_strPath));
                                        break;//成功
                                    }
                                    else
                                    {
                                        AddLogMsg("哈希值比对", "缩略图上传，比对失败", Path.GetFileName(p_strPath));
                                    }
                                }
                                catch (Exception ex)
                                {
                                    log.LogError(string.Format("[ZipImageToUpload][上传缩略图失败][Error:{0}]", ex.Message));
                                    AddLogMsg("缩略图上传", "缩略图上传失败", Path.GetFileName(p_strPath));
                                }
                                finally
                                {
                                    // The stream is closed after every attempt, so a retry reopens
                                    // the zip from its start.
                                    if (fStream != null)
                                    {
                                        fStream.Close();
                                        fStream.Dispose();
                                        fStream = null;
                                    }
                                }
                            }
                        }


                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                log.LogError(ex.ToString());
            }
            finally
            {
                if (fStream != null)
                {
                    fStream.Close();
                    fStream.Dispose();
                    fStream = null;
                }
            }
        }

        #region private
        /// <summary>
        /// Accepts a value as a single path segment: not blank, not "." or "..", and free of every
        /// character Path.GetInvalidFileNameChars reports, which on Windows includes both slashes.
        /// UIDs and tags that pass cannot add or climb folders when joined into a path.
        /// </summary>
        private static bool m_blnIsPlainFileName(string p_strName)
        {
            if (string.IsNullOrWhiteSpace(p_strName)) return false;
            if (p_strName == "." || p_strName == "..") return false;
            return p_strName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Copies the loaded file's tags into a new clsDicomVO with the same mapping as SaveToDB,
        /// but without strSeriesFromIP. The caller must hold the exporter's lock.
        /// </summary>
        private void m_mthAxDcmExport2DicomVO(AxDcmExport axDcm, out clsDicomVO objDicomVO)
        {
            objDicomVO = new clsDicomVO();

            objDicomVO.strPatientID = axDcm.GetPatientID().Trim();
            objDicomVO.strPatientName = axDcm.GetPatientName();
            objDicomVO.dtOpDatetime = Miscellenea.DcmStrToDatetime(axDcm.GetPatientBirthdate());
            objDicomVO.strStudyUID = axDcm.GetStudyInstanceUID();
            objDicomVO.strStudyDescription = axDcm.GetStudyDescription();
            objDicomVO.dtStudyDate = Miscellenea.DcmStrToDatetime(axDcm.GetStudyDate(), axDcm.GetStudyTime());
            objDicomVO.dtStudyTime = Miscellenea.DcmStrToDatetime(axDcm.GetStudyDate(), axDcm.GetStudyTime());
            objDicomVO.strStudyID = axDcm.GetStudyID();
            objDicomVO.strAccessionNumber = axDcm.GetAccessionNumber();
            objDicomVO.strSerieUID = axDcm.GetSeriesInstanceUID();
            objDicomVO.strSerieDesription = axDcm.GetSeriesDescription();
            objDicomVO.strModality = axDcm.GetModality();
            objDicomVO.strSerieNumber = axDcm.GetSeriesNumber();
            objDicomVO.strInstanceUID = axDcm.GetSOPInstanceUID();
            objDicomVO.strImageNumber = axDcm.GetInstanceNumber();
            objDicomVO.strInstanceNO = axDcm.GetInstanceNumber();
            objDicomVO.strSopclassUID = axDcm.GetSOPClassUID();
        }

        /// <summary>
        /// Lists ImageBuf and keeps every file whose full path contains none of the listed
        /// extensions in all-lower or all-upper case. The test is a substring match on the whole
        /// path, so ".zip" anywhere in a folder or file name excludes the file, while mixed case
        /// such as ".Jpg" does not. Returns null when the folder is missing or empty.
        /// </summary>
        private void m_mthGetDicomFromFolder(string p_strFolder, out List<FileInfo> p_lstFileInfo)
        {
            p_lstFileInfo = null;
            // The existence check uses the parameter while the listing uses ImageBuf. The only
            // caller passes ImageBuf, so both refer to the same folder.
            if (!Directory.Exists(p_strFolder)) return;
            DirectoryInfo directory = new DirectoryInfo(ImageBuf);
            FileInfo[] fileList = directory.GetFiles("*.*");
            if (fileList != null && fileList.Length > 0)
            {
                p_lstFileInfo = new List<FileInfo>();
                foreach (FileInfo fileInfo in fileList)
                {
                    if (!(!fileInfo.FullName.Contains(".bmp") &&
                                !fileInfo.FullName.Contains(".txt") &&
                                !fileInfo.FullName.Contains(".jpg") &&
                                !fileInfo.FullName.Contains(".jpeg") &&
                                !fileInfo.FullName.Contains(".png") &&
                                !fileInfo.FullName.Contains(".zip") &&
                                !fileInfo.FullName.Contains(".rar") &&

                                !fileInfo.FullName.Contains(".BMP") &&
                                !fileInfo.FullName.Contains(".TXT") &&
                                !fileInfo.FullName.Contains(".JPG") &&
                                !fileInfo.FullName.Contains(".JPEG") &&
                                !fileInfo.FullName.Contains(".PNG") &&
                                !fileInfo.FullName.Contains(".ZIP") &&
                                !fileInfo.FullName.Contains(".RAR")
                            ))
                    {
                        continue;
                    }
                    p_lstFileInfo.Add(fileInfo);
                }
            }
        }

        /// <summary>
        /// Loads every file in turn, spreading them round robin over the first ThreadCount
        /// exporters (with 3 that is 0, 1, 2, 0, ...), and locks each exporter while it is in use.
        /// Readable files with a usable instance UID are moved into a study-date folder beside
        /// p_strCacheRoot under a UID-based name and returned with their clsDicomVO. The rest are
        /// moved to p_strErrorRoot and listed there. p_lstFileInfo must not be null.
        /// </summary>
        private void m_mthParsingDicom(List<FileInfo> p_lstFileInfo, string p_strCacheRoot, string p_strErrorRoot,
            out List<KeyValuePair<string, clsDicomVO>> p_kvPairs_Path_DcmVO, out List<string> p_lstErrorFile)
        {
            p_kvPairs_Path_DcmVO = null;
            p_lstErrorFile = null;
            if (p_lstFileInfo.Count == 0) return;

            p_kvPairs_Path_DcmVO = new List<KeyValuePair<string, clsDicomVO>>();
            string strPath = string.Empty;
            string strThumbPath = string.Empty;
            string strNewFileName = string.Empty;
            string instanceUID = string.Empty;
            string seriesInstanceUID = string.Empty;
            byte[] buffer = null;
            TimeSpan full_ts = TimeSpan.MinValue;
            Stopwatch full_tWatch = new Stopwatch();
            full_tWatch.Start();


            int idx = 0;
            foreach (var fi in p_lstFileInfo)
            {
                if (File.Exists(fi.FullName))
                {
                    // The index wraps at ThreadCount rather than at the list size, so
                    // lstDcmExporters must hold at least ThreadCount entries.
                    if (idx == ThreadCount) idx = 0;
                    AxDcmExport dcm_exp = lstDcmExporters[idx];
                    lock (dcm_exp)
                    {
                    uint res = dcm_exp.LoadDcmFile(fi.FullName);
                    // idx advances only for files that still exist, so the rotation skips files
                    // that have vanished.
                    idx++;
                    if (res == 0)
                    {
                        // A file that won't load is copied into the error folder, overwriting a
                        // file of the same name there, and then deleted. If either step throws,
                        // the file stays in ImageBuf and is tried again on the next pass.
                        strPath = string.Format("{0}\\{1}", p_strErrorRoot, fi.Name);

                        if (File.Exists(fi.FullName))
                        {
                            try
                            {
                                File.Copy(fi.FullName, strPath, true);
                                File.Delete(fi.FullName);
                            }
                            catch (Exception ex)
                            {
                                AddLogMsg("读取Dicom", ex.Message, fi.FullName);
                                continue;
                            }

                            if (p_lstErrorFile == null) p_lstErrorFile = new List<string>();
                            p_lstErrorFile.Add(strPath);
                        }

                        AddLogMsg("读取Dicom", "读取文件失败", fi.FullName);
                        AddLogMsg("读取Dicom", "无法读取的文件移动到 [DicomError] 文件夹", strPath);
                    }
                    else
                    {
                        instanceUID = dcm_exp.GetSOPInstanceUID();
                        seriesInstanceUID = dcm_exp.GetSeriesInstanceUID();
                        // The instance UID must also work as a file name, because it becomes part
                        // of the cached file's name.
                        if (!string.IsNullOrWhiteSpace(instanceUID) && m_blnIsPlainFileName(instanceUID))
                        {
                            DateTime dt = Miscellenea.DcmStrToDatetime(dcm_exp.GetStudyDate(), dcm_exp.GetStudyTime());
                            string date_str = dt.ToString("yyyyMMdd");
                            // If the cache path lacks the study date, the root switches to a
                            // sibling folder named after it, so a study dated yyyyMMdd goes to
                            // DicomCache\yyyyMMdd whatever day it is scanned. The new root stays
                            // in effect for the following files until one of them switches it
                            // again.
                            if (!p_strCacheRoot.Contains(date_str))
                            {
                                string parent_dir = Directory.GetParent(p_strCacheRoot).FullName;
                                p_strCacheRoot = Path.Combine(parent_dir, date_str);
                                if (!Directory.Exists(p_strCacheRoot))
                                {
                                    Directory.CreateDirectory(p_strCacheRoot);
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(seriesInstanceUID))
                            {
                                // Same naming as the upload path: the series part of the instance
                                // UID is replaced by m_decExchanged's number, so instance
                                // 1.2.3.4.5.6.9 of series 1.2.3.4.5.6 is stored as 123456.9.dcm.
                                // When m_decExchanged fails it returns -1, and that value is used
                                // in the name.
                                strNewFileName = instanceUID.Replace(seriesInstanceUID, m_decExchanged(seriesInstanceUID) + "");
                                if (string.IsNullOrWhiteSpace(strNewFileName))
                                {
                                    strNewFileName = instanceUID;
                                }

                                strPath = string.Format("{0}\\{1}.dcm", p_strCacheRoot, strNewFileName);
                                strThumbPath = string.Format("{0}\\{1}.jpg", p_strCacheRoot, strNewFileName);
                            }
                            else
                            {
                                strPath = string.Format("{0}\\{1}.dcm", p_strCacheRoot, instanceUID);
                                strThumbPath = string.Format("{0}\\{1}.jpg", p_strCacheRoot, instanceUID);
                            }
                            if (File.Exists(fi.FullName))
                            {
                                try
                                {
                                    // The file is copied with overwrite and then deleted, so a
                                    // file whose instance UID is already cached replaces the
                                    // earlier copy. If the copy or delete fails, the file stays in
                                    // ImageBuf and is not returned.
                                    File.Copy(fi.FullName, strPath, true);
                                    File.Delete(fi.FullName);
                                }
                                catch (Exception ex)
                                {
                                    AddLogMsg("解析Dicom", ex.Message, fi.FullName);
                                    continue;
                                }

                                clsDicomVO obj;
                                m_mthAxDcmExport2DicomVO(dcm_exp, out obj);
                                KeyValuePair<string, clsDicomVO> kvPair = new KeyValuePair<string, clsDicomVO>(strPath, obj);
                                p_kvPairs_Path_DcmVO.Add(kvPair);
                            }


                            // The thumbnail is written while the exporter is still loaded and
                            // locked, beside the cached .dcm.
                            if (NeedThumb)
                            {
                                buffer = null;
                                buffer = (byte[])dcm_exp.ExportSmallImage();
                                if (buffer != null && buffer.Length > 0)
                                {
                                    BytesToJpg(buffer, strThumbPath);
                                }
                            }
                            AddLogMsg("解析Dicom", "解析并归类文件成功", fi.FullName);
                            AddLogMsg("解析Dicom", "成功解析并归类文件移动到 [DicomCache] 文件夹", strPath);
                        }
                        else
                        {
                            // A loaded file whose instance UID is blank or not a valid file name
                            // goes to the error folder the same way as an unreadable one.
                            string dest = string.Format("{0}\\{1}", p_strErrorRoot, fi.Name);

                            if (File.Exists(fi.FullName))
                            {
                                try
                                {
                                    File.Copy(fi.FullName, dest, true);
                                    File.Delete(fi.FullName);
                                }
                                catch (Exception ex)
                                {
                                    AddLogMsg("解析Dicom", ex.Message, fi.FullName);
                                    continue;
                                }

                                if (p_lstErrorFile == null) p_lstErrorFile = new List<string>();
                                p_lstErrorFile.Add(dest);
                            }

                            AddLogMsg("解析Dicom", "解析并归类文件失败", fi.FullName);
                            AddLogMsg("解析Dicom", "无法解析并归类的文件移动到 [DicomError] 文件夹", dest);
                        }
                    }
                    }
                }
            }

            full_tWatch.Stop();
            full_ts = full_tWatch.Elapsed;
            // The summary counts returned pairs, not files moved to the error folder.
            AddLogMsg("解析Dicom", string.Format("解析并归类 {0} 张Dicom", p_kvPairs_Path_DcmVO.Count), string.Format("耗时 {0} ms", full_ts.TotalMilliseconds));
            AddListText(string.Format(" {0} 张Dicom文件成功解析并归类, 耗时 {1} ms", p_kvPairs_Path_DcmVO.Count, full_ts.TotalMilliseconds));
        }
        
        /// <summary>
        /// Writes one archive record per pair through m_lngRecordImagesArchive, keyed by the cached
        /// path. Pairs whose file has vanished or whose instance UID is blank are skipped, p_cnt
        /// counts only positive results, and a 10 ms pause follows each record.
        /// </summary>
        private void m_mthRecordDicom(List<KeyValuePair<string, clsDicomVO>> p_kvPairs_Path_DcmVO, out int p_cnt)
        {
            p_cnt = 0;
            if (p_kvPairs_Path_DcmVO == null || p_kvPairs_Path_DcmVO.Count == 0) return;
            if (m_objDomain == null) m_objDomain = new clsDcl_CStoreMonitor();

            TimeSpan full_ts = TimeSpan.MinValue;
            Stopwatch f_tw = new Stopwatch();
            f_tw.Start();

            foreach (var kpair in p_kvPairs_Path_DcmVO)
            {
                string strFileNameWithRawID = kpair.Key;
                clsDicomVO objVO = kpair.Value;

                string strInstanceUID = objVO.strInstanceUID;
    
                if (!File.Exists(strFileNameWithRawID))
                {
                    continue;
                }
                if (string.IsNullOrWhiteSpace(strInstanceUID))
                {
                    continue;
                }
                
                long r = m_objDomain.m_lngRecordImagesArchive(strFileNameWithRawID, objVO);
                if (r > 0) p_cnt++;
                System.Threading.Thread.Sleep(10);
            }

            f_tw.Stop();
            full_ts = f_tw.Elapsed;
            // The summary lines report the number of pairs passed in, which can be larger than
            // p_cnt.
            AddLogMsg("记录Dicom", string.Format("记录 {0} 张Dicom", p_kvPairs_Path_DcmVO.Count), string.Format("耗时 {0} ms", full_ts.TotalMilliseconds));
            AddListText(string.Format(" {0} 张Dicom文件成功录入数据库, 耗时 {1} ms", p_kvPairs_Path_DcmVO.Count, full_ts.TotalMilliseconds));
        }

        /// <summary>
        /// Creates the domain object on first use and passes the out table straight through from
        /// m_lngQueryNoArchivedImages.
        /// </summary>
        private void m_mthQueryNoArchivedDicom(out DataTable p_dtResult)
        {
            p_dtResult = null;
            if (m_objDomain == null) m_objDomain = new clsDcl_CStoreMonitor();
            m_objDomain.m_lngQueryNoArchivedImages(out p_dtResult);
        }

        /// <summary>
        /// Returns the records for one status through the out table. The dispatcher passes 0 for
        /// insert work and 1 for upload work.
        /// </summary>
        private void m_mthQueryNoArchivedImagesByStatus(int p_intStatus, out DataTable p_dtResult)
        {
            p_dtResult = null;
            if (m_objDomain == null) m_objDomain = new clsDcl_CStoreMonitor();
            m_objDomain.m_lngQueryNoArchivedImagesByStatus(p_intStatus, out p_dtResult);
        }

        /// <summary>
        /// Sets the record with p_strInstanceUID to the given status and returns the domain call's
        /// result. Status 0 or a blank UID returns 99 without touching the database, and the upload
        /// worker leaves that value out of its success count.
        /// </summary>
        private long m_mthUpdateDicomUploadStatus(int p_intUploadStatus, string p_strInstanceUID)
        {
            long lngRes = 99;
            //0:not upload
            if (p_intUploadStatus == 0)
                return lngRes;
            if (string.IsNullOrWhiteSpace(p_strInstanceUID))
                return lngRes;
            if (m_objDomain == null) m_objDomain = new clsDcl_CStoreMonitor();
            lngRes = m_objDomain.m_lngConfirmImagesArchive(p_intUploadStatus, p_strInstanceUID);
            return lngRes;
        }

        /// <summary>
        /// Computes the MD5 of the whole file and writes each byte's decimal value one after
        /// another, with no separators or padding, so bytes 1, 171 and 5 give "11715". The file is
        /// read into one buffer, so a file over int.MaxValue bytes fails in int.Parse and returns
        /// null. Missing files and read errors also return null.
        /// </summary>
        private string m_strGetHashValue(string p_strFilePath)
        {
            string strRes = null;
            if (File.Exists(p_strFilePath))
            {
                byte[] buffer = null;
                byte[] hashValue = null;
                System.IO.FileStream fsIn = null;
                System.Text.StringBuilder builder = null;

                try
                {
                    fsIn = new System.IO.FileStream(p_strFilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);

                    int i_len = int.Parse(fsIn.Length.ToString());
                    buffer = new byte[i_len];
                    int i_read = fsIn.Read(buffer, 0, i_len);
                    fsIn.Close();
                    fsIn.Dispose();
                    fsIn = null;

                    hashValue = new System.Security.Cryptography.MD5CryptoServiceProvider().ComputeHash(buffer);
                    builder = new System.Text.StringBuilder(hashValue.Length * 3);

                    for (int i = 0; i < hashValue.Length; i++)
                    {
                        builder.Append(hashValue[i]);
                    }
                }
                catch (Exception ex)
                {
                    clsLogText log = new clsLogText();
                    log.LogError(ex.ToString());
                }
                finally
                {
                    if (fsIn != null)
                    {
                        fsIn.Close();
                        fsIn.Dispose();
                        fsIn = null;
                    }
                    hashValue = null;
                    if (builder != null)
                    {
                        // The result is taken in finally, so it is set whenever the builder was
                        // created.
                        strRes = builder.ToString().Trim();
                        builder = null;
                    }
                    buffer = null;
                }
            }
            return strRes;
        }

        /// <summary>
        /// Turns a dot-separated UID into a number. It joins the last six components, keeps the
        /// rightmost 18 digits and parses them as Int64, so 1.2.3.4.5.6.7 gives 234567. A blank
        /// input returns -1 directly. Fewer than six components or a non-digit component also
        /// return -1, through the logged exception.
        /// </summary>
        public long m_decExchanged(string p_strChanged)
        {
            long lngRes = -1;
            try
            {
                string strChanged = p_strChanged;

                if (!string.IsNullOrWhiteSpace(strChanged))
                {
                    string[] arrIDValue = strChanged.Split('.');
                    int intCount = arrIDValue.Length;
                    string strNumber = arrIDValue[intCount - 6] + arrIDValue[intCount - 5] + arrIDValue[intCount - 4] + arrIDValue[intCount - 3] + arrIDValue[intCount - 2] + arrIDValue[intCount - 1];
                    int intNumberCount = strNumber.Length;


                    // Substring(start, length) with start = digits - 18 and length = min(18,
                    // digits) keeps the rightmost 18 digits. 25 digits give start 7 and length 18,
                    // while 12 digits give start 0 and length 12.
                    int intLength = intNumberCount - 18;
                    if (intLength < 0)
                    {
                        intLength = 0;
                    }
                    int intEnd = 18;
                    if (intEnd > intNumberCount)
                    {
                        intEnd = intNumberCount;
                    }


                    strNumber = strNumber.Substring(intLength, intEnd);


                    UInt64 ultraNumer = UInt64.Parse(strNumber);
                    if (ultraNumer > 9223372036854775807)
                    {
                        strNumber = strNumber.Substring(0, 18);
                    }

                    lngRes = Convert.ToInt64(strNumber);
                }
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.ToString());
            }

            return lngRes;
        }

        /// <summary>
        /// Decodes image bytes into a Bitmap. Null or empty input, or bytes GDI+ cannot read, give
        /// null, and any error is logged.
        /// </summary>
        public Bitmap BytesToBitmap(byte[] p_objBytes)
        {
            Bitmap bmp = null;
            try
            {
                if (p_objBytes != null && p_objBytes.Length > 0)
                {
                    using (MemoryStream zip = new MemoryStream(p_objBytes))
                    {
                        bmp = new Bitmap(zip);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.ToString());
            }
            return bmp;
        }

        /// <summary>
        /// Decodes the bytes and saves them as a JPEG at p_strPath. Failures are only logged and
        /// nothing is returned, so callers cannot tell whether a thumbnail was written.
        /// </summary>
        public void BytesToJpg(byte[] p_objBytes, string p_strPath)
        {
            Bitmap bmp = null;
            try
            {
                if (p_objBytes != null && p_objBytes.Length > 0)
                {
                    using (MemoryStream zip = new MemoryStream(p_objBytes))
                    {
                        bmp = new Bitmap(zip);
                        if (bmp != null && !string.IsNullOrWhiteSpace(p_strPath))
                        {
                            bmp.Save(p_strPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Updates the work item keyed by strID through m_lngUpdateWorkItemStatus. A blank ID
        /// returns -1 without a database call, and an exception also returns -1 after being logged.
        /// </summary>
        private long UpdateStatus(string strID)
        {
            long lngRes = -1;
            try
            {
                if (!String.IsNullOrEmpty(strID))
                {
                    if (!string.IsNullOrWhiteSpace(strID))
                    {
                        if (m_objDomain == null)
                        {
                            m_objDomain = new clsDcl_CStoreMonitor();
                        }
                        lngRes = m_objDomain.m_lngUpdateWorkItemStatus(strID);
                    }
                }
            }
            catch (Exception ex)
            {
                clsLogText log = new clsLogText();
                log.LogError(ex.ToString());
            }

            return lngRes;
        }
        #endregion
    }
}
