/*
 * Controller for the hand-entry report form that builds the editable result table, loads
 * dictionary data into the form's lookup controls, resolves the submitting employee, sends print
 * and preview requests, and derives reference ranges and range flags for results.
 * Set_GUI_Apperance must store the form before m_mthInit runs, because m_mthInit and the worker
 * thread it starts both call into the form. The worker waits one second and then marshals
 * dictionary loading onto the UI thread with Invoke. After that it loads the employee–department
 * map off the UI thread. Reference ranges flow from m_mthCalculateReference through
 * m_mthDataProcess to m_drGetRefValueRow, which filters the shared m_dtItemRefValue table filled
 * during dictionary loading; the two interval helpers turn bounds into text flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Threading;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;

using jalmeDor.Lis.ValueObject;
using jalmeDor.Lis.Control.Gui;
using jalmeDor.Lis.Base.Gui;
using jalmeDor.Lis.Print.Tool.Gui;
using System.Collections;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Login;
using System.Reflection;

namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    internal partial class clsCtl_HandInputReport : clsController_Base
    {
        #region 私有变量

        /// <summary>
        /// Cached default reports and apply units. The m_BlnUseDefault setter clears both, so
        /// neither survives a change of that flag.
        /// </summary>
        private clsLIS_AppCheckReport[] m_objDefaultReports;
        private clsLIS_AppApplyUnit[] m_objDefaultApplyUnits;
        private clsSampleGroup_VO[] m_arrSampleGroup = null;
        /// <summary>
        /// 获取所有的样本组
        /// </summary>
        public clsSampleGroup_VO[] SampleGroups
        {
            get
            {
                // Callers get an empty array instead of null while no groups are held, so they can
                // loop without a null check.
                if (m_arrSampleGroup == null)
                {
                    return new clsSampleGroup_VO[0];
                }
                return m_arrSampleGroup;
            }
        }
        /// <summary>
        /// 是否使用默认值
        /// </summary>
        public bool m_BlnUseDefault
        {
            get 
            { 
                return m_blnUseDefault; 
            }
            set
            {
                // Any assignment, even of the same value, drops both cached default arrays.
                m_objDefaultReports = null;
                m_objDefaultApplyUnits = null;
                m_blnUseDefault = value;
            }
        }
        private bool m_blnUseDefault = false;
        private Hashtable m_hasSampleGroup = new Hashtable();

        // 打印类
        private clsPrintLisReport m_objPrinter;

        /// <summary>
        /// Set by Set_GUI_Apperance. Every UI call below goes through it, so it must be set before
        /// m_mthInit.
        /// </summary>
        private frmHandInputReport m_objViewer;

        private clsPrintInventory m_printInvent;  //条码打印

        internal DataTable m_dtSampSampleStatus;

        internal DataTable m_dtAppUnit;
        
        private clsDcl_HandInputReport m_objDomain;

        internal DataTable m_dtCheckCategory;

        private List<ctlDataGridTextBoxColumn> m_lstHistoryResultCol = new List<ctlDataGridTextBoxColumn>();
        private List<ctlDataGridTextBoxColumn> m_lstResult2Col = new List<ctlDataGridTextBoxColumn>();

        private int m_intShowHisToryCount = 2;

        internal DataTable m_dtItemRefValue;

        internal DataTable m_dtAppEmpDeptMap;

        internal DataTable m_dtDefaultValueTemplate;

        /// <summary>
        /// 需重新查询默认值模板
        /// </summary>
        internal bool m_blnReQueryDefaultValue = false;

        /// <summary>
        /// 自动匹配报告数据
        /// </summary>
        internal clsAutoMatchAlgorithm m_objAutoMatchAlgorithm;

        /// <summary>
        /// 当前查找的页数
        /// </summary>
        internal int m_intPage;

        public DataTable m_dtbResult;

        public clsLISOprInof_VO m_objLISInfoVO;
        internal clsLogText m_objLogger;

        internal string m_strHjalririaID = null;

        /// <summary>
        /// 提交时是否需要登录
        /// </summary>
        internal bool m_isNeedLoginIn = false;

        /// <summary>
        /// 提交人ID
        /// </summary>
        private string m_strSubmitDoctorId = string.Empty;

        /// <summary>
        /// Caption used by every message box this controller shows.
        /// </summary>
        internal string m_strMessageBoxTitle = "jalmeDor-整合报告处理";
        internal string m_strMessageDataErr = "操作失败!";

        private dynamic objInterface = null;
        /// <summary>
        /// Field initializers run before the constructor body, so this assembly is loaded from the
        /// application folder when the controller is created. Assembly.LoadFrom throws if the file
        /// is absent, and construction then fails.
        /// </summary>
        private Assembly ass = Assembly.LoadFrom(Application.StartupPath + "\\Lis.Opr.SampleRec.Gui.dll");

        private string DeviceID = null;
        private string DeviceNo = null;
        #endregion
        /// <summary>
        /// 门诊项目打印使用的申请单元ID
        /// </summary>
        internal int m_intPrintByAppUnitID = 0;//根据申请单元打印报告，用于门诊逐一打印
        /// <summary>
        /// 根据申请单元打印追读章
        /// </summary>
        internal int m_intRePrintPointOut = 0;

        internal DataSet m_dsDeviceApplyUnit = null;
        internal Dictionary<int, DataTable> m_dictResult = new Dictionary<int, DataTable>();
        internal Dictionary<int, DataTable> m_dictCheckItem = new Dictionary<int, DataTable>();
        internal Dictionary<int, DataTable> m_dictCheckResult = new Dictionary<int, DataTable>();

        internal DataTable m_dtBackTable = null;

        private DataTable m_dtAdditionalResult = null;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsCtl_HandInputReport()
        {
            // Creates the domain, report printer, barcode printer and logger that the methods
            // below use without null checks.
            m_objDomain = new clsDcl_HandInputReport();
            m_objPrinter = new clsPrintLisReport();
            m_printInvent = new jalmeDor.Lis.Print.Tool.Gui.clsPrintInventory();
            m_objLogger = new clsLogText();
            // Creates the instance by type name from the assembly loaded in the field initializer.
            // Assembly.CreateInstance returns null when the type name is not found, leaving this
            // dynamic field null.
            objInterface = ass.CreateInstance("jalmeDor.Lis.Opr.SampleRec.Gui.clsDcl_SampleReceive");
        }
        #endregion
       

        #region 功能方法
        /// <summary>
        /// 设置界面外观
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">无</param>
        /// <returns>无</returns>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            // The cast throws InvalidCastException if a form of any other type is passed.
            m_objViewer = (frmHandInputReport)frmMDI_Child_Base_in;
            
        }

        /// <summary>
        ///页面初始化
        /// </summary>
        /// <returns></returns>
        public void m_mthInit()
        {
            // Read first so that m_strGetCommitLogin knows whether to prompt for a login at submit
            // time.
            m_isNeedLoginIn = clsLisSetting.IsComfirmNeedLoginIn();//界面加载时默认影藏提交人，等页面加载完成后在做处理.

            // The worker starts before the result table is built. It waits a second before
            // touching the form, while m_mthGenerateResultDataTable runs here on the calling
            // thread.
            Thread myThread = new Thread(new ThreadStart(m_thThread));
            myThread.Start();
           
            m_mthGenerateResultDataTable();
            if (m_objViewer.m_strDeviceCheckItemIDArr != null && m_objViewer.m_strDeviceCheckItemIDArr.Length > 0)
            {
                Int64 lngRes = 0;
                // Additional results are queried only when the form supplies device check item
                // IDs; otherwise m_dtAdditionalResult stays null. The return code is only stored
                // in lngRes.
                lngRes = m_objDomain.m_lngQueryAdditionalResult("0000010", m_objViewer.m_strDeviceCheckItemIDArr, out m_dtAdditionalResult);
            }
        }

        private void m_thThread()
        {
            System.Threading.Thread.Sleep(1000);
            // Invoke runs m_mthGetDictInit on the UI thread and blocks this worker until it
            // returns, so all control bindings happen on the thread that owns the controls.
            m_objViewer.Invoke(new MethodInvoker(m_mthGetDictInit));
            // Runs on the worker after the dictionaries are loaded. m_dtAppEmpDeptMap stays null
            // until this query returns.
            m_mthFindEmpMsgByEmpNO();
        }

        internal void SubmitLogin()
        {
            // Clearing the ID and label first means a cancelled dialog leaves no submitter
            // selected.
            m_strSubmitDoctorId = string.Empty;
            m_objViewer.m_lblSubmitDoctor.Text = "(空)";
            string strUserName = "";
            string strPassWord = "";
            frmVerifyEmpByPwd frmLogin = new frmVerifyEmpByPwd();
            DialogResult okOrNo = frmLogin.ShowDialog(); //显示登录界面
            if (okOrNo == DialogResult.OK) //选择Ok
            {
                // On OK the chosen employee ID is stored both here and on the form, and the
                // employee's name is shown in the label.
                m_strSubmitDoctorId = frmLogin.m_StrEmpID;
                m_objViewer.m_strEmpId = frmLogin.m_StrEmpID;
                m_objViewer.m_lblSubmitDoctor.Text = frmLogin.m_StrEmpName;
            }
        }
        internal string m_strGetCommitLogin()
        {
            // Returns the cached submitter when one is set. With none set and login required, it
            // prompts once and returns what the dialog left, which is empty after a cancel;
            // otherwise it falls back to the logged-in user's employee ID.
            string strEmpid = m_strSubmitDoctorId;
            if (string.IsNullOrEmpty(strEmpid))
            {
                if (m_isNeedLoginIn)
                {
                    SubmitLogin();
                    strEmpid = m_strSubmitDoctorId;
                }
                else
                {
                    strEmpid = m_strSubmitDoctorId;
                    if (string.IsNullOrEmpty(strEmpid))
                    {
                        strEmpid = m_objViewer.LoginInfo.m_strEmpID;
                    }
                }
            }
            return strEmpid;
        }
        /// <summary>
        /// 获取数据表格
        /// </summary>
        private void m_mthGenerateResultDataTable()
        {
            // Empty arguments and false fetch the result table's structure. The columns added
            // below hold two earlier results, each with its own abnormal and alert flag.
            Int64 lngRes = m_objDomain.m_lngGetCheckResultTable("", "", false, out m_dtbResult);
            DataColumn[] arrCol = new DataColumn[] {
                new DataColumn("HISTORY_RESULT_0",typeof(string)),
                new DataColumn("HISTORY_RESULT_1",typeof(string)),
                new DataColumn("history_abnormal_flag_0",typeof(string)),
                new DataColumn("history_alert_flag_0",typeof(string)),
                new DataColumn("history_abnormal_flag_1",typeof(string)),
                new DataColumn("history_alert_flag_1",typeof(string))
            };
            m_dtbResult.Columns.AddRange(arrCol);

            // DataColumnCollection.Add throws DuplicateNameException on a repeated name, so this
            // column is added only when the query did not already return it.
            if (!m_dtbResult.Columns.Contains("device_check_item_id_chr"))
            {
                m_dtbResult.Columns.Add("device_check_item_id_chr",typeof(string));
            }

            m_dtbResult.Columns.Add("PROMPT");
            m_dtbResult.TableName = "dtbCheckResult";
            // The default view orders rows by apply unit print order, then apply unit ID, then
            // item print order, so items stay grouped under their unit.
            m_dtbResult.DefaultView.Sort = "unit_print_seq_int asc, apply_unit_id_chr asc, item_print_seq_int asc";

            // Every later cell change in m_dtbResult, including changes made by code, raises
            // m_mthResultListColumnChanged.
            m_dtbResult.ColumnChanged += new DataColumnChangeEventHandler(m_mthResultListColumnChanged);
        }

        /// <summary>
        /// 字典初始化
        /// </summary>
        private void m_mthGetDictInit()
        {
            // Runs on the UI thread through m_thThread. Each failed required query shows a message
            // and returns, skipping every later step, including creation of
            // m_objAutoMatchAlgorithm, which then stays null.
            Int64 lngRes = m_objDomain.m_lngGetInputReportInitInfo(out m_dtSampSampleStatus,out m_dtCheckCategory,out m_dtAppUnit);

            if (lngRes <= 0)
            {
                MessageBox.Show("获取字典信息失败！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Called only after the dictionary tables are loaded, with null sender and event
            // arguments.
            m_objViewer.m_cboSampleType_SelectedIndexChanged(null, null);

            if (m_dtSampSampleStatus != null)
            {
                // Status rows are sorted by characterord_int, and the description serves as both
                // display text and value.
                m_dtSampSampleStatus.DefaultView.Sort = "characterord_int";
                m_objViewer.m_cboSampleStatus.DisplayMember = "character_desc_vchr";
                m_objViewer.m_cboSampleStatus.ValueMember = "character_desc_vchr";
                m_objViewer.m_cboSampleStatus.DataSource = m_dtSampSampleStatus;
            }

            if (m_dtAppUnit != null)
            {
                try
                {
                    // BeginUpdate suppresses repainting while the list is refilled. EndUpdate sits
                    // in finally, so painting resumes even if a row throws.
                    m_objViewer.m_lsvAppUnitQuery.BeginUpdate();
                    m_objViewer.m_lsvAppUnitQuery.Items.Clear();
                    DataRow drwUnit = null;
                    ListViewItem lviItem = null;
                    for (int i = 0; i < m_dtAppUnit.Rows.Count; i++)
                    {
                        drwUnit = m_dtAppUnit.Rows[i];
                        lviItem = new ListViewItem(drwUnit["apply_unit_name_vchr"].ToString().Trim());
                        // Each list item shows the trimmed apply unit name and carries the trimmed
                        // apply unit ID in Tag.
                        lviItem.Tag = drwUnit["apply_unit_id_chr"].ToString().Trim();
                        m_objViewer.m_lsvAppUnitQuery.Items.Add(lviItem);
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    m_objViewer.m_lsvAppUnitQuery.EndUpdate();
                }
                // The find box filters by ID, name and pinyin code, displays the name and yields
                // the ID as its value.
                m_objViewer.m_txtAppUnitFind.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("apply_unit_id_chr","申请单元ID",0),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("apply_unit_name_vchr","申请单元名称",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("py_code_chr","拼音码",120)
                    });
                m_objViewer.m_txtAppUnitFind.DisplayMember = "apply_unit_name_vchr";
                m_objViewer.m_txtAppUnitFind.ValueMember = "apply_unit_id_chr";
            }

            if (m_dtCheckCategory != null)
            {
                // A copy is taken before the "全部" row is added, so each of the two combos gets its
                // own table with one "全部" row at index 0 whose ID is empty.
                DataTable dtbCatory = m_dtCheckCategory.DefaultView.ToTable();
                DataRow drwNew = m_dtCheckCategory.NewRow();
                drwNew["check_category_id_chr"] = "";
                drwNew["check_category_desc_vchr"] = "全部";
                m_dtCheckCategory.Rows.InsertAt(drwNew,0);
                m_objViewer.m_cboCatorySelector.DisplayMember = "check_category_desc_vchr";
                m_objViewer.m_cboCatorySelector.ValueMember = "check_category_id_chr";
                m_objViewer.m_cboCatorySelector.DataSource = m_dtCheckCategory;

                drwNew = dtbCatory.NewRow();
                drwNew["check_category_id_chr"] = "";
                drwNew["check_category_desc_vchr"] = "全部";
                dtbCatory.Rows.InsertAt(drwNew,0);
                m_objViewer.m_cboCheckCategory.DisplayMember = "check_category_desc_vchr";
                m_objViewer.m_cboCheckCategory.ValueMember = "check_category_id_chr";
                m_objViewer.m_cboCheckCategory.DataSource = dtbCatory;
            }

            lngRes = m_objDomain.m_lngQueryLisItemRefValue(out m_dtItemRefValue);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取参考值字典失败！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The device-to-apply-unit data set loaded here is the input for
            // m_objAutoMatchAlgorithm at the end of this method.
            lngRes = m_objDomain.m_lngQueryDeviceApplyUnitInfo(out m_dsDeviceApplyUnit);
            if (lngRes <= 0)
            {
                MessageBox.Show("获取仪器对应该申请单元信息失败！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //医生
            DataTable dtbValue = null;
            // The return code is not checked. The doctor lookups are set up only when a table came
            // back.
            lngRes = m_objDomain.m_lngGetAllEmployee(out dtbValue);

            if (dtbValue != null)
            {
                m_objViewer.m_txtAppDoct.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr","员工ID",0),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr","员工工号",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr","员工名称",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_vchr","五笔码",120)                            
                    });
                m_objViewer.m_txtAppDoct.DisplayMember = "lastname_vchr";
                m_objViewer.m_txtAppDoct.ValueMember = "empid_chr";
                m_objViewer.m_txtAppDoct.DataSource = dtbValue;

                // The audit and report doctor boxes each get their own copy, so the three doctor
                // controls do not share one DataTable. The two department boxes below do share one
                // table.
                DataTable dtbCopy = dtbValue.Copy();
                m_objViewer.m_txtAuditDoctor.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr","员工ID",0),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr","员工工号",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr","员工名称",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_vchr","五笔码",120)                            
                    });
                m_objViewer.m_txtAuditDoctor.DisplayMember = "lastname_vchr";
                m_objViewer.m_txtAuditDoctor.ValueMember = "empid_chr";
                m_objViewer.m_txtAuditDoctor.DataSource = dtbCopy;

                dtbCopy = dtbValue.Copy();
                m_objViewer.m_txtReportDoct.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("empid_chr","员工ID",0),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("lastname_vchr","员工名称",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("empno_chr","员工工号",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("wbcode_vchr","五笔码",120)
                });
                m_objViewer.m_txtReportDoct.DisplayMember = "lastname_vchr";
                m_objViewer.m_txtReportDoct.ValueMember = "empid_chr";
                m_objViewer.m_txtReportDoct.DataSource = dtbCopy;
            }
          
            //科室
            DataTable dtbUseTime = null;
            lngRes = m_objDomain.m_lngGetDeptMentInfo( out dtbUseTime);
            if (dtbUseTime != null)
            {
                m_objViewer.m_txtAppDept.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr","科室ID",0),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","科室名称",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编码",120)                       
                    });
                m_objViewer.m_txtAppDept.DisplayMember = "deptname_vchr";
                m_objViewer.m_txtAppDept.ValueMember = "deptid_chr";
                m_objViewer.m_txtAppDept.DataSource = dtbUseTime;
                m_objViewer.m_txtAppDeptQuery.Columns.AddRange(new ctlTextBoxItemSelected.TextBoxFilterColumn[]{
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptid_chr","科室ID",0),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("deptname_vchr","科室名称",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("pycode_chr","拼音码",120),
                        new ctlTextBoxItemSelected.TextBoxFilterColumn("code_vchr","编码",120)                       
                    });
                m_objViewer.m_txtAppDeptQuery.DisplayMember = "deptname_vchr";
                m_objViewer.m_txtAppDeptQuery.ValueMember = "deptid_chr";
                m_objViewer.m_txtAppDeptQuery.DataSource = dtbUseTime;
            }

            // A failure here shows a message, but unlike the earlier queries it does not stop
            // creation of the algorithm below.
            m_mthQueryDefaultValueTemplate();

            //生成算法模板
            m_objAutoMatchAlgorithm = new clsAutoMatchAlgorithm(m_dsDeviceApplyUnit);
        }

        /// <summary>
        /// 获取默认值模板
        /// </summary>
        internal void m_mthQueryDefaultValueTemplate()
        {
            // On success this clears m_blnReQueryDefaultValue. On failure the flag keeps its
            // value, so a caller that checks it will query again.
            Int64 lngRes = m_objDomain.m_lngQueryDefaultValueTemplate(out m_dtDefaultValueTemplate); 
            if (lngRes <= 0)
            {
                MessageBox.Show("获取系统所有默认值模板！", m_strMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_blnReQueryDefaultValue = false;
        }

        /// <summary>
        /// 得到申请科室和医生信息
        /// </summary>
        public void m_mthFindEmpMsgByEmpNO()
        {
            Int64 lngRes = 0;
            // Fills m_dtAppEmpDeptMap. Called from the worker thread in m_thThread, and it can
            // also be called directly.
            lngRes = m_objDomain.m_lngQueryAppEmpDeptMap(out this.m_dtAppEmpDeptMap);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        public void m_mthPreview()
        {
            // Preview and print use the application ID of the current m_objLISInfoVO, so that
            // object must be set first.
            m_objPrinter.m_mthPrintPreview(m_objLISInfoVO.m_strAPPLICATION_ID);
        }

        /// <summary>
        /// 打印
        /// </summary>
        public void m_mthPrint()
        {
            m_objPrinter.m_mthPrint(m_objLISInfoVO.m_strAPPLICATION_ID);
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        internal void m_mthPreviewByAppUnitID(string p_strAppUnitID)
        {
            // Limits the preview to one apply unit of the current application.
            m_objPrinter.m_mthPrintPreview(m_objLISInfoVO.m_strAPPLICATION_ID, p_strAppUnitID);
        }

        /// <summary>
        /// 根据申请单元打印报告,门诊项目保留打印模板设置
        /// 用于门诊项目逐一打印，申请单元中的报告均打印
        /// </summary>
        /// <param name="p_strAppUnitID"></param>
        internal void m_mthPrintByAppUnitID(string p_strAppUnitID)
        {
            m_objPrinter.m_mthPrint(m_objLISInfoVO.m_strAPPLICATION_ID, p_strAppUnitID);
        }

        internal void m_mthPreviewByAppUnitID()
        {
            // Does nothing when there is no current application or it has no apply units.
            // Otherwise only the first apply unit is previewed.
            if (m_objLISInfoVO == null)
                return;
            if (m_objLISInfoVO.m_lstAppUnitInfo == null || m_objLISInfoVO.m_lstAppUnitInfo.Count <= 0)
                return;
            m_objPrinter.m_mthPrintPreview(m_objLISInfoVO.m_strAPPLICATION_ID, m_objLISInfoVO.m_lstAppUnitInfo[0].m_strAPPLY_UNIT_ID_CHR);
        }
        internal void m_mthPrintByAppUnitID()
        {
            if (m_objLISInfoVO == null)
                return;
            if (m_objLISInfoVO.m_lstAppUnitInfo == null || m_objLISInfoVO.m_lstAppUnitInfo.Count <= 0)
                return;
            // Unlike the preview, every apply unit of the application is printed, with one print
            // call per unit in list order.
            foreach (clsLISAppUnitInfo_VO clsVO in m_objLISInfoVO.m_lstAppUnitInfo)
            {
                m_objPrinter.m_mthPrint(m_objLISInfoVO.m_strAPPLICATION_ID, clsVO.m_strAPPLY_UNIT_ID_CHR);
            }
        }

        #endregion

        #region 计算参考值
        /// <summary>
        /// 根据参考值字典计算参考值
        /// </summary>
        /// <param name="p_strAge">年龄</param>
        /// <param name="p_strSex">性别</param>
        /// <param name="p_dtbResultList">结果</param>
        internal void m_mthCalculateReference(string p_strAge, string p_strBirthDay, string p_strAgeReferenceDate, string p_strSampleTypeID,string p_strSex,ref DataTable p_dtbResultList)
        {         
            //用于计算年龄
            int intDay = 0;
            // Age, birthday and reference date are reduced by m_intGetAgeDay to one integer, which
            // is then matched against the dictionary's from_age_int and to_age_int.
            m_intGetAgeDay( p_strAge, p_strBirthDay,  p_strAgeReferenceDate, out intDay);

            m_mthDataProcess(p_strSampleTypeID, intDay, p_strSex, ref p_dtbResultList);
        }

        /// <summary>
        /// 根据检验结果数据表通过获取的年龄从参考值字典表中取出相应的数据进行处理
        /// </summary>
        /// <param name="p_intAge">年龄</param>
        /// <param name="p_strSex">性别</param>
        /// <param name="p_dtbResultList">结果</param>
        internal void m_mthDataProcess(string p_strSampleTypeID,int p_intAge, string p_strSex, ref DataTable p_dtbResultList)
        {
            // A null or empty table returns at once, unchanged.
            if (p_dtbResultList == null || p_dtbResultList.Rows.Count <= 0)
                return;

            try
            {
                DataRow drwResult = null;
                DataRow drwRefValue;

                string strItemID;
                //主要用于状态是否有关系
                string strIs_Age_Related;
                string strIs_Sex_Related;
                string strIs_SampleType_Related;
                string strIs_Time_Related;

                for (int i = 0; i < p_dtbResultList.Rows.Count; i++)
                {
                    drwResult = p_dtbResultList.Rows[i];
                    strItemID = drwResult["check_item_id_chr"].ToString().Trim();
                    // Each of the four related flags decides whether the lookup adds its
                    // condition; only "1" counts as related.
                    strIs_Age_Related = drwResult["is_age_related_chr"].ToString().Trim();
                    strIs_Sex_Related = drwResult["is_sex_related_chr"].ToString().Trim();
                    strIs_SampleType_Related = drwResult["is_sample_related_chr"].ToString().Trim();
                    strIs_Time_Related = drwResult["is_time_related_chr"].ToString().Trim();

                    drwRefValue = m_drGetRefValueRow(p_strSampleTypeID, p_intAge, p_strSex, strItemID, strIs_Age_Related, strIs_Sex_Related, strIs_SampleType_Related, strIs_Time_Related, m_dtItemRefValue);
                    // A matched dictionary row supplies min, max and range text. Otherwise the
                    // item's own def_ values are copied back, so rerunning with different patient
                    // data resets rows that no longer match.
                    if (drwRefValue != null)
                    {
                        drwResult["min_val_dec"] = drwRefValue["min_val_vchr"];
                        drwResult["max_val_dec"] = drwRefValue["max_val_vchr"];
                        drwResult["refrange_vchr"] = drwRefValue["ref_value_range_vchr"]; 
                    }
                    else
                    {
                        drwResult["min_val_dec"] = drwResult["def_min_val_dec"];
                        drwResult["max_val_dec"] = drwResult["def_max_val_dec"];
                        drwResult["refrange_vchr"] = drwResult["def_refrange_vchr"];
                    }
                }

                // AcceptChanges marks all rows unchanged, so these reference edits do not appear
                // as pending modifications.
                p_dtbResultList.AcceptChanges();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown. Rows processed before the failure keep
                // their new values, and AcceptChanges is skipped.
                m_objLogger.LogDetailError(ex, false);
            }
        }


        /// <summary>
        /// 根据检验项目ID，样本类型，年龄，性别，时间，通过默认参考值字典获取相应的数据
        /// </summary>
        /// <param name="p_intAge">年龄</param>
        /// <param name="p_strSex">性别</param>
        /// <param name="p_strItemID">检验项目ID</param>
        /// <param name="p_dtItemRefValue">默认参考值字典</param>
        /// <returns>
        /// Null：没有相关数据返回为NULL
        /// 非Null：找到了相关数据
        /// </returns>
        internal DataRow m_drGetRefValueRow(string p_strSampleTypeID,int p_intAge,string p_strSex,string p_strItemID,string p_strIs_Age,string p_strIs_Sex,string p_strIs_SampleType,string p_strIs_Time,DataTable p_dtItemRefValue)
        {
            // Returns null when no sample type is given or no flag is "1"; the caller then falls
            // back to the item defaults.
            if (string.IsNullOrEmpty(p_strSampleTypeID))
                return null;
            if (p_strIs_Age != "1" && p_strIs_SampleType != "1" && p_strIs_Sex != "1" && p_strIs_Time != "1")
            {
                return null;
            }
            DataRow[] arrRow = null;
            string strTime = DateTime.Now.Date.ToString("yyyy-MM-dd");
            // The begindate and enddate columns are removed and re-added on every call, so the
            // shared dictionary table is modified and earlier values in those columns are lost.
            DataColumn beginTime = new DataColumn("begindate", typeof(DateTime));
            DataColumn endTime = new DataColumn("enddate", typeof(DateTime));
            if (p_dtItemRefValue.Columns.Contains("begindate"))
            {
                p_dtItemRefValue.Columns.Remove("begindate");
            }
            if (p_dtItemRefValue.Columns.Contains("enddate"))
            {
                p_dtItemRefValue.Columns.Remove("enddate");
            }
            p_dtItemRefValue.Columns.Add(beginTime);
            p_dtItemRefValue.Columns.Add(endTime);
            string strCovertTime = null;
            DateTime dtConvert = DateTime.Now;
            foreach (DataRow tempRow in p_dtItemRefValue.Rows)
            {
                // Only rows of the requested item get dates, built from today's date plus the
                // row's time text; for example, begintime "08:00" becomes today at 08:00.
                // Convert.ToDateTime throws on unparsable text, and m_mthDataProcess catches it.
                if (tempRow["check_item_id_chr"].ToString().Trim() != p_strItemID)
                    continue;
                strCovertTime = strTime + " "+tempRow["begintime"].ToString().Trim();
                dtConvert = Convert.ToDateTime(strCovertTime);
                tempRow["begindate"] = dtConvert;
                strCovertTime = strTime + " " + tempRow["endtime"].ToString().Trim();
                dtConvert = Convert.ToDateTime(strCovertTime);
                tempRow["enddate"] = dtConvert;
            }
            // The filter starts with the item ID and adds one clause per related flag, inserting
            // each value as a quoted literal.
            string filterString = "check_item_id_chr = '" + p_strItemID + "'";
            if (p_strIs_SampleType == "1")
            {
                filterString = filterString + " and sample_type_id_chr = '" + p_strSampleTypeID + "'";
            }
            if (p_strIs_Sex == "1")
            {
                filterString = filterString + " and sex_vchr = '" + p_strSex + "'";
            }
            if (p_strIs_Age == "1")
            {
                // Age uses a half-open range. With from 0 and to 18, ages 0 through 17 match and
                // 18 goes to the next row.
                filterString = filterString + " and (from_age_int <= " + p_intAge + " and to_age_int > " + p_intAge + ")";
            }
            if (p_strIs_Time == "1")
            {
                dtConvert = DateTime.Now;
                string strTimeNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // The time clause keeps rows whose window for today holds the current moment, with
                // begin inclusive and end exclusive.
                filterString = filterString + "and (begindate <='" + strTimeNow + "' and enddate >'" + strTimeNow + "')";
 
            }
            arrRow = p_dtItemRefValue.Select(filterString);

            // When several rows match, the first one in table order wins.
            if (arrRow != null && arrRow.Length > 0)
            {
                return arrRow[0];
            }

            return null;
        }

        private string m_strSingleInQuJian(string strMin, string strMax, string strCurMin, string strCurMax)
        {
            // Classifies a current interval against the reference interval [min, max]. When only
            // strCurMin is given it becomes curMax, and curMin is set one below the reference min.
            // With min 3, max 5 and strCurMin "4", this gives 2..4, which yields "不完全包含". When
            // only strCurMax is given it becomes curMin, and curMax is set one above max. Both
            // empty leaves 0..0.
            double min = 0;
            double max = 0;
            double curMin = 0;
            double curMax = 0;
            string strFlag = "空";
            try
            {
                if (!string.IsNullOrEmpty(strMax) && !string.IsNullOrEmpty(strMin))
                {
                    min = double.Parse(strMin);
                    max = double.Parse(strMax);
                    if (!string.IsNullOrEmpty(strCurMin) && string.IsNullOrEmpty(strCurMax))
                    {
                        curMax = double.Parse(strCurMin);
                        curMin = min - 1;
                    }
                    else if (!string.IsNullOrEmpty(strCurMax) && string.IsNullOrEmpty(strCurMin))
                    {
                        curMin = double.Parse(strCurMax);
                        curMax = max + 1;
                    }
                    else if (!string.IsNullOrEmpty(strCurMax) && !string.IsNullOrEmpty(strCurMin))
                    {
                        curMin = double.Parse(strCurMin);
                        curMax = double.Parse(strCurMax);
                    }
                    // Worked cases with min 3 and max 5: both values "4" gives "正常"; both "6"
                    // reaches the single-value branch and, since 6 is above 3, gives "高"; both "2"
                    // gives "低"; "4" to "7" gives "不完全包含".
                    if (min <= curMin && curMax <= max)
                        strFlag = "正常";
                    else if (curMin == curMax)//加上对一个值时候的判断
                    {
                        if (curMin < min)
                            strFlag = "低";
                        else if (curMin == min)
                            strFlag = "正常";
                        else
                            strFlag = "高";
                    }
                    else
                        strFlag = "不完全包含";
                }
            }
            catch
            {
                // Any parse failure turns the result into "空", which is also returned when either
                // reference bound is empty.
                strFlag = "空";
            }
            return strFlag;
        }


        private string m_strAllInTheQuJian(string strMin, string strMax, string strCurMin, string strCurMax)
        {
            // Chooses the comparison by which reference bounds exist: both bounds go to
            // m_strSingleInQuJian, only a min can give low or normal, and only a max can give high
            // or normal.
            string strRemark = "";
            try
            {
                if (!string.IsNullOrEmpty(strMax) && !string.IsNullOrEmpty(strMin))
                {
                    strRemark = m_strSingleInQuJian(strMin,strMax,strCurMin,strCurMax);  
                }
                else if (!string.IsNullOrEmpty(strMin) && string.IsNullOrEmpty(strMax))
                {
                    // With only a reference min of 3, a current min of "2" gives "低" and "3" gives
                    // "正常". A current max alone gives "高" without parsing.
                    if (!string.IsNullOrEmpty(strCurMin) && string.IsNullOrEmpty(strCurMax))
                    {
                        double rangeMin = double.Parse(strMin);
                        double curMin = double.Parse(strCurMin);
                        if (curMin >= rangeMin)
                            strRemark = "正常";
                        else
                            strRemark = "低";
                    }
                    else if (string.IsNullOrEmpty(strCurMin) && !string.IsNullOrEmpty(strCurMax))
                    {
                        strRemark = "高";
                    }
                    else if (strCurMin == strCurMax)
                    {
                        double rangeMin = double.Parse(strMin);
                        double curValue = double.Parse(strCurMin);

                        if (curValue >= rangeMin)
                            strRemark = "正常";
                        else
                            strRemark = "低";
                    }

                }
                else if (string.IsNullOrEmpty(strMin) && !string.IsNullOrEmpty(strMax))
                {
                    // With only a reference max, a current min alone gives "高". With a max of 10,
                    // a current max of "10" gives "正常" and "11" gives "高".
                    if (!string.IsNullOrEmpty(strCurMin) && string.IsNullOrEmpty(strCurMax))
                    {
                        strRemark = "高";
                    }
                    else if (string.IsNullOrEmpty(strCurMin) && !string.IsNullOrEmpty(strCurMax))
                    {
                        double rangeMin = double.Parse(strMax);
                        double curMax = double.Parse(strCurMax);

                        if (curMax <= rangeMin)
                            strRemark = "正常";
                        else
                            strRemark = "高";
                    }
                    else if (strCurMin == strCurMax)
                    {
                        double rangeMax = double.Parse(strMax);
                        double curValue = double.Parse(strCurMin);
                        if (curValue <= rangeMax)
                            strRemark = "正常";
                        else
                            strRemark = "高";
                    }
                }
            }
            catch
            {
            }
            // Parse errors are swallowed. Empty or unparsable current values, or combinations
            // matching no branch, return an empty remark.
            return strRemark;
        }

        #endregion
    }
}
