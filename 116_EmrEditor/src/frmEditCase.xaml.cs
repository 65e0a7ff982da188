/*
 * Hosts a case-record editor control and keeps its open case synced with a lock row, a permission
 * check and timed copies on local disk. TShow splits a caret-delimited parameter string and checks
 * or takes the case lock. It then fills the identity fields and loads the case. Every second,
 * timer1 counts down the shared timeSecond field; at zero it writes the editor's serialized XAML
 * to disk. When TShow leaves the case held by another doctor, m_exclusive, lockDoctor and
 * lockDate_dat make every tick show who holds the case and skip the save. The constructor wires
 * the editor's callback delegates and events before calling its Initialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using jalmeDor;
using System.Windows;
using System.Windows.Shapes;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Data;
using System.Windows.Threading;

using jalmeDor.EmrEditor.ImageExt;
using jalmeDor.Pub.Utility;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.EmrEditor.Controls;
using Emr.EditorValueObject;
using EmrControl;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.EmrEditor.Core;
using jalmeDor.Pub.CryptographyLib;
using jalmeDor.Base.ObjectGenerator;
using System.IO;
using jalmeDor.Emr.Base.Gui;
using System.Xml.Serialization;
using jalmeDor.Emr.ValueObject;
using System.Windows.Forms;
using Emr.EditorModule;
using Emr.ParpTemplate.Gui;
using System.Windows.Media;
using System.Data.SqlClient;
using Emr.Editor;
using Emr.CheckRoom.VO;

namespace Emr.Editor
{
	/// <summary>
	/// user control to edit cases
	/// </summary>
	public partial class frmEditCase : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Holds the editor text box background, captured in the constructor once
        /// InitializeComponent has created the editor.
        /// </summary>
        private Brush oldBrush = null;
        #region 属性声明

        /// <summary>
        /// Set from the first TShow parameter; it forms part of the per-patient auto-save folder
        /// name.
        /// </summary>
        public string m_strRegisterID
        {
            get { return _strRegisterID; }
            set { _strRegisterID = value; }
        }
        /// <summary>
        /// Set from the second TShow parameter; it names the archive file and is checked for
        /// emptiness before loading.
        /// </summary>
        public string m_strCaseSeqID
        {
            get { return _strCaseSeqID; }
            set { _strCaseSeqID = value; }
        } 
        public string m_strCaseType { get; set; }
        public string m_strCaseStuats { get; set; }//病历状态
        /// <summary>
        /// The value "1" is treated as read-only: the countdown label is hidden, the timed save is
        /// skipped and TShow disables the buttons.
        /// </summary>
        public string m_strEditorMode { get; set; }
        /// <summary>
        /// Forms part of both the per-patient folder name and the archive file name.
        /// </summary>
        public string m_strPatientName { get; set; }

        #endregion
        #region 数据声明
        /// <summary>
        /// Data access object, built in the constructor and rebuilt on demand by the open-form
        /// methods if it is null.
        /// </summary>
        private clsEditorDomain m_objDomain = null;
        private clsDesignModeEditorDomain m_objDesignModeEditorDomain = null;
        private double m_dblLastgrdLeftWidth = 0;
        private string m_strCaseTemplateId = null;
        /// <summary>
        /// Both save methods read m_strCaseName from it, and TShow reads its status after loading,
        /// so it must be set before either runs.
        /// </summary>
        public Emr.EditorToolValueObject.clsCaseInfoVO m_objCaseInfo = null;
        private string m_strCaseLockId = null;
        private bool m_blnPrivate;
        private RewriteCaseCommand cmdRewriteCaseCommand = null;
        public jalmeDor.EmrEditor.Plug.Preview.PreviewControl preControl;
        #endregion
        #region 初始
        // 延长项目数据集
        private bool m_blnIsExternCall = false;
        private bool m_blnIsMultiple = false;
        private bool m_blnIsMust = false;
        string _strRegisterID;
        string _strCaseSeqID;
        private Dictionary<string, Emr.EditorValueObject.clsTextBlockVO> dicBlock = new Dictionary<string, Emr.EditorValueObject.clsTextBlockVO>();
        #region IEditCase成员
        //事件
        public event RefreshCaseListHandle RefreshCaseList;
        public event CheckIsCruentPatientHandle CheckIsCruentPatient;
        /// <summary>
        /// 判断新建还是修改
        /// </summary>
        bool blnIsNew = false;
        public bool bln_frmCaseRetrieve = false;    // 判断病历是否从检索窗口打开
        public string str_frmCaseRetrieveRID = "";

        /// <summary>
        /// TShow sets this only when the user declines to take over a case locked by someone else;
        /// while it is set, every tick shows the lock message instead of saving.
        /// </summary>
        public bool m_exclusive = false;//判断此条病历是否被锁定
        /// <summary>
        /// Row 0 is read whenever m_exclusive is set or a lock is found, so this table must have at
        /// least one row in those cases.
        /// </summary>
        public DataTable lockDoctor = null;//看看到底是那个医生锁定了这份病历
        public string lockDate_dat = "";//锁定病历的时间
        public string s_strRegisterID = "";//在没有锁定病历前记录病人ID方便以后判断是不是更换病人
        public string s_strCaseSeqID = "";//在没有锁定病历前记录病历ID方便以后判断是不是更换病历
        public bool m_bnlIsCrossPatient = false;//是否跨病人加载病历,标识作用是跨病人病历不涉及到那些涉及病人信息的东西。

        #endregion


        #endregion

        #region 自动保存病历实现

        #region 设置病历自动保存时间间隔
        /// <summary>
        /// 病历自动保存时间间隔
        /// </summary>
        public static double time = 0;
        /// <summary>
        /// Countdown in seconds shared by both tick handlers; the save fires when its text reaches
        /// exactly 0.
        /// </summary>
        private double timeSecond;
        /// <summary>
        /// Reload value in seconds for timer2_Tick, set by NewAutoSaveCase from the database
        /// interval.
        /// </summary>
        private double m_strTime;

        public DispatcherTimer timer = new DispatcherTimer();
        /// <summary>
        /// NewAutoSaveCase attaches timer2_Tick to this timer and BeforAutoSaveCase attaches
        /// timer1_Tick, and both decrement the same counter, so only one of them should be called.
        /// </summary>
        public DispatcherTimer timer1 = new DispatcherTimer();

        /// <summary>
        /// 自动保存修改病历前，先找出病历，调自动保存程序自动保存
        /// </summary>
        private List<Emr.EditorToolValueObject.clsCaseInfoVO> LoadedCaseInfo = new List<Emr.EditorToolValueObject.clsCaseInfoVO>();
        private List<PrintCase> PrintCases = new List<PrintCase>();
        private string strNormalParagraphId = string.Empty;

        #endregion

        #region 获取病历自动保存时间间隔函数
        /// <summary>
        /// 获取病历自动保存时间间隔函数
        /// </summary>
        public void BeforAutoSaveCase()
        {
            // Loads the interval in seconds from the local config file; the tick handler reads the
            // file again each time the countdown finishes.
            EditorConfig config = new EditorConfig("editorConfig.xml");
            timeSecond = config.iAutoSaveSpan;
            timer1.Tick += new EventHandler(timer1_Tick);
            timer1.Interval = TimeSpan.FromSeconds(1);
            timer1.Start();
        }
        /// <summary>
        /// 单文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // When another employee holds the lock, the countdown is frozen and the label shows
            // the holder's name and lock time, or a fallback text when the time is empty.
            if (m_exclusive && ((clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID) != (lockDoctor.Rows[0]["EMPID_CHR"].ToString())))
            {

                lblAutoSave.Content = lockDoctor.Rows[0]["LASTNAME_VCHR"].ToString() + "在" + ((lockDate_dat != "" && lockDate_dat != null) ? lockDate_dat : "未知时间") + "使用了病历";
            }

            else if (editor.openExceptionFlag)
            {
                lblAutoSave.Content = "打开电子病历时出现异常";
            }
            else
            {
                // With a span of 300, the label reads 299 after the first tick and reaches 0 on
                // the 300th tick, which triggers the save.
                timeSecond--;
                lblAutoSave.Content = timeSecond.ToString() + "秒后自动保存";
                if (m_strEditorMode == "1")
                {
                    lblAutoSave.Visibility = Visibility.Hidden;

                }
                // The trigger compares label text, not the number. The counter must land exactly
                // on 0, so the span must be a whole number; a start of 0 goes to -1 and never
                // saves.
                if (lblAutoSave.Content.ToString() == "0秒后自动保存")
                {
                    if (m_strEditorMode != "1")
                    {
                        try
                        {
                            // Exceptions are swallowed so that a failed write does not stop the
                            // timer; the counter below is reset either way.
                            IAutoSave(m_strEditorMode);
                        }
                        catch { }
                    }
                    else
                    {

                    }
                    // Rereading the config lets a changed interval apply from the next cycle
                    // without reopening the case.
                    EditorConfig config = new EditorConfig("editorConfig.xml");
                    timeSecond = config.iAutoSaveSpan;
                }
            }

        }
        /// <summary>
        /// 病历自动保存，并清理多余的病历记录
        /// </summary>
        /// <param name="m_strEditorMode"></param>
        private void IAutoSave(string m_strEditorMode)
        {
            // Checks the lock again because the method can be entered with the lock held by
            // someone else; in that case nothing is written.
            if (m_exclusive && ((clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID) != (lockDoctor.Rows[0]["EMPID_CHR"].ToString())))
            {
                lblAutoSave.Content = lockDoctor.Rows[0]["LASTNAME_VCHR"].ToString() + "在" + ((lockDate_dat != "" && lockDate_dat != null) ? lockDate_dat : "未知时间") + "使用了病历";
                return;
            }

            clsEditorDomain domain = new clsEditorDomain();
            jalmeDor.Base.Global.Info.clsGetCurrentTime time = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            // The timestamp makes every save a new file, for example case name plus 20240101120000
            // plus .xaml, so older copies pile up until trimming.
            string _time = time.m_dtmDateTimeNow().ToString("yyyyMMddHHmmss");
            string casename = m_objCaseInfo.m_strCaseName;
            string patientname = m_strPatientName;
            string fname = (patientname + m_strRegisterID);
            // Each patient gets a folder under the startup path, named from the patient name
            // followed by the register id.
            string path = System.Windows.Forms.Application.StartupPath + ".\\病人信息.\\" + fname;
            string fName = casename + _time + ".xaml";
            // Both branches write the same content; the first only creates the folder before
            // writing.
            if (!System.IO.Directory.Exists(path))//如果不存在就创建file文件夹  
            {
                System.IO.Directory.CreateDirectory(path);//创建该文件夹
                using (FileStream fs = new FileStream(System.IO.Path.Combine(Environment.CurrentDirectory, path + ".\\" + fName), FileMode.Create, FileAccess.Write))
                {

                    // Encoding.Default is the system ANSI code page, so the file's encoding
                    // depends on the machine.
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                    // Writes the editor's full XAML in server save mode; FileMode.Create truncates
                    // any same-named file.
                    sw.Write(editor.m_strgetXamlWithoutAny(EditorSaveMode.Server));
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                    //只保留最新的病历记录
                    DeleteBydayfor7(path);
                }
            }
            else if (System.IO.Directory.Exists(path))
            {
                using (FileStream fs = new FileStream(System.IO.Path.Combine(Environment.CurrentDirectory, path + ".\\" + fName), FileMode.Create, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                    sw.Write(editor.m_strgetXamlWithoutAny(EditorSaveMode.Server));
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                    //只保留最新的病历记录
                    DeleteBydayfor7(path);
                }
            }
            else
            { }
           
        }
        /// <summary>
        /// 按文件的修改日期排序
        /// </summary>
        /// <param name="arrFi"></param>
        private void SortAsFileName(ref FileInfo[] arrFi)
        {
            // Sorts ascending by last write time, despite the method name, so the oldest file
            // comes first.
            Array.Sort(arrFi, delegate(FileInfo x, FileInfo y)
            {
                return x.LastWriteTime.CompareTo(y.LastWriteTime);
            });
        }
        /// <summary>
        /// 保留指定文件夹下面最新的10个文件，其他文件全部删除
        /// </summary>
        /// <param name="strNewPath"></param>
        private void SortFiles(string strNewPath)
        {
            // Keeps the ten newest files in the folder and deletes the rest.
            int i = 0;
            // Snapshot of all files that is sorted and then reversed, so index 0 is the newest.
            DirectoryInfo dir = new DirectoryInfo(strNewPath + "\\");
            // dir.GetFiles()的返回值就是指定目录下面的所有文件的文件名（包括文件扩展名）  
            FileInfo[] arrFi = dir.GetFiles("*.*");
            SortAsFileName(ref arrFi);
            // After reversing, indexes 10 and up are the oldest files. With 12 files, arrFi[10]
            // and arrFi[11] are deleted.
            Array.Reverse(arrFi);
            DirectoryInfo fileDir = new DirectoryInfo(strNewPath + "\\");
            // This loop only counts to find whether there are more than ten files. The inner
            // deletion then repeats on later passes, but FileInfo.Delete does not throw for a file
            // that is already gone.
            foreach (FileInfo fi in fileDir.GetFiles())
            {
                i++;
                if (i > 10) //保留10个文件
                {
                    for (int j = 10; j < arrFi.Length; j++)
                    {
                        string date = arrFi[j].LastWriteTime.ToString();
                        arrFi[j].Delete();
                    }
                }
            }
        }
        /// <summary>
        /// 只保留最新的10份病历记录
        /// </summary>
        /// <param name="strNewPath"></param>
        private void DeleteBydayfor7(string strNewPath)
        {
            // Trimming goes through SortFiles and is based on write time, not on any day count.
            SortFiles(strNewPath);
        }


        #endregion
        #endregion


        #region 实时存储病历 时间间隔
        /// <summary>
        /// 将病历存档到病历存档文件夹
        /// </summary>
        public void IAutoSave2(string m_strEditorMode)
        {
            // Keeps one archive copy per case in a shared folder and overwrites it on each save.
            // Unlike IAutoSave it checks no lock, so its caller timer2_Tick does that.
            clsEditorDomain domain = new clsEditorDomain();
            jalmeDor.Base.Global.Info.clsGetCurrentTime time = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
            string _time = time.m_dtmDateTimeNow().ToString("yyyyMMddHHmmss");
            string casename = m_objCaseInfo.m_strCaseName;
            string patientname = m_strPatientName;
            string fname = (patientname + m_strRegisterID);
            string path = System.Windows.Forms.Application.StartupPath + ".\\病历存档.\\";
            // Name pattern caseName_patientName_caseSeqId.xaml, so saving the same case again
            // replaces its file rather than adding one.
            string fName = casename + "_" + patientname + "_" + m_strCaseSeqID + ".xaml";
            if (!System.IO.Directory.Exists(path))//如果不存在就创建file文件夹  
            {
                System.IO.Directory.CreateDirectory(path);//创建该文件夹
                // The first save creates the folder; nothing exists yet that would need deleting.
                using (FileStream fs = new FileStream(System.IO.Path.Combine(Environment.CurrentDirectory, path + ".\\" + fName), FileMode.Create, FileAccess.Write))
                {

                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                    sw.Write(editor.m_strgetXamlWithoutAny(EditorSaveMode.Server));
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
            else if (System.IO.Directory.Exists(path))
            {
                //修改病历记录之前先删除指定的病历记录
                m_thDeleteExist();
                // The old copy was removed just before this, and FileMode.Create would also
                // truncate it.
                using (FileStream fs = new FileStream(System.IO.Path.Combine(Environment.CurrentDirectory, path + ".\\" + fName), FileMode.Create, FileAccess.Write))
                {
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                    sw.Write(editor.m_strgetXamlWithoutAny(EditorSaveMode.Server));
                    sw.Flush();
                    sw.Close();
                    fs.Close();
                }
            }
        }
        /// <summary>
        /// 为了存档病历方便，修改病历之前先删除病历的文件
        /// </summary>
        public void m_thDeleteExist()
        {
            // Finds the file by its exact name and deletes it, using the same name pattern as
            // IAutoSave2.
            string path = System.Windows.Forms.Application.StartupPath + ".\\病历存档.\\";
            string fName = m_objCaseInfo.m_strCaseName + "_" + m_strPatientName + "_" + m_strCaseSeqID + ".xaml";
            DirectoryInfo dir = new DirectoryInfo(path + "\\");
            // Scans the whole folder instead of testing one path, so the cost grows with the
            // number of archived cases.
            foreach (FileInfo fi in dir.GetFiles())
            {

                if (fi.Name == fName)
                {
                    fi.Delete();
                }
            }
        }
        /// <summary>
        /// 多文件，自动保存，有状态的变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void timer2_Tick(object sender, EventArgs e)
        {

            // Same lock and open-error checks as timer1_Tick, so a case locked by someone else is
            // never archived.
            if (m_exclusive && ((clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID) != (lockDoctor.Rows[0]["EMPID_CHR"].ToString())))
            {

                lblAutoSave.Content = lockDoctor.Rows[0]["LASTNAME_VCHR"].ToString() + "在" + ((lockDate_dat != "" && lockDate_dat != null) ? lockDate_dat : "未知时间") + "使用了病历";
            }

            else if (editor.openExceptionFlag)
            {
                lblAutoSave.Content = "打开电子病历时出现异常";
            }

            else
            {
                timeSecond--;
                lblAutoSave.Content = timeSecond.ToString() + "秒后自动保存";
                // Read-only is detected from the mode label text. Stopping timer1 also ends the
                // countdown for good, because nothing shown restarts it.
                if (lblEditorMode.Content.ToString().Contains("只读"))//1：只读 0：编辑
                {
                    lblAutoSave.Visibility = Visibility.Hidden;
                    this.timer1.Stop();
                }
                else if (lblAutoSave.Content.ToString() == "0秒后自动保存")
                {
                    if (lblEditorMode.Content.ToString().Contains("只读"))
                    {

                    }
                    else
                    {
                        try
                        {
                            IAutoSave2(m_strEditorMode);
                        }
                        catch { }

                    }
                    // Resets from the database interval stored by NewAutoSaveCase rather than
                    // rereading config, so a changed interval needs a new control.
                    timeSecond = m_strTime;
                }
            }

        }
        /// <summary>
        /// 根据设置值计算间隔时间
        /// </summary>
        public void NewAutoSaveCase()
        {
            // Reads the interval in minutes from the database and starts the per-second countdown;
            // if no table comes back, the timer is never started.
            clsEditorDomain domain = new clsEditorDomain();
            DataTable dt = null;
            domain.m_lngGetCaseAutoSaveTime(out dt);
            int time = 0;
            if (dt != null)
            {
                // Each row overwrites the value, so the last row wins. A missing or non-numeric
                // value, or one above Int16 range, throws from Convert.ToInt16.
                foreach (DataRow row in dt.Rows)
                {
                    time = System.Convert.ToInt16(row["parmvalue_vchr"]);
                }
                //时间间隔的分钟数
                m_strTime = time * 60;
                timeSecond = time * 60;
                timer1.Tick += new EventHandler(timer2_Tick);
                timer1.Interval = TimeSpan.FromSeconds(1);
                timer1.Start();
            }

        }
        #endregion

        #region IEditCase成员
        public void TShow(string strParas)
        {
            // Splits on the literal "^_^"; the caret is a regex anchor, so it is escaped.
            // "R1^_^C2^_^T^_^0^_^Name" gives five parts.
            string[] l_chrParas = System.Text.RegularExpressions.Regex.Split(strParas, "\\^_\\^");
            DataTable temp;

            // Uses parts 0 and 1 before the count is checked, so a string with fewer than two
            // parts throws here rather than reaching the parameter error.
            m_objDomain.m_lngGetLockToEditTool(l_chrParas[0], l_chrParas[1], out temp);
            // Chooses whose employee row to load: the lock holder when the case is flagged locked,
            // otherwise the current user.
            string m_empid = ((temp.Rows[0]["CASEISLOCK_BOOL"].ToString() == "1") ? temp.Rows[0]["LOCKDOCTOR_VCHR"].ToString() : clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);

            lockDoctor = m_objDomain.m_lngGetLockDoctor(((m_empid != "" && m_empid != null) ? m_empid : clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID));
            // Counts as locked only when it is flagged locked, held by another employee, and has a
            // status other than 1 or 3.
            bool lockCase = temp.Rows[0]["CASEISLOCK_BOOL"].ToString() == "1" && ((temp.Rows[0]["LOCKDOCTOR_VCHR"].ToString() != clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID) && temp.Rows[0]["STATUS_INT"].ToString() != "1" && temp.Rows[0]["STATUS_INT"].ToString() != "3");//是否上锁
            #region 是否上锁

            if (lockCase)
            {
                //锁定时间
                string locktime = temp.Rows[0]["LOCKDATE_DAT"].ToString();
                #region 更换病历
                string LOCkDOCTOR = temp.Rows[0]["LOCKDOCTOR_VCHR"].ToString();
                lockDate_dat = temp.Rows[0]["LOCKDATE_DAT"].ToString();
                string lastname = lockDoctor.Rows[0]["LASTNAME_VCHR"].ToString();
                string _psw = lockDoctor.Rows[0]["PSW_CHR"].ToString();
                string lockdoctorid = temp.Rows[0]["LOCKDOCTOR_VCHR"].ToString();
                string lockdate = (lockDate_dat == null || lockDate_dat.Count() <= 0) ? "未知" : lockDate_dat.ToString();
                frmModifyLockCase frm = new frmModifyLockCase(lockdoctorid, _psw, lastname, lockdate);
                // Confirming the dialog moves the lock to the current user.
                if (frm.ShowDialog() == true)
                {
                    //确认按钮
                    long l_lng = m_objDomain.m_updateLockCase(l_chrParas[0], l_chrParas[1], 1, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);

                }
                else
                {
                    // Declining leaves the case open but inert: the buttons and text box are
                    // disabled, and the ticks show the holder instead of saving.
                    m_exclusive = true;
                    SetBtnUnEnable();
                    this.editor.TextBox.IsEnabled = false;

                }
                #endregion
            }
            else
            {
                //解锁、锁定病历
                long l_lng = m_objDomain.m_updateLockCase(l_chrParas[0], l_chrParas[1], 1, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
            }
            #endregion

            // Five parts set the identity fields; a sixth part equal to exactly "true" marks a
            // cross-patient load. Any other count is rejected.
            if (l_chrParas.Count() == 5)
            {
                m_strRegisterID = l_chrParas[0];
                m_strCaseSeqID = l_chrParas[1];
                m_strCaseType = l_chrParas[2];
                m_strEditorMode = l_chrParas[3];
                m_strPatientName = l_chrParas[4];
            }
            else if (l_chrParas.Count() == 6)
            {
                m_strRegisterID = l_chrParas[0];
                m_strCaseSeqID = l_chrParas[1];
                m_strCaseType = l_chrParas[2];
                m_strEditorMode = l_chrParas[3];
                m_strPatientName = l_chrParas[4];
                m_bnlIsCrossPatient = l_chrParas[5] == "true" ? true : false;
            }
            else
            {
                clsMessageBox.Show("传参错误！");
                return;
            }
            // An empty case sequence id shows a message and loads nothing, so m_objCaseInfo is not
            // read in that case.
            if (string.IsNullOrEmpty(m_strCaseSeqID))
            {
                clsMessageBox.Show("加载失败：病历序列号ID为空！");
            }
            else
            {

                // RefreshCaseStuats reads m_objCaseInfo.m_intStatus immediately after the load, so
                // the load must leave m_objCaseInfo set.
                m_mthLoadCase(m_strCaseSeqID, m_strRegisterID, m_strCaseType);
                lblCaseStutas.Content = RefreshCaseStuats(m_objCaseInfo.m_intStatus);

                // Mode "1" or status 3 disables the editing buttons.
                if (m_strEditorMode == "1" || m_objCaseInfo.m_intStatus == 3)
                {
                    SetBtnUnEnable();
                }
                // Saves the document's current page padding as the editor's starting thickness
                // once the case is loaded.
                editor.m_blnIsHasPadding = true;
                editor.thicknessStar = editor.Document.PagePadding;
            }
        }
        /// <summary>
        /// Virtual so a derived editor can narrow the department type; the constructor calls it
        /// through this virtual slot.
        /// </summary>
        public virtual EmrControl.enmDeptAttributeType m_enmGetDeptType()
        {
            return EmrControl.enmDeptAttributeType.All;
        }
        private void m_mthInitCaseList(string strDeptId)
        {

        }
        public void m_mthShow()
        {

        }
        /// <summary>
        /// Sets privacy and write permission for the current employee, or for an empty id when none
        /// is logged in. An archived patient only triggers a message; permissions are already
        /// applied and the method still returns normally.
        /// </summary>
        public void m_mthOpenForm(string p_strCaseID, string p_strRegisterId, bool bLoadDeptBed = true)
        {
            if (bln_frmCaseRetrieve)
            {
            }

            string m_strDeptId = "";

            m_mthInitCaseList(m_strDeptId);

            string changemp = clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            if (m_objDomain == null) m_objDomain = new clsEditorDomain();
            m_blnPrivate = m_objDomain.m_blnCheckPrivacyPermission(p_strCaseID, changemp, String.Empty);
            editor.m_blnWritePermission = m_objDomain.m_blnCheckWritePermission(p_strCaseID, 2, changemp, String.Empty);
            // The read-only change is marshalled through the dispatcher so it runs on the UI
            // thread even when the caller is not on it.
            this.Dispatcher.Invoke(new Action(() =>
            {
                editor.TextBox.IsReadOnly = !editor.m_blnWritePermission;
            }));
            bool isLoadHisOnly = false;
            if (m_objDomain.m_lngGetSepcifyDeptArchivingOutPatient(p_strRegisterId) > 0)
            {
                isLoadHisOnly = true;
            }
            if (isLoadHisOnly)
            {
                clsMessageBox.Show("此病人病历信息已归档,不能再编辑！");
            }
        }
        /// <summary>
        /// Same checks as m_mthOpenForm, except the privacy check receives the case id as its third
        /// argument. It always returns true, even for an archived patient.
        /// </summary>
        public bool m_mthOpenFormDiaglog(string p_strCaseID, string p_strRegisterId, bool bLoadDeptBed = true)
        {
            string changemp = clsGlobalValueTool.m_ObjGlobalEmployee == null ? "" : clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR;

            if (m_objDomain == null) m_objDomain = new clsEditorDomain();
            m_blnPrivate = m_objDomain.m_blnCheckPrivacyPermission(p_strCaseID, changemp, p_strCaseID);
            editor.m_blnWritePermission = m_objDomain.m_blnCheckWritePermission(p_strCaseID, 2, changemp, String.Empty);
            this.Dispatcher.Invoke(new Action(() =>
            {
                editor.TextBox.IsReadOnly = !editor.m_blnWritePermission;
            }));
            bool isLoadHisOnly = false;
            if (m_objDomain.m_lngGetSepcifyDeptArchivingOutPatient(p_strRegisterId) > 0)
            {
                isLoadHisOnly = true;
            }
            if (isLoadHisOnly)
            {
                clsMessageBox.Show("此病人病历信息已归档,不能再编辑！");
            }
            return true;
        }
        public void m_mthShowCase(string p_strCaseID)
        {

        }
        public void m_mthShowDialog(string p_strCaseID, string p_strRegisterId, string p_strCaseType)
        {

        }
        #endregion
        /// <summary>
        /// 是否显示提示消息
        /// </summary>
        public bool ShowMessageBoxAtSave = true;

        #region 方法声明
        private jalmeDor.EmrEditor.Controls.clsOutCase objCaseRecored = null;
        private jalmeDor.EmrEditor.Elements.SectionExt objCurrentSection = null;
        private bool blnIsCaseRecord = false;
        #endregion
        /// <summary>
        /// Created by reflection from a type name; being dynamic, its members are resolved only
        /// when called. Field initializers run before the constructor body.
        /// </summary>
        private dynamic objCompression = objAsm.CreateInstance("Emr.EditorTool.ClobToVarCharServ.Compression", true);  //反射获取第三方压缩接口
        public frmEditCase()
        {

            // Must exist before NewAutoSaveCase, which creates its own domain, and before any
            // TShow call.
            m_objDomain = new clsEditorDomain();
            // Starts the countdown before InitializeComponent. The first tick comes at least a
            // second later on the same dispatcher, after the constructor has finished and the
            // labels exist.
            NewAutoSaveCase();
            InitializeComponent();
            oldBrush = this.editor.TextBox.Background;


            EmrControl.enmDeptAttributeType m_enmGetDeptType = this.m_enmGetDeptType();

            // Loads the GUI assembly from the application base directory and reads the static
            // m_objGlobalDept property; GetValue with null targets a static member, and "as"
            // yields null on a type mismatch.
            var ObjAssem = System.Reflection.Assembly.LoadFrom(AppDomain.CurrentDomain.BaseDirectory + "\\Emr.Base.Gui.dll");
            var ObjHelperType = ObjAssem.GetType("jalmeDor.Emr.Base.Gui.clsEmrPublicMethod");
            jalmeDor.Emr.ValueObject.clsEmrDept_VO m_objGlobalDept = ObjHelperType.GetProperty("m_objGlobalDept").GetValue(null, null) as jalmeDor.Emr.ValueObject.clsEmrDept_VO;

            // Connects the editor's diagnosis callbacks to handlers in this control; assignment
            // replaces any earlier delegate.
            editor.m_evtTextblock_m_evtDiagnosisClick = new jalmeDor.EmrEditor.Core.m_delDiagnosisCommand(editor_m_evtTextblock_m_evtDiagnosisClick);
            editor.m_evtTextblock_m_evtTcmDiagnosisClick = new jalmeDor.EmrEditor.Core.m_delDiagnosisCommand(editor_m_evtTextblock_m_evtTcmDiagnosisClick);
            editor.m_evtTextblock_m_evtTcmSyndromeClick = new jalmeDor.EmrEditor.Core.m_delDiagnosisCommand(editor_m_evtTextblock_m_evtTcmSyndromeClick);
            editor.m_mthGetDept = new jalmeDor.EmrEditor.Core.clsdelegate.d_mthGetDept(m_mthGetDept);
            editor.m_mthGetEmrSign = new jalmeDor.EmrEditor.Core.clsdelegate.d_mthGetEmrSign(m_mthGetEmrSign);

            editor.m_evtGetCaseElements = new jalmeDor.EmrEditor.Core.clsdelegate.d_mthGetCaseElements(m_mthGetCaseElements);

            //根据病历类别显示隐藏产程状态栏
            editor.m_mthSerMarkEnable = new jalmeDor.EmrEditor.Controls.Editor.d_setMarkEnable(m_mthSetMarkEnable);

            //插入术语
            editor.m_evtTextblock_m_evtOperationsClick = new jalmeDor.EmrEditor.Core.m_delOperationsCommand(editor_m_evtTextblock_m_evtOperationsClick);
            //重写病历
            cmdRewriteCaseCommand = new RewriteCaseCommand(m_mthRewriteCase);
            // Registers the rewrite command with the editor so it can appear among the editor's
            // custom commands.
            editor.m_mthAddCustomerCommand(cmdRewriteCaseCommand);

            editor.m_evtInsertTextBlock = new System.ComponentModel.CancelEventHandler(editor_m_evtInsertTextBlock);
            editor.m_evtInsertOperation = new System.ComponentModel.CancelEventHandler(editor_m_evtInsertOperation);


            // Sub-procedure delete, move and insert actions in the editor call back into this
            // control, which owns the case data.
            editor.m_dDeleteSubProduce = new jalmeDor.EmrEditor.Controls.Editor.d_DeleteSubProduce(m_mthDeleteSubProduce);
            editor.m_dMoveUpSubProduce = new jalmeDor.EmrEditor.Controls.Editor.d_MoveUpSubProduce(m_mthMoveUpSubProduce);
            editor.m_dMoveDownSubProduce = new jalmeDor.EmrEditor.Controls.Editor.d_MoveDownSubProduce(m_mthMoveDownSubProduce);
            editor.m_dInsertSubProduceWithCurrentId = new jalmeDor.EmrEditor.Controls.Editor.d_InsertSubProduceWithCurrentId(m_mthInsertSubProduceWithCurrentId);
            editor.m_dRefresh = new jalmeDor.EmrEditor.Controls.Editor.d_Refresh(m_mthRefresh);
            editor.evtPatientInfo = new jalmeDor.EmrEditor.Controls.Editor.d_PatientInfo(m_mthevtPatientInfo);
            // These use += so several listeners can subscribe, unlike the single-delegate slots
            // assigned above.
            editor.evtLoadBlockList += new jalmeDor.EmrEditor.Controls.Editor.LoadBlockList(editor_evtLoadBlockList);
            editor.evtLoadSimbleBlockList += new jalmeDor.EmrEditor.Controls.Editor.LoadSimbleBlockList(editor_evtLoadSimbleBlockList);
            editor.evtLoadParagraphList += new jalmeDor.EmrEditor.Controls.Editor.LoadParagraphList(editor_evtLoadParagraphList);
            editor.evtLoadProCaseInfoList += new jalmeDor.EmrEditor.Controls.Editor.LoadProCaseInfoList(editor_evtLoadProCaseInfoList);
            editor.evtLoadOperationList += new jalmeDor.EmrEditor.Controls.Editor.LoadOperationList(editor_evtLoadOperationList);

            // Called after all callbacks are wired, so anything Initialize triggers already finds
            // its handlers.
            this.editor.Initialize();

            // Stores the editor's type-setting visibility flag on the button for later reads.
            btnTypeSetting.Tag = editor.m_blnShowTypeSetting;
        }
    }
}
