/*
 * Holds a queue of DICOM file names, shared with callers through TaskFiles, and a worker loop that
 * takes one name at a time under a lock on that queue. It passes each name to SaveToDB, together
 * with the exporter set through DcmExporter and the address in StrCurrentIP. Run starts that loop
 * on its own STA thread, plus two background threads that both run m_mthThreadInsertDBOrUpload,
 * one with argument 0 and one with 1. Stop sets a flag the loop checks between items. In this
 * class SaveToDB, SaveToDBUseMerge and m_mthThreadInsertDBOrUpload are virtual and do no work, so
 * the actual saving comes from overrides.
 */
using AxDcmExportLib;
using System;
using System.Collections.Generic;
using System.Collections;
using jalmeDor.Pub.Utility;

namespace CStoreMonitor_wcf.Gui
{
    class DcmFileArchive
    {
        public int strMonitorDir_len;
        public string[] strMonitorDir_str = new string[50];      
        /// <summary>
        /// The constructor replaces this with a new instance, so the null initializer never
        /// survives construction.
        /// </summary>
        public clsDcl_CStoreMonitor m_objDomain = null;
        /// <summary>
        /// 存放文件名的队列
        /// </summary>
        protected Queue<string> _dcm_files;
        /// <summary>
        /// 命令停止
        /// </summary>
        protected bool _cmd_stop;
        /// <summary>
        /// 是否运行
        /// </summary>
        protected bool _is_running;
        /// <summary>
        /// dicom导出对象
        /// </summary>
        protected AxDcmExport _dcm_expt;
        /// <summary>
        /// Exposed through lstDcmExporters; nothing in this class creates the list, so it stays
        /// null until a caller assigns one.
        /// </summary>
        protected List<AxDcmExport> lst_dcm_expt; 
        /// <summary>
        /// 临时图像
        /// </summary>
        protected string _image_buf;
        /// <summary>
        /// 当前ip地址
        /// </summary>
        protected string _strCurrentIP;

        /// <summary>
        /// Only stored and returned through ThreadCount here; Run starts one save loop whatever
        /// this value is.
        /// </summary>
        protected int _ThreadCount=10;
        protected bool _NeedThumb = false;
        protected int _SaveSQLType = 0;
        
        public DcmFileArchive()
        {
            _cmd_stop = false;
            _dcm_files = new Queue<string>();
            _is_running = false;
            m_objDomain = new clsDcl_CStoreMonitor(); 
        }
        /// <summary>
        /// Same loop as SaveMultiThreadFun, but Run does not start it, so a caller must run it on
        /// its own thread. _is_running is true only while the loop is active and turns false once
        /// Stop has been seen.
        /// </summary>
        public virtual void SaveThreadFun()
        {
            _is_running = true;
            while (!_cmd_stop)
            {
                // Any exception is logged with the file name to keep the loop alive. The name is
                // already dequeued and is not put back, so a failed file is not retried.
                string dcm_file = null;
                try
                {
                    if (_dcm_files.Count > 0)
                    {
                        // The lock is taken on the queue object itself, so code adding names must
                        // lock that same object for the two to exclude each other. Count above is
                        // read before the lock is taken.
                        System.Threading.Monitor.Enter(_dcm_files);
                        dcm_file = _dcm_files.Dequeue();
                        System.Threading.Monitor.Exit(_dcm_files);
                        // SaveToDB runs after the lock is released, so names can be added while a
                        // file is processed; the count it returns is ignored.
                        SaveToDB(dcm_file, _dcm_expt, StrCurrentIP);
                    }
                    else
                    {
                        // With an empty queue the loop polls every 3 s, so a new name or a Stop
                        // can wait up to that long to be noticed.
                        System.Threading.Thread.Sleep(3000);
                    }
                }
                catch (Exception ex)
                {
                    new clsLogText().LogError("SaveToDB failed for " + dcm_file + ": " + ex);
                }
                finally
                {
                }
            }
            _is_running = false;
        }
        /// <summary>
        /// 新的多线程同时生成缩略图和保存到数据库的没有独立线程队列的函数，并清理相关资源，保持统一调用接口一致
        /// </summary>
        public virtual void SaveMultiThreadFun()
        {
            // This is the loop Run starts. Each pass takes one name and finishes saving it before
            // taking the next, so files are handled in queue order on this single thread.
            _is_running = true;
            while (!_cmd_stop)
            {
                string dcm_file = null;
                try
                {
                    if (_dcm_files.Count > 0)
                    {
                        System.Threading.Monitor.Enter(_dcm_files);
                        dcm_file = _dcm_files.Dequeue();
                        System.Threading.Monitor.Exit(_dcm_files);
                        SaveToDB(dcm_file, _dcm_expt, StrCurrentIP);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(3000);
                    }
                }
                catch (Exception ex)
                {
                    // As in SaveThreadFun, a failing file is logged with its name and dropped. The
                    // name shows as empty if the failure happened before the dequeue.
                    new clsLogText().LogError("SaveToDB failed for " + dcm_file + ": " + ex);
                }
                finally
                {
                }
            }
            _is_running = false;
        }
        /// <summary>
        /// The base version is empty, so the two threads Run starts on it end at once unless a
        /// subclass overrides it. The boxed argument is 0 or 1, as passed by Run.
        /// </summary>
        public virtual void m_mthThreadInsertDBOrUpload(object intType)
        { 
        
        }

        #region 运行线程
        /// <summary>
        /// 运行线程
        /// </summary>
        public void Run()
        {
            _cmd_stop = false;
            System.Threading.ThreadStart fun = new System.Threading.ThreadStart(SaveMultiThreadFun);
            System.Threading.Thread t_monitor = new System.Threading.Thread(fun);
            // The apartment state must be set before Start, because it cannot be changed once the
            // thread runs. The thread is foreground, so the process stays alive until Stop lets
            // the loop end.
            t_monitor.SetApartmentState(System.Threading.ApartmentState.STA);
            t_monitor.Start();

            System.Threading.Thread m_thumb_thumb_thread = new System.Threading.Thread(m_mthThreadInsertDBOrUpload);
            // Background threads, so they do not keep the process alive on exit.
            m_thumb_thumb_thread.IsBackground = true;
            m_thumb_thumb_thread.Start((object)0);
            System.Threading.Thread m_thumb_db_thread = new System.Threading.Thread(m_mthThreadInsertDBOrUpload);
            m_thumb_db_thread.IsBackground = true;
            m_thumb_db_thread.Start((object)1);
        }
        #endregion

        #region 停止
        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            // Only sets the flag. The loop finishes the current file or the current 3 s sleep
            // before exiting, and IsRunning turns false only after that.
            _cmd_stop = true;
        }
        #endregion


        #region 添加文件名
        /// <summary>
        /// 添加文件名
        /// </summary>
        /// <param name="file_name"></param>
        public void AddFileName(string file_name)
        {
        }
        #endregion

        #region is_running
        /// <summary>
        /// 是否运行
        /// </summary>
        public bool IsRunning
        {
            get { return _is_running; }
        }
        #endregion
        #region ImageBuf
        /// <summary>
        /// 缓冲图像
        /// </summary>
        public string ImageBuf
        {
            get { return _image_buf; }
            set { _image_buf = value; }
        }
        #endregion
        #region 保存到数据库
        /// <summary>
        /// The base version returns -1 without touching the file; overrides provide the real save
        /// and the count.
        /// </summary>
        protected virtual long SaveToDB(string strFileName, AxDcmExport dcm_exp, string strCurrentIP)
        {
            long count = -1;

            return count;
            
        }
        protected virtual long SaveToDBUseMerge(AxDcmExport axDcmExport, string strCurrentIP)
        {
            long count = -1;

            return count;
        }
        #endregion

        #region 获取设置的解析对象
        /// <summary>
        /// 获取设置的解析对象
        /// </summary>
        public AxDcmExport DcmExporter
        {
            get { return _dcm_expt; }
            set { _dcm_expt = value; }
        }

        public List<AxDcmExport> lstDcmExporters
        {
            get { return lst_dcm_expt; }
            set { lst_dcm_expt = value; }
        }
        #endregion
        #region 获取设置的临时文件队列
        /// <summary>
        /// 获取设置的临时文件队列
        /// </summary>
        public Queue<string> TaskFiles
        {
            get { return _dcm_files; }
            // Replacing the queue changes the object the loop locks and dequeues from; names still
            // in the old queue are no longer processed.
            set { _dcm_files = value; }
        }
        #endregion

        #region 一次处理文件数及是否需要生成缩略图
        /// <summary>
        /// 线程数
        /// </summary>
        public int ThreadCount
        {
            get { return _ThreadCount; }
            set { _ThreadCount = value; }

        }
  
        /// <summary>
        /// 是否需要生成缩略图
        /// </summary>
        public bool NeedThumb
        {
            get { return _NeedThumb; }
            set { _NeedThumb = value; }
        }

        /// <summary>
        /// 如何保存SQL数据
        /// </summary>
        public int SaveSQLType
        {
            get { return _SaveSQLType; }
            set { _SaveSQLType = value; }

        }
        #endregion

        #region 设置当前IP地址
        /// <summary>
        /// 获取设置当前IP
        /// </summary>
        public string StrCurrentIP
        {
            get { return _strCurrentIP; }
            set { _strCurrentIP = value; }
        }
        #endregion
    }
}
